using DogSitter.Sound.Detector;

namespace DogSitter.Sound
{
	/// <summary>
	/// Receives each frame a SoundCatcher captures, on the capture thread.
	/// </summary>
	public interface ISoundFrameListener
	{
		void FrameCaptured(SoundFrameProperties frame);
	}
}
