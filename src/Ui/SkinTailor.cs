/*
 * Builds a skin bitmap of any size from a three-by-three grid of images. Corners keep their image
 * size, top and bottom edges stretch horizontally, left and right edges stretch vertically, and
 * the middle stretches both ways. Each part is filled by tiling its image. Images are set per
 * part; drawSkin then recomputes every part's position and size for the requested size and paints
 * the parts in list order. MinimumSize reports the smallest size at which the fixed parts fit side
 * by side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DrataRo.Ui {
	class SkinTailor {
		private DrawingArea topLeft = new DrawingArea();
		private DrawingArea top = new DrawingArea();
		private DrawingArea topRight = new DrawingArea();
		private DrawingArea middleLeft = new DrawingArea();
		private DrawingArea middle = new DrawingArea();
		private DrawingArea middleRight = new DrawingArea();
		private DrawingArea bottomLeft = new DrawingArea();
		private DrawingArea bottom = new DrawingArea();
		private DrawingArea bottomRight = new DrawingArea();
		/// <summary>
		/// Drawing order of the nine parts; where parts overlap, later ones paint over earlier
		/// ones.
		/// </summary>
		private IList<DrawingArea> areas = new List<DrawingArea>();

		public SkinTailor() {
			areas.Add(topLeft);
			areas.Add(top);
			areas.Add(topRight);
			areas.Add(middleLeft);
			areas.Add(middle);
			areas.Add(middleRight);
			areas.Add(bottomLeft);
			areas.Add(bottom);
			areas.Add(bottomRight);
		}

		public void setTopLeft(Image img) {
			topLeft.init(img);
		}
		public void setTop(Image img) {
			top.init(img);
		}
		public void setTopRight(Image img) {
			topRight.init(img);
		}

		public void setMiddleLeft(Image img) {
			middleLeft.init(img);
		}
		public void setMiddle(Image img) {
			middle.init(img);
		}
		public void setMiddleRight(Image img) {
			middleRight.init(img);
		}

		public void setBottomLeft(Image img) {
			bottomLeft.init(img);
		}
		public void setBottom(Image img) {
			bottom.init(img);
		}
		public void setBottomRight(Image img) {
			bottomRight.init(img);
		}

		public Bitmap drawSkin(int width, int height) {
			// Sizes below one pixel return null rather than a bitmap, because Bitmap rejects a
			// zero or negative dimension.
			if (width < 1 || height < 1) {
				return null;
			}
			// resize overwrites the shared DrawingArea fields, so each call replaces the layout
			// left by the previous one.
			resize(width, height);
			Bitmap newImage = new Bitmap(width, height);
			using (Graphics graphics = Graphics.FromImage(newImage)) {
				foreach (DrawingArea area in areas) {
					// Skips parts with no image, and parts squeezed to zero or negative size when
					// the target is smaller than MinimumSize.
					if (area.Width > 0 && area.Height > 0) {
						area.draw(graphics);
					}
				}
			}
			return newImage;
		}

		private void resize(int width, int height) {
			resizeTopRow(width);
			resizeBottomRow(width,height);
			resizeMiddleRow(width,height);
		}
		private void resizeTopRow(int width) {
			topLeft.Startx = 0;
			top.Startx = topLeft.Width;
			// The top edge fills the gap between the two corners. For example, width 100 with
			// 10-pixel corners gives top.Startx 10, top.Width 80 and topRight.Startx 90.
			top.Width = width - topLeft.Width - topRight.Width;
			topRight.Startx = width - topRight.Width;

			topLeft.Starty = 0;
			topRight.Starty = 0;
			top.Starty = 0;

		}

		private void resizeBottomRow(int width,int height) {
			bottomLeft.Startx = 0;
			bottom.Startx = bottomLeft.Width;
			bottom.Width = width - bottomLeft.Width - bottomRight.Width;
			bottomRight.Startx = width - bottomRight.Width;

			bottomLeft.Starty = height - bottomLeft.Height;
			bottomRight.Starty = height - bottomRight.Height;
			bottom.Starty = height - bottom.Height;
		}

		private void resizeMiddleRow(int width, int height) {
			middleLeft.Startx = 0;
			middle.Startx = middleLeft.Width;
			middleRight.Startx = width - middleRight.Width;
			middle.Width = width - middleLeft.Width - middleRight.Width;

			// Each middle column starts under the part above it and ends above the part below it.
			// For example, height 60 with a 12-pixel top and an 8-pixel bottom gives Starty 12 and
			// Height 40.
			middleLeft.Starty = topLeft.Height;
			middle.Starty = top.Height;
			middleRight.Starty = topRight.Height;

			middleLeft.Height = height - topLeft.Height - bottomLeft.Height;
			middle.Height = height - top.Height - bottom.Height;
			middleRight.Height = height - topRight.Height - bottomRight.Height;
		}

		private int getMinWidth(DrawingArea l, DrawingArea r) {
			return l.Width + r.Width;
		}

		private int getMinHeight(DrawingArea l, DrawingArea r) {
			return l.Height + r.Height;
		}

		/// <summary>
		/// Width is the widest left-plus-right pair across the three rows; height is the tallest
		/// top-plus-bottom pair across the three columns. Only sizes that resize never changes are
		/// read, so the result stays the same across drawSkin calls.
		/// </summary>
		public Size MinimumSize {
			get {
				int minWidth = Math.Max(Math.Max(getMinWidth(topLeft, topRight), getMinWidth(middleLeft, middleRight)), getMinWidth(bottomLeft, bottomRight));
				int minHeight = Math.Max(Math.Max(getMinHeight(topLeft, bottomLeft), getMinHeight(top, bottom)), getMinHeight(topRight, bottomRight));
				return new Size(minWidth, minHeight);
			}
		}
	}

	/// <summary>
	/// One cell of the grid: where it starts, how large it is, and the image tiled into it.
	/// </summary>
	class DrawingArea {
		public int Startx { set; get; }
		public int Starty { set; get; }
		public Image Image { set; get; }

		public int Width { set; get; }
		public int Height { set; get; }

		/// <summary>
		/// Moves the position back to the origin and sets the size to the image's own size. A null
		/// image clears the part so drawing skips it.
		/// </summary>
		public void init(Image image) {
			if (image == null) {
				initNoImage();
				return;
			}
			this.Image = image;
			this.Startx = 0;
			this.Starty = 0;
			this.Width = image.Width;
			this.Height = image.Height;
		}

		public void initNoImage() {
			Image = null;
			Startx = 0;
			Starty = 0;
			Width = 0;
			Height = 0;
		}

		public void draw(Graphics g) {
			if (Image != null && Width > 0 && Height > 0) {
				using (TextureBrush texture = new TextureBrush(Image)) {
					texture.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
					// Shifting the brush by the start point anchors the tile pattern at the part's
					// corner, so the image's top-left lands at (Startx, Starty) rather than at the
					// bitmap origin.
					texture.TranslateTransform(Startx, Starty);
					g.FillRectangle(texture, new Rectangle(Startx, Starty, Width, Height));
				}
			}
		}
	}
}
