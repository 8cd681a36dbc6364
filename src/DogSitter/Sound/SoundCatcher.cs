using System;
using NAudio.Wave;
using DogSitter.Sound.Detector;
using DogSitterCore.Sound.SoundStore;

namespace DogSitter.Sound
{
	// SKELETON: to be written
	public class SoundCatcher : IDisposable
	{
		public WavSampleStore SampleStore { get; set; }
		public ISoundFrameListener SoundFrameListener { get; set; }
		public WaveFormat WaveFormat { get { return null; } }
		public int Threshold { get; set; }
		public bool Detecting { get; set; }
		public bool AutoSplit { get; set; }
		public event EventHandler SoundDetected;
		public void Start() { }
		public void Stop() { }
		public void Dispose() { }
	}
}
