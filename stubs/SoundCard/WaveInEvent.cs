// SKELETON: to be written
using System;
namespace NAudio.Wave
{
	public class WaveInEvent : IWaveIn
	{
		public static int DeviceCount { get { return 1; } }
		public int BufferMilliseconds { get; set; }
		public WaveFormat WaveFormat { get; set; }
		public event EventHandler<WaveInEventArgs> DataAvailable;
		public event EventHandler<StoppedEventArgs> RecordingStopped;
		public void StartRecording() { }
		public void StopRecording() { }
		public void Dispose() { }
	}
}
