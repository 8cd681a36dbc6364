/*
 * Checks two drawing rules. The level display must free each picture it replaces, both in normal
 * mode and in record mode. Transparent controls must paint the part of a skinned parent's
 * background that lies behind them, with the offsets of nested panels counted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using DogSitter.Sound.Detector;
using DrataRo.Ui;

namespace DrataRo.Tests
{
    public class DisplayTests
    {
        /// <summary>
        /// Reading the size of a disposed GDI+ image throws ArgumentException, which is how a freed
        /// picture is detected; a live image never has a negative width.
        /// </summary>
        private static bool isFreed(Image image)
        {
            try
            {
                return image.Width < 0;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        [Fact]
        public void EachNewPictureOfTheLevelDisplayFreesTheLastOne()
        {
            PictureBox box = new PictureBox { Size = new Size(40, 60) };
            SoundDisplay display = new SoundDisplay(box);
            // 32768 matches the 16-bit range that SoundDisplayController sets (2^(16-1)), so the
            // samples at ±9000 fit inside the picture.
            display.setDynamicRange(32768);
            SoundFrameProperties frame = new SoundFrameProperties
            {
                WaveLeft = new double[] { 0, 9000, -9000 }, WaveRight = new double[3], MaxVolume = 9000, isMaxInLeft = true
            };

            display.draw(frame);
            Image first = box.Image;
            // A normal-mode draw replaces the picture on every frame, so the previous one must
            // already be disposed.
            display.draw(frame);
            Assert.True(isFreed(first));
            Image second = box.Image;

            // Record mode draws a column a frame into one picture, and starts a new one when it wraps.
            // The display was sized at its start, so the second frame starts a picture once more.
            display.setRecordMode(true);
            display.draw(frame);
            Assert.True(isFreed(second));
            display.draw(frame);
            Image recording = box.Image;
            // The box is 40 pixels wide, so this loop draws 38 more frames that all go into the
            // same picture; the draw after it wraps and replaces it.
            for (int i = 2; i < box.Width; i++)
            {
                display.draw(frame);
            }
            Assert.Same(recording, box.Image);
            Assert.False(isFreed(recording));
            display.draw(frame);
            Assert.True(isFreed(recording));
        }

        [Fact]
        public void TransparentControlShowsThePartOfTheSkinBehindIt()
        {
            using (Form form = new Form())
            {
                SkinnablePanel panel = new SkinnablePanel { Size = new Size(100, 100) };
                // The panel sits at (10,10) and the label at (30,20) inside it, so the label
                // covers skin pixels (40,30) to (59,39), exactly the blue rectangle.
                TransparentPanel inner = new TransparentPanel { Location = new Point(10, 10), Size = new Size(80, 80) };
                TransparentLabel label = new TransparentLabel { Location = new Point(30, 20), Size = new Size(20, 10) };
                inner.Controls.Add(label);
                panel.Controls.Add(inner);
                form.Controls.Add(panel);
                form.Show();
                Bitmap skin = new Bitmap(100, 100);
                using (Graphics graphics = Graphics.FromImage(skin))
                {
                    graphics.Clear(Color.White);
                    graphics.FillRectangle(Brushes.Blue, 40, 30, 20, 10);
                }
                panel.BackgroundImage = skin;

                Bitmap painted = new Bitmap(20, 10);
                using (Graphics graphics = Graphics.FromImage(painted))
                {
                    // Paints the label's background straight into a bitmap of the label's size,
                    // without a window paint.
                    TransparentPainter.OnPaintBackground(new PaintEventArgs(graphics, label.ClientRectangle), label);
                }
                // Both corners must be blue; missing either panel offset would shift the area and
                // pull in white skin.
                Assert.Equal(Color.Blue.ToArgb(), painted.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), painted.GetPixel(19, 9).ToArgb());
            }
        }
    }
}
