using System;

namespace DogSitterCore.Sound.SoundStore
{
	/// <summary>
	/// The feedback samples; while recording, a temporary top row counts the seconds recorded.
	/// </summary>
	public class PlaylistSampleDataSource : SampleDataSource
	{
		private Sample _tempSample;

		public void AddTempSample()
		{
			RemoveTempSample();
			_tempSample = new Sample(null, DateTime.Now, 0);
			_tempSample.Name = "Recording...";
			Insert(0, _tempSample);
		}

		public void RecordSecondElapsed()
		{
			int index = IndexOf(_tempSample);
			if (index >= 0)
			{
				_tempSample.Length += 1;
				ResetItem(index);
			}
		}

		public void RemoveTempSample()
		{
			if (_tempSample != null)
			{
				Remove(_tempSample);
				_tempSample = null;
			}
		}
	}
}
