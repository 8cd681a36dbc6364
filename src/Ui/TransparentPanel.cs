/*
 * Panel, check box and button subclasses set up the same way: redraw on resize is on, double
 * buffering and Opaque are off, and an extra extended window style bit is set when the window is
 * created. The panel and check box hand background painting to TransparentPainter. The button
 * instead paints its own tiled background image and swaps among three images as the mouse enters,
 * presses, releases and leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrataRo.Ui {
	public class TransparentPanel : Panel {
		public TransparentPanel() {
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer |
									ControlStyles.Opaque, false);
		}
		[System.ComponentModel.Browsable(false)]
		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				// WinForms reads this property whenever the handle is created. The bit is ORed in,
				// so the base class styles are kept.
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e) {
			TransparentPainter.OnPaintBackground(e, this);
		}
	}

	public class TransparentCheckBox : CheckBox {
		public TransparentCheckBox() {
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer |
									ControlStyles.Opaque, false);
		}
		[System.ComponentModel.Browsable(false)]
		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e) {
			TransparentPainter.OnPaintBackground(e, this);
		}
	}

	public class TransparentButton : Button {
		private Image imgMouseDown;
		private Image imgMouseOver;
		private Image imgInactive;

		public TransparentButton() {
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer |
									ControlStyles.Opaque, false);
		}

		/// <summary>
		/// Must be called before the button is painted, because OnPaint tiles BackgroundImage,
		/// which starts as the inactive image set here.
		/// </summary>
		public void setImages(Image inactive, Image mouseOver, Image mouseDown) {
			imgInactive = inactive;
			imgMouseOver = mouseOver;
			imgMouseDown = mouseDown;
			BackgroundImage = imgInactive;
		}

		[System.ComponentModel.Browsable(false)]
		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		/// <summary>
		/// Left empty so no background is erased first; OnPaint covers the clip rectangle itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
		}

		protected override void OnPaint(PaintEventArgs pevent) {
			using (TextureBrush bgBrush = new TextureBrush(BackgroundImage)) {
				bgBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
				// Fills only the invalidated clip rectangle. The brush stays anchored at the
				// control's origin, so partial repaints line up with the rest of the tiling.
				pevent.Graphics.FillRectangle(bgBrush, pevent.ClipRectangle);
			}
		}
		protected override void OnMouseEnter(EventArgs e) {
			BackgroundImage = imgMouseOver;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseDown(MouseEventArgs mevent) {
			BackgroundImage = imgMouseDown;
			base.OnMouseDown(mevent);
		}

		protected override void OnMouseLeave(EventArgs e) {
			BackgroundImage = imgInactive;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseUp(MouseEventArgs mevent) {

			// Release goes back to the hover image because the pointer is still over the button;
			// leaving afterwards restores the inactive image.
			BackgroundImage = imgMouseOver;
			base.OnMouseUp(mevent);
		}


	}
}
