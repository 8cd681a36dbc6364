using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DrataRo.Ui
{
    public class TransparentPainter
    {
        public static void OnPaintBackground(PaintEventArgs e, Control c)
        {
            SkinnablePanel parent = null;
            // Stops at the nearest ancestor whose exact type is SkinnablePanel; subclasses do not
            // match.
            for (Control p = c.Parent; parent == null && p != null; p = p.Parent)
            {
                if (p.GetType() == typeof(SkinnablePanel))
                {
                    parent = (SkinnablePanel)p;
                }
            }
            if (parent != null)
            {
                Image bg = parent.BackgroundImage;
                if (bg != null)
                {
                    using (TextureBrush b = new TextureBrush(bg))
                    {
                        // Clamp keeps the image from tiling; area beyond it stays unpainted. The
                        // image is moved so that the part behind the control lands on its client area.
                        b.WrapMode = WrapMode.Clamp;
                        Point offset = parent.PointToClient(c.PointToScreen(Point.Empty));
                        b.TranslateTransform(-offset.X, -offset.Y);
                        e.Graphics.FillRectangle(b, c.ClientRectangle);
                    }
                }
            }

        }
    }
}
