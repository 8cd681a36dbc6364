namespace DogSitter.Sound.Detector
{
	/// <summary>
	/// One frame of captured sound: the samples of each channel and the loudest of them.
	/// </summary>
	public class SoundFrameProperties
	{
		public double[] WaveLeft { get; set; }
		public double[] WaveRight { get; set; }
		/// <summary>
		/// The largest absolute sample value of the frame.
		/// </summary>
		public double MaxVolume { get; set; }
		public bool isMaxInLeft { get; set; }
	}
}
