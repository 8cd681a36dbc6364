using DogSitter.Sound.Detector;

namespace DogSitterCore.Ui
{
	/// <summary>
	/// A view that draws the captured sound frames and the threshold.
	/// </summary>
	public interface ISoundDisplay
	{
		int Width { get; set; }
		int Height { get; set; }
		void setActive(bool active);
		void setRecordMode(bool recordMode);
		void setLimitExceeded(bool isExceeded);
		void draw(SoundFrameProperties frame);
		void setDynamicRange(double range);
		void setMiddleRangeValue(int middlePoint);
		void Resized();
		void setThreshold(int value);
	}
}
