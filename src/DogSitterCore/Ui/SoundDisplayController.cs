using System;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using DogSitter.Sound;
using DogSitter.Sound.Detector;

namespace DogSitterCore.Ui
{
	/// <summary>
	/// Shows the captured frames and the threshold on the sound display. Frames arrive on the
	/// capture thread and are drawn on the UI thread of ParentForm; the other calls come from the
	/// UI thread.
	/// </summary>
	public class SoundDisplayController : ISoundFrameListener
	{
		private int _threshold;
		// 1 while a frame waits to be drawn on the UI thread.
		private int _isDrawPending;
		// The limit state the display shows; null after setActive or setRecordMode, which redraw
		// the display's background. Used on the UI thread only.
		private bool? _shownLimitExceeded;

		public ISoundDisplay Display { get; set; }

		public Form ParentForm { get; set; }

		/// <summary>
		/// Scales the display to the sample values of the format: -2^(bits-1) to 2^(bits-1)
		/// around 0.
		/// </summary>
		public void setWaveFormat(WaveFormat format)
		{
			if (Display == null)
			{
				return;
			}
			Display.setDynamicRange(Math.Pow(2, format.BitsPerSample - 1));
			Display.setMiddleRangeValue(0);
		}

		public void setThreshold(int threshold)
		{
			_threshold = threshold;
			if (Display != null)
			{
				Display.setThreshold(threshold);
			}
		}

		public void setActive(bool active)
		{
			_shownLimitExceeded = null;
			if (Display != null)
			{
				Display.setActive(active);
			}
		}

		public void setRecordMode(bool recordMode)
		{
			_shownLimitExceeded = null;
			if (Display != null)
			{
				Display.setRecordMode(recordMode);
			}
		}

		public void Resized()
		{
			if (Display != null)
			{
				Display.Resized();
			}
		}

		/// <summary>
		/// Draws the frame on the UI thread. A frame that comes while the previous one is still
		/// waiting to be drawn is skipped. The display's limit state, which redraws its background,
		/// is set only when it changes.
		/// </summary>
		public void FrameCaptured(SoundFrameProperties frame)
		{
			ISoundDisplay display = Display;
			Form form = ParentForm;
			if (display == null || form == null || !form.IsHandleCreated)
			{
				return;
			}
			if (Interlocked.CompareExchange(ref _isDrawPending, 1, 0) != 0)
			{
				return;
			}
			try
			{
				form.BeginInvoke((MethodInvoker)delegate
				{
					try
					{
						bool isExceeded = frame.MaxVolume > _threshold;
						if (_shownLimitExceeded != isExceeded)
						{
							display.setLimitExceeded(isExceeded);
							_shownLimitExceeded = isExceeded;
						}
						display.draw(frame);
					}
					finally
					{
						Interlocked.Exchange(ref _isDrawPending, 0);
					}
				});
			}
			catch (InvalidOperationException)
			{
				// The window closed meanwhile.
				Interlocked.Exchange(ref _isDrawPending, 0);
			}
		}
	}
}
