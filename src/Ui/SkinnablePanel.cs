/*
 * A panel whose background is a bitmap that a SkinTailor builds from nine settable images for the
 * corners, edges and middle. The bitmap is rebuilt at construction and on each resize, and the
 * previous one is then disposed. The reported minimum size is never smaller than the tailor's.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace DrataRo.Ui
{
    public class SkinnablePanel : Panel
    {
        private SkinTailor tailor = new SkinTailor();


        public SkinnablePanel()
        {
            PaintSkin();
            // ResizeRedraw makes the whole panel repaint after a resize; double buffering and
            // opaque painting are switched off.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Opaque, false);
        }

        /// <summary>
        /// These setters only hand images to the tailor; nothing is redrawn until PaintSkin runs,
        /// for example on the next resize.
        /// </summary>
        public Image TopLeftImage
        {
            set { tailor.setTopLeft(value); }
        }

        public Image TopRightImage
        {
            set { tailor.setTopRight(value); }
        }

        public Image TopImage
        {
            set { tailor.setTop(value); }
        }

        public Image MiddleLeftImage
        {
            set { tailor.setMiddleLeft(value); }
        }

        public Image MiddleRightImage
        {
            set { tailor.setMiddleRight(value); }
        }

        public Image MiddleImage
        {
            set { tailor.setMiddle(value); }
        }

        public Image BottomLeftImage
        {
            set { tailor.setBottomLeft(value); }
        }

        public Image BottomRightImage
        {
            set { tailor.setBottomRight(value); }
        }

        public Image BottomImage
        {
            set { tailor.setBottom(value); }
        }


        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            PaintSkin();
            base.OnResize(eventargs);
        }


        /// <summary>
        /// The new bitmap is assigned before the old one is disposed, so the panel never shows a
        /// disposed image.
        /// </summary>
        public void PaintSkin()
        {
            Image oldSkin = BackgroundImage;
            Bitmap skin = tailor.drawSkin(Width, Height);
            BackgroundImage = skin;
            BackgroundImageLayout = ImageLayout.Stretch;
            if (oldSkin != null)
            {
                oldSkin.Dispose();
            }
        }

        /// <summary>
        /// Example: a layout minimum of 50x10 with a tailor minimum of 30x20 gives 50x20. The
        /// setter stores only the layout value.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                Size minimumInLayout = base.MinimumSize;
                return new Size(Math.Max(minimumInLayout.Width, tailor.MinimumSize.Width), Math.Max(minimumInLayout.Height, tailor.MinimumSize.Height));
            }
            set
            {
                base.MinimumSize = value;
            }
        }
    }
}
