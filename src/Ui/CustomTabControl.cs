/*
 * Paints its own tab strip: the background is tiled from a companion panel's image, and each tab
 * is covered by a picture chosen from its position and whether it is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrataRo.Ui
{
	class CustomTabControl : System.Windows.Forms.TabControl
	{
		public SkinnablePanel ControlBehind
		{
			get;
			set;
		}

		/// <summary>
		/// UserPaint with AllPaintingInWmPaint sends all painting through the control's paint
		/// handlers, ResizeRedraw repaints the whole control on resize, and the opaque and
		/// double-buffer styles are switched off.
		/// </summary>
		public CustomTabControl()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			this.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.Opaque | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, false);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// paint back ground - we have designed a skinnable tab control - 
			Graphics graph = pevent.Graphics;
			// Without a companion panel the default background is painted; the tab pictures are
			// drawn in either case.
			if (ControlBehind != null)
			{
				Image parentImage = ControlBehind.BackgroundImage;
				using (TextureBrush brush = new TextureBrush(parentImage))
				{
					brush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
					// Shifting the brush by the negative display origin lines the tiles up with
					// that origin rather than with the control's top-left corner.
					brush.TranslateTransform(-this.DisplayRectangle.Location.X, -this.DisplayRectangle.Location.Y);
					graph.FillRectangle(brush, pevent.ClipRectangle);
				}
			}
			else
				base.OnPaintBackground(pevent);

			foreach (TabPage page in this.TabPages)
			{
				int index = this.TabPages.IndexOf(page);
				Rectangle tabRect = this.GetTabRect(index);
				bool selected = (this.SelectedIndex == index);
				Image image = resolveTabControlImage(index, selected);
				int OFFSET_X = 3;
				int OFFSET_Y = 2;
				using (TextureBrush brush = new TextureBrush(image))
				{
					brush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
					// The brush is moved to the same corner as the fill, so each picture starts at
					// its own top-left, 3 pixels right of and 2 below the tab rectangle; for
					// example, a tab at (10, 0) is filled from (13, 2).
					brush.TranslateTransform(tabRect.Location.X + OFFSET_X, tabRect.Location.Y + OFFSET_Y);
					graph.FillRectangle(brush, new Rectangle(new Point(tabRect.Location.X + OFFSET_X, tabRect.Location.Y + OFFSET_Y), tabRect.Size));
				}
			}
		}
		// because we're doing all the drawing, leave this empty
		public void OnDrawItem(Object sender, DrawItemEventArgs e)
		{
		}

		/// <summary>
		/// Only positions 0, 1 and 2 have pictures; any other index returns null.
		/// </summary>
		private Image resolveTabControlImage(int tabIndex, bool selected)
		{
			if (tabIndex == 0)
			{
				if (selected == false)
					return Properties.Resources.button_log_inactive;
				else
					return Properties.Resources.button_log_active;
			}
			else if (tabIndex == 1)
			{
				if (selected == false)
					return Properties.Resources.button_playlists_inactive;
				else
					return Properties.Resources.button_playlists_active;
			}
			else if (tabIndex == 2)
			{
				if (selected == false)
					return Properties.Resources.button_settings_inactive;
				else
					return Properties.Resources.button_settings_active;
			}
			return null;
		}
	}
}
