namespace DogSitterCore.Communication
{
	/// <summary>
	/// A released version and its change history, as the version service lists it.
	/// </summary>
	public class DdsVersion
	{
		public string Version { get; set; }
		public string ChangeHistory { get; set; }
	}
}
