/*
 * Renders sound frames into a PictureBox in one of two ways: as a waveform rebuilt each frame, or
 * in record mode as a strip of per-frame volume bars added one column at a time. A skin background
 * sized to the box is kept in bg and is the base of every picture. Height, setDynamicRange and
 * setMiddleRangeValue feed calculateYScale, which maps values to pixel rows, so they should be set
 * before draw. The state setters choose colors and skin images that the next draw uses.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;


namespace DrataRo.Ui
{
	public class SoundDisplay : DogSitterCore.Ui.ISoundDisplay
	{
		/// <summary>
		/// Colors given four arguments carry an alpha of 100 ahead of red, green and blue; the
		/// three-argument ones are opaque.
		/// </summary>
		public static Color ACTIVE_BACK_COLOR = Color.FromArgb(100, 123, 221, 215);
		public static Color PASSIVE_BACK_COLOR = Color.FromArgb(100, 123, 221, 215);
		public static Color RECORDMODE_BACK_COLOR = Color.FromArgb(223, 221, 215);
		public static Color PASSIVE_FRONT_COLOR = Color.FromArgb(105, 140, 155);
		public static Color ACTIVE_FRONT_COLOR = Color.FromArgb(139, 185, 205);
		public static Color RECORDMODE_ACTIVE_FRONT_COLOR = Color.Beige;
		public static Color RECORDMODE_PASSIVE_FRONT_COLOR = Color.Red;
		public static Color OVERLIMIT_RECORDMODE_BACK_COLOR = Color.FromArgb(100, 223, 221, 215);
		public static Color OVERLIMIT_ACTIVE_BACK_COLOR = Color.FromArgb(100, 223, 221, 215);
		public static Color OVERLIMIT_PASSIVE_BACK_COLOR = Color.FromArgb(100, 223, 221, 215);
		public static Color OVERLIMIT_ACTIVE_FRONT_COLOR = Color.FromArgb(159, 200, 245);
		public static Color OVERLIMIT_PASSIVE_FRONT_COLOR = Color.FromArgb(159, 200, 245);

		public static Color THRESHOLD_COLOR = Color.Goldenrod;
		public static Color RECORD_OFFSET_COLOR = RECORDMODE_PASSIVE_FRONT_COLOR;

		/// <summary>
		/// Skin background at the current size; redrawBackground replaces and disposes it, and each
		/// fresh picture starts as a copy of it.
		/// </summary>
		private Image bg;

		private System.Windows.Forms.PictureBox _pictureBox;
		private bool _isLimitExceeded;
		private bool _isRecordMode;
		/// <summary>
		/// Column where the next record-mode volume bar goes; 0 means the next frame starts a fresh
		/// picture from bg.
		/// </summary>
		private int _recordOffset;
		private bool _wasResized;

		private int _width;
		private bool _isActive;
		private int _height;

        /// <summary>
        /// Set by calculateYScale: the middle row, the pixels per unit, and the row offset that
        /// puts the middle range value on the middle row.
        /// </summary>
        private int _mid;
        private double _yScale;
        double _range;
        private int _midRangePoint;
        double _midScale;
        private int _threshold;
        
        public PictureBox PictureBox
        {
            set
            {
                _pictureBox = value;
                Resized();
            }
        }

        private SkinTailor tailor = new SkinTailor();
        private Color currentFrontColor = PASSIVE_FRONT_COLOR;

	
		#region ISoundDisplay interface members

		public int Width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
			}
		}

		public int Height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
				calculateYScale();
			}
		}

		/// <summary>
		/// The normal skin images are set before Resized, because Resized draws the background from
		/// them.
		/// </summary>
		public SoundDisplay(PictureBox pictureBox)
		{
			_pictureBox = pictureBox;
			_pictureBox.BackColor = PASSIVE_BACK_COLOR;
			
			tailor.setTopLeft(Properties.Resources.soundwave_left);
			tailor.setTop(Properties.Resources.soundwave_middle);
			tailor.setTopRight(Properties.Resources.soundwave_right);

			Resized();
		}

		void changeBackground(bool bright)
		{
			if (bright)
			{
				tailor.setTopLeft(Properties.Resources.soundwave_left_bright);
				tailor.setTop(Properties.Resources.soundwave_middle_bright);
				tailor.setTopRight(Properties.Resources.soundwave_right_bright);
			}
			else
			{
				tailor.setTopLeft(Properties.Resources.soundwave_left);
				tailor.setTop(Properties.Resources.soundwave_middle);
				tailor.setTopRight(Properties.Resources.soundwave_right);
			}
			redrawBackground();
		}

		/// <summary>
		/// Draws the skin at the display's size; the background it replaces is freed.
		/// </summary>
		private void redrawBackground()
		{
			Image oldBg = bg;
			bg = tailor.drawSkin(Width, Height);
			if (oldBg != null)
			{
				oldBg.Dispose();
			}
		}
		/// <summary>
		/// Example: height 100 and range 50 give 1 pixel per unit and middle row 50; a middle range
		/// value of 10 then gives 40, so a value v lands at row 100 - (40 + v). A range of 0 yields
		/// infinity or NaN rather than throwing.
		/// </summary>
		private void calculateYScale()
		{
			_yScale = _height / (_range * 2);
            _mid = (int)(Math.Floor(_height / 2d));
            _midScale = _mid - (_midRangePoint * _yScale);
		}

		/// <summary>
		/// Record mode takes precedence and keeps its own back color, using its active or passive
		/// front color. Ends on the normal skin, which also drops the bright skin set by
		/// setLimitExceeded.
		/// </summary>
		public void setActive(bool active)
		{
			_isActive = active;
            
            if (_isRecordMode)
            {
                _pictureBox.BackColor = RECORDMODE_BACK_COLOR;
                if (active)
                {
                    currentFrontColor = RECORDMODE_ACTIVE_FRONT_COLOR;
                }
                else
                {
                    currentFrontColor = RECORDMODE_PASSIVE_FRONT_COLOR;
                }
            }
            else if (active)
			{
				_pictureBox.BackColor = ACTIVE_BACK_COLOR;
				currentFrontColor = ACTIVE_FRONT_COLOR;
			}
			else
			{
				_pictureBox.BackColor = PASSIVE_BACK_COLOR;
				currentFrontColor = PASSIVE_FRONT_COLOR;
			}
			changeBackground(false);
		}

		/// <summary>
		/// Resetting the offset makes the next record-mode frame start a fresh picture; setActive
		/// then picks the front color for the new mode.
		/// </summary>
		public void setRecordMode(bool recordMode)
		{
			_isRecordMode = recordMode;
			_recordOffset = 0;
            if (_isRecordMode)
            {
                _pictureBox.BackColor = RECORDMODE_BACK_COLOR;
            }
            else
            {
                _pictureBox.BackColor = PASSIVE_BACK_COLOR;
            }
			setActive(_isActive);
		}

		/// <summary>
		/// Outside record mode the over-limit colors apply; in record mode only the back color is
		/// set. The bright skin is used in both cases. Clearing the flag goes through setActive,
		/// which restores the colors and the normal skin.
		/// </summary>
		public void setLimitExceeded(bool isExceeded)
		{
			_isLimitExceeded = isExceeded;
			if (isExceeded)
			{
                if (_isRecordMode)
                {
                    _pictureBox.BackColor = RECORDMODE_BACK_COLOR;
                }
                else if (_isActive)
                {
                    _pictureBox.BackColor = OVERLIMIT_ACTIVE_BACK_COLOR;
                    currentFrontColor = OVERLIMIT_ACTIVE_FRONT_COLOR;

                }
                else
                {
                    _pictureBox.BackColor = OVERLIMIT_PASSIVE_BACK_COLOR;
                    currentFrontColor = OVERLIMIT_PASSIVE_FRONT_COLOR;
                }
				changeBackground(true);
			}
			else
			{
				setActive(_isActive);
			}
		}


		/// <summary>
		/// Builds a fresh bitmap from bg, draws the threshold marker and the channel flagged by
		/// isMaxInLeft, then gives the bitmap to the box and disposes the picture it replaces.
		/// </summary>
		private void drawFrameInWholeBox(DogSitter.Sound.Detector.SoundFrameProperties frame)
		{
			Bitmap offScreenBitmap = new Bitmap(bg);
			using (Graphics graphics = Graphics.FromImage(offScreenBitmap))
			{

                {
                    // draw threshold rectangle and line

                    int thresholdY = (Height - (int)Math.Floor(_midScale + (_yScale * _threshold)));

                    // Draw Threshold Arrows
                    Image thresholdImage = Properties.Resources.threshold_combined;
                    // The arrow picture is centered on the threshold row and clamped, so it is
                    // drawn once at the left edge.
                    int halfThresholdHeight = thresholdImage.Height / 2;
                    using (TextureBrush thresholdBrush = new TextureBrush(thresholdImage))
                    {
                        thresholdBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
                        thresholdBrush.TranslateTransform(0, thresholdY - halfThresholdHeight);
                        graphics.FillRectangle(thresholdBrush, new Rectangle(0, thresholdY - halfThresholdHeight, thresholdImage.Width, thresholdImage.Height));
                    }

                    // Draw Threshold Line
                    Image thresholdLine = Properties.Resources.threshold_line;
                    int halfThresholdLineHeight = thresholdLine.Height / 2;
                    using (TextureBrush thresholdLineBrush = new TextureBrush(thresholdLine))
                    {
                        thresholdLineBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                        thresholdLineBrush.TranslateTransform(0, thresholdY - halfThresholdLineHeight);
                        // The line is tiled on the same row, from the right edge of the arrow
                        // picture across the box.
                        graphics.FillRectangle(thresholdLineBrush, new Rectangle(thresholdImage.Width, thresholdY - halfThresholdLineHeight, _width, thresholdLine.Height));
                    }
                }

				// draw volume
				using (Pen pen = new Pen(currentFrontColor))
				{
                    int lastX = 0;
                    int lastY = _mid;

                    double[] currentFrame = (frame.isMaxInLeft) ? frame.WaveLeft : frame.WaveRight;
                    // Samples are spread over the width: 100 samples in a 200-pixel box put sample
                    // i at x = 2i, each joined to the previous point, starting from the middle of
                    // the left edge.
                    double scalePos = (double)_width / currentFrame.Length;

                    // draw wave
                    for (int i = 0; i < currentFrame.Length; i++)
                    {
                        int y = Height - (int)Math.Ceiling(_midScale + (_yScale * currentFrame[i]));
                        int x = (int)Math.Floor(scalePos * i);

                        graphics.DrawLine(pen, lastX, lastY, x, y);

                        lastX = x;
                        lastY = y;
                    }
                }

                Image previous = _pictureBox.Image;
                _pictureBox.Image = offScreenBitmap;
                if (previous != null)
                {
                    previous.Dispose();
                }

			}
		}

		public void draw(DogSitter.Sound.Detector.SoundFrameProperties frame)
		{
            if (_width < 1 || _height < 1)
			{
				return;
			}

			if (_isRecordMode)
			{
				drawFrameToRecord(frame);
			}
			else
			{
				drawFrameInWholeBox(frame);
			}
		}
		/// <summary>
		/// Extends one picture column by column. It restarts from bg when the offset is 0 or after
		/// a resize; otherwise it draws into the bitmap the box already shows.
		/// </summary>
		private void drawFrameToRecord(DogSitter.Sound.Detector.SoundFrameProperties frame)
		{
			Bitmap offScreenBitmap;
			bool fullRedraw = false;
			if (_recordOffset == 0)
			{
				offScreenBitmap = new Bitmap(bg);
				fullRedraw = true;
			}
			else
			{
				if (_wasResized)
				{
					_wasResized = false;
					offScreenBitmap = new Bitmap(bg);
					fullRedraw = true;
				}
				else
				{
					offScreenBitmap = (Bitmap)_pictureBox.Image;
					fullRedraw = false;
				}
			}
			
			using (Graphics graphics = Graphics.FromImage(offScreenBitmap))
			{

				// fill background
				using (TextureBrush brush = new TextureBrush(bg))
				{
					brush.WrapMode = WrapMode.Tile;
					// Clears everything from the cursor rightward, plus a fixed 21-pixel strip at
					// the left edge that the arrows are drawn over afterwards.
					graphics.FillRectangle(brush, new Rectangle(_recordOffset, 0, _width - _recordOffset, offScreenBitmap.Height));
					graphics.FillRectangle(brush, new Rectangle(0, 0, 21, offScreenBitmap.Height));
				}
                
					{	
                        // draw limit line
                        Image thresholdPic = Properties.Resources.threshold_line;
                        {
                            int halfHeight = thresholdPic.Height / 2;

                            int thresholdY = (Height - (int)Math.Floor(_midScale + (_yScale * _threshold)));

						using (TextureBrush thresholdLineBrush = new TextureBrush(thresholdPic))
						{
							thresholdLineBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
							thresholdLineBrush.TranslateTransform(0, thresholdY - halfHeight);
							// A fresh picture gets the line across the full width; an extended one
							// only from the cursor on, so earlier bars keep their pixels.
							if (fullRedraw)
							{
								graphics.FillRectangle(thresholdLineBrush, new Rectangle(0, thresholdY - halfHeight, _width, thresholdPic.Height));
							}
							else
							{
								graphics.FillRectangle(thresholdLineBrush, new Rectangle(_recordOffset, thresholdY - halfHeight, _width - _recordOffset, thresholdPic.Height));
							}
						}

						// draw limit arrows
                            Image limitArrowPic = Properties.Resources.threshold_arrows;
                            {
                                int halfLimitHeight = limitArrowPic.Height / 2;

							using (TextureBrush limitBrush = new TextureBrush(limitArrowPic))
							{
								limitBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
								limitBrush.TranslateTransform(0, thresholdY - halfLimitHeight);
								graphics.FillRectangle(limitBrush, new Rectangle(0, thresholdY - halfLimitHeight, limitArrowPic.Width, limitArrowPic.Height));
							}
						}
					}
					// draw recordOffsetLine
					using (Pen pen = _isLimitExceeded?new Pen(RECORDMODE_ACTIVE_FRONT_COLOR):new Pen(RECORDMODE_PASSIVE_FRONT_COLOR))
					{	
                        // The two rows always add up to Height, so the bar is symmetric about the
                        // vertical center. Height 100, midScale 40, scale 1 and volume 20 give
                        // rows 40 and 60.
                        double volume = frame.MaxVolume;
                        int y1 = Height - (int)Math.Floor(_midScale + (_yScale * volume));
                        int y2 = (int)Math.Floor(_midScale + (_yScale * volume));

                        graphics.DrawLine(pen, _recordOffset, y1, _recordOffset, y2);
					}

					_recordOffset++;


					using (Pen pen = new Pen(RECORD_OFFSET_COLOR))
					{
						graphics.DrawLine(pen, _recordOffset, _height, _recordOffset, 0);
					}
					
					// reset recordOffsetLine if needed
					if (_recordOffset >= _width)
					{
						// After the last column the offset returns to 0, so the next frame starts
						// a fresh picture from bg.
						_recordOffset = 0;
					}

                    // When extending, previous is this same bitmap, so disposing it would free the
                    // picture now shown.
                    Image previous = _pictureBox.Image;
                    _pictureBox.Image = offScreenBitmap;
                    // A new picture replaces the last one, which is freed.
                    if (fullRedraw && previous != null)
                    {
                        previous.Dispose();
                    }
				}
			}
		}

		// set the range for volume scaling
		public void setDynamicRange(double range)
		{
			// The range covers both halves of the height: a range of 50 in a 100-pixel box gives
			// one pixel per unit.
			_range = range;
			calculateYScale();
		}

        public void setMiddleRangeValue(int middlePoint)
        {
            // Raising the middle value by 5 at a scale of 2 moves every trace 10 pixels down.
            _midRangePoint = middlePoint;
            calculateYScale();
        }

		/// <summary>
		/// Height is set first so the scale is recomputed, and both sizes are in place before the
		/// background is redrawn at them.
		/// </summary>
		public void Resized()
		{
			Height = _pictureBox.Height;
			Width = _pictureBox.Width;
			_wasResized = true;

			redrawBackground();
      }

	  public void setThreshold(int value)
	  {
		  _threshold = value;
	  }
	  #endregion
	} 
}
