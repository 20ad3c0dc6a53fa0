/*
 * Builds the main window's image lists from 16x16 bitmaps drawn at run time with GDI+, so no image
 * files are needed. The constructor registers the component and each ImageList with the given
 * container, so disposing the container disposes them all. Each list's indices follow the order of
 * the images passed to NewList, so reordering those arguments changes which glyph a tree node or
 * menu item shows.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SStorageLib
{
	/// <summary>
	/// The image lists of the main window, drawn here as plain 16x16 glyphs.
	/// ilTreeView: 0 computer, 1 disk, 2 folder, 3 file of unknown type (file icons are added after them);
	/// ilShowHide: 0 panel shown, 1 panel hidden; ilIcons: 0 folder, 1 file;
	/// ilAction: menu images, 1 delete, 2 recover; ilRows: 0 filter panel closed, 1 open.
	/// </summary>
	public class ImageLists : Component
	{
		public ImageList ilTreeView;
		public ImageList ilShowHide;
		public ImageList ilIcons;
		public ImageList ilAction;
		public ImageList ilRows;

		public ImageLists(IContainer container)
		{
			container.Add(this);
			ilTreeView = NewList(container, Computer(), Box(Color.Gray, Color.DimGray), Folder(), File());
			ilShowHide = NewList(container, Arrow(false), Arrow(true));
			ilIcons = NewList(container, Folder(), File());
			// Index 0 is an empty transparent bitmap that only keeps delete and recover at indices
			// 1 and 2; Arrow(false) points right.
			ilAction = NewList(container, new Bitmap(16, 16), Cross(), Arrow(false));
			ilRows = NewList(container, Triangle(false), Triangle(true));
		}

		private static ImageList NewList(IContainer container, params Image[] images)
		{
			ImageList list = new ImageList(container);
			// 32-bit depth keeps the alpha channel, so the transparent pixels around each glyph
			// stay transparent.
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.ImageSize = new Size(16, 16);
			list.Images.AddRange(images);
			return list;
		}

		/// <summary>
		/// Both shapes cover x 1 to 14 and y 4 to 12: a filled 14x9 rectangle spans 14 by 9 pixels,
		/// while a pen outline given as 13x8 spans one pixel more each way.
		/// </summary>
		private static Bitmap Box(Color fill, Color border)
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
			{
				using (Brush br = new SolidBrush(fill))
					g.FillRectangle(br, 1, 4, 14, 9);
				using (Pen p = new Pen(border))
					g.DrawRectangle(p, 1, 4, 13, 8);
			}
			return b;
		}

		private static Bitmap Computer()
		{
			// A 6x2 stand at y 13 and 14, just below the box, which ends at y 12.
			Bitmap b = Box(Color.LightSteelBlue, Color.Navy);
			using (Graphics g = Graphics.FromImage(b))
				g.FillRectangle(Brushes.Navy, 5, 13, 6, 2);
			return b;
		}

		private static Bitmap Folder()
		{
			Bitmap b = Box(Color.Gold, Color.DarkGoldenrod);
			using (Graphics g = Graphics.FromImage(b))
				g.FillRectangle(Brushes.DarkGoldenrod, 1, 2, 6, 2);
			return b;
		}

		private static Bitmap File()
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.FillRectangle(Brushes.White, 3, 1, 10, 14);
				g.DrawRectangle(Pens.Gray, 3, 1, 9, 13);
			}
			return b;
		}

		private static Bitmap Cross()
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
			using (Pen p = new Pen(Color.Red, 2))
			{
				g.DrawLine(p, 3, 3, 12, 12);
				g.DrawLine(p, 12, 3, 3, 12);
			}
			return b;
		}

		/// <summary>
		/// True puts the tip at x 4 (pointing left), false puts it at x 11 (pointing right).
		/// </summary>
		private static Bitmap Arrow(bool left)
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
				g.FillPolygon(Brushes.SeaGreen, left
					? new Point[] { new Point(11, 3), new Point(4, 8), new Point(11, 13) }
					: new Point[] { new Point(4, 3), new Point(11, 8), new Point(4, 13) });
			return b;
		}

		private static Bitmap Triangle(bool down)
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
				g.FillPolygon(Brushes.DimGray, down
					? new Point[] { new Point(3, 5), new Point(13, 5), new Point(8, 11) }
					: new Point[] { new Point(5, 3), new Point(11, 8), new Point(5, 13) });
			return b;
		}
	}
}
