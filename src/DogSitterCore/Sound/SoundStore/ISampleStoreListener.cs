namespace DogSitterCore.Sound.SoundStore
{
	/// <summary>
	/// Is told when a store's list of samples changes; the newest sample is added on top.
	/// </summary>
	public interface ISampleStoreListener
	{
		void Add(Sample sample);
		void ClearAll();
		void RemoveAt(int index);
	}
}
