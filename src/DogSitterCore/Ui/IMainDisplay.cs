namespace DogSitterCore.Ui
{
	/// <summary>
	/// The main window as the controller, the stores and the log dialog see it.
	/// </summary>
	public interface IMainDisplay
	{
		void SelectedNewLogName(string newName);
		void SetWatching(bool isWatching);
		void SetRecording(bool isRecording);
		void RecordSampleStarted();
		void RecordSampleEnded();
	}
}
