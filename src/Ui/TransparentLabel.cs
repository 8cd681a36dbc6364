/*
 * Label whose window is created with an extra extended style bit and whose background painting is
 * handed to TransparentPainter. The opaque and double-buffer styles are cleared, and redraw on
 * resize is on.
 */
using System.Windows.Forms;

namespace DrataRo.Ui {
	class TransparentLabel : Label {
		public TransparentLabel() {
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer | ControlStyles.Opaque, false);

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
}
