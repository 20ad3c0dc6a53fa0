/*
 * Builds three image lists from icons in shell32.dll in the system directory and, as
 * ITreeImagesProvider, maps tree tags and file items to positions in them. The tree list holds
 * four images at fixed positions. Both list-view lists start with one file image at index 0 and
 * gain one image per newly seen system icon. Two hashtables cache extension lookups, so each
 * extension is resolved through the shell only once.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PrinoVik.RecoveryProviders
{
	public class RecoverImagesProvider : System.ComponentModel.Component,ITreeImagesProvider
	{
		private ImageList treeViewImageList, listViewSmallImageList, listViewLargeImageList;
		/// <summary>
		/// Maps a system icon index (SHFILEINFO.iIcon) to a position in both list-view lists, so
		/// extensions that share a system icon also share one image.
		/// </summary>
		private Hashtable tbl_iIcon_idx_lv = new Hashtable();
		/// <summary>
		/// Maps an extension such as ".txt" to its list-view position. Every extension is cached
		/// after its first lookup, including those that fell back to 0.
		/// </summary>
		private Hashtable tbl_path_view_idx = new Hashtable();

		public RecoverImagesProvider()
		{
			this.treeViewImageList = new ImageList();
			this.treeViewImageList.ImageSize = new System.Drawing.Size(16, 16);

			this.listViewSmallImageList = new ImageList();
			this.listViewSmallImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.listViewLargeImageList = new ImageList();
			this.listViewLargeImageList.ImageSize = new System.Drawing.Size(32, 32);

			// A zero handle falls back to a blank bitmap of the same size, so every image keeps
			// its place in the list.
			IntPtr hicon = LanriVo.ImageService.GetIconFromDll(System.Environment.SystemDirectory + "\\shell32.dll", 3);

			System.Drawing.Bitmap disks;

			if (hicon == IntPtr.Zero)
			{
				disks = new System.Drawing.Bitmap(16, 16);
			}
			else
			{
				disks = LanriVo.ImageService.Compress2(System.Drawing.Bitmap.FromHicon(hicon));
			}

			hicon = LanriVo.ImageService.GetIconFromDll(System.Environment.SystemDirectory + "\\shell32.dll", 4);

			System.Drawing.Bitmap mainDir;

			if (hicon == IntPtr.Zero)
			{
				mainDir = new System.Drawing.Bitmap(16, 16);
			}
			else
			{
				mainDir = LanriVo.ImageService.Compress2(System.Drawing.Bitmap.FromHicon(hicon));
			}

			hicon = LanriVo.ImageService.GetIconFromDll(System.Environment.SystemDirectory + "\\shell32.dll", 17);

			System.Drawing.Bitmap closeDir;

			if (hicon == IntPtr.Zero)
			{
				closeDir = new System.Drawing.Bitmap(16, 16);
			}
			else
			{
				closeDir = LanriVo.ImageService.Compress2(System.Drawing.Bitmap.FromHicon(hicon));
			}

			hicon = LanriVo.ImageService.GetIconFromDll(System.Environment.SystemDirectory + "\\shell32.dll", 8);

			System.Drawing.Bitmap doc;

			if (hicon == IntPtr.Zero)
			{
				doc = new System.Drawing.Bitmap(16, 16);
			}
			else
			{
				doc = LanriVo.ImageService.Compress2(System.Drawing.Bitmap.FromHicon(hicon));
			}

			hicon = LanriVo.ImageService.GetIconFromDll(System.Environment.SystemDirectory + "\\shell32.dll", 0);

			System.Drawing.Bitmap file;
			if (hicon == IntPtr.Zero)
			{
				file = new System.Drawing.Bitmap(32, 32);
			}
			else
			{
				file = System.Drawing.Bitmap.FromHicon(hicon);
			}


			// The order of these adds fixes the tree indices: 0 disks, 1 mainDir, 2 closeDir, 3
			// doc. GetIndexInTreeView and GetSelectedIndexInTreeView return these positions.
			this.treeViewImageList.Images.Add(disks);
			this.treeViewImageList.Images.Add(mainDir);
			this.treeViewImageList.Images.Add(closeDir);
			this.treeViewImageList.Images.Add(doc);
			// Both list-view lists start with the same file image at index 0, which serves as the
			// default for extensions that get no icon.
			this.listViewSmallImageList.Images.Add(LanriVo.ImageService.Compress2(file));
			this.listViewLargeImageList.Images.Add(file);
		}

		public ImageList TreeViewImages
		{
			get
			{
				return this.treeViewImageList;
			}
		}
		public ImageList ListViewSmallImages
		{
			get
			{
				return this.listViewSmallImageList;
			}
		}
		public ImageList ListViewLargeImages
		{
			get
			{
				return this.listViewLargeImageList;
			}
		}

		#region ITreeImagesProvider Members

		int ITreeImagesProvider.GetIndexInListView(object item)
		{
			RecoverFileInfo rfi = (RecoverFileInfo) item;
			string type = string.Empty;
			// The extension is the text after the last dot of FileName: "report.txt" gives ".txt",
			// and a name with no dot gives ".".
			int i = rfi.FileName.LastIndexOf(".");
			if (i != -1)
			{
				type = rfi.FileName.Substring(i + 1, rfi.FileName.Length - i - 1);
			}
			string ext = "." + type;

			int value = 0;
			if (this.tbl_path_view_idx[ext] == null)
			{
				LanriVo.ImageService.SHFILEINFO shfiLarge = LanriVo.ImageService.GetIconInfo(ext, LanriVo.ImageService.SHGFI.ICON | LanriVo.ImageService.SHGFI.USEFILEATTRIBUTES | LanriVo.ImageService.SHGFI.LARGEICON);
				LanriVo.ImageService.SHFILEINFO shfiSmall = LanriVo.ImageService.GetIconInfo(ext, LanriVo.ImageService.SHGFI.ICON | LanriVo.ImageService.SHGFI.USEFILEATTRIBUTES | LanriVo.ImageService.SHGFI.SMALLICON);

				if (this.tbl_iIcon_idx_lv[shfiLarge.iIcon] == null)
				{
					// If neither handle exists, value stays 0 and that default is cached for the
					// extension.
					if (shfiLarge.hIcon != IntPtr.Zero || shfiSmall.hIcon != IntPtr.Zero)
					{
						System.Drawing.Bitmap icon = null;
						System.Drawing.Bitmap icon2 = null;
						if (shfiLarge.hIcon != IntPtr.Zero)
						{
							icon = System.Drawing.Bitmap.FromHicon(shfiLarge.hIcon);
						}
						if (shfiSmall.hIcon != IntPtr.Zero)
						{
							icon2 = System.Drawing.Bitmap.FromHicon(shfiSmall.hIcon);
						}
						// When only one size has a handle, the other is filled in: the large image
						// from the small handle, or the small one by passing the large bitmap
						// through Compress2.
						if (shfiLarge.hIcon == IntPtr.Zero)
						{
							icon = System.Drawing.Bitmap.FromHicon(shfiSmall.hIcon);
						}
						if (shfiSmall.hIcon == IntPtr.Zero)
						{
							icon2 = LanriVo.ImageService.Compress2(icon);
						}
						// One image goes into each list every time, which keeps their counts
						// equal, so the small list's last index is valid for both. After the
						// constructor each list holds one image, so the first new extension gets
						// index 1.
						this.listViewSmallImageList.Images.Add(icon2);
						this.listViewLargeImageList.Images.Add(icon);
						value = this.listViewSmallImageList.Images.Count - 1;
						this.tbl_iIcon_idx_lv.Add(shfiLarge.iIcon, value);
					}
				}
				else
				{
					value = (int) this.tbl_iIcon_idx_lv[shfiLarge.iIcon];
				}
				this.tbl_path_view_idx.Add(ext, value);
			}

			return (int) this.tbl_path_view_idx[ext];
		}

		/// <summary>
		/// Picks an index by backslash position: "C:\" (first backslash is the last character)
		/// gives 2, "C:\A\" (second backslash is the last character) gives 3, and deeper paths such
		/// as "C:\A\B\" give 0. A tag with no backslash gives 0, and an empty tag gives 2.
		/// </summary>
		public int GetIndexInTreeView(object tag)
		{
			string tg = (string) tag;
			int dbl_slash = tg.IndexOf("\\");
			if (dbl_slash == tg.Length - 1)
			{
				return 2;
			}
			if (tg.IndexOf("\\", dbl_slash + 1) == tg.Length - 1)
			{
				return 3;
			}
			return 0;
		}

		/// <summary>
		/// Follows the same rule as GetIndexInTreeView, except that deeper paths give 1 instead of
		/// 0.
		/// </summary>
		public int GetSelectedIndexInTreeView(object tag)
		{
			string tg = (string) tag;
			int dbl_slash = tg.IndexOf("\\");
			if (dbl_slash == tg.Length - 1)
			{
				return 2;
			}
			if (tg.IndexOf("\\", dbl_slash + 1) == tg.Length - 1)
			{
				return 3;
			}
			return 1;
		}

		#endregion
	}
}
