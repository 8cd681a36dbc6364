// SKELETON: to be written
using System;
namespace NAudio.Wave
{
	public class WaveOutEvent : IWavePlayer
	{
		public void Init(IWaveProvider waveProvider) { }
		public void Play() { }
		public void Pause() { }
		public void Stop() { }
		public WaveFormat OutputWaveFormat { get { return null; } }
		public PlaybackState PlaybackState { get { return PlaybackState.Stopped; } }
		public float Volume { get; set; }
		public event EventHandler<StoppedEventArgs> PlaybackStopped;
		public void Dispose() { }
	}
}
