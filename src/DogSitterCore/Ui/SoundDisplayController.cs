using System.Windows.Forms;
using NAudio.Wave;
using DogSitter.Sound;
using DogSitter.Sound.Detector;

namespace DogSitterCore.Ui
{
	// SKELETON: to be written
	public class SoundDisplayController : ISoundFrameListener
	{
		public ISoundDisplay Display { get; set; }
		public Form ParentForm { get; set; }
		public void setWaveFormat(WaveFormat format) { }
		public void setThreshold(int threshold) { }
		public void setActive(bool active) { }
		public void setRecordMode(bool recordMode) { }
		public void Resized() { }
		public void FrameCaptured(SoundFrameProperties frame) { }
	}
}
