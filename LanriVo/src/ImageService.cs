/*
 * Wraps shell32 and user32 calls that fetch file and DLL icons as bitmaps, and reworks small
 * images for display. GetIcon and GetIconIdx_List both go through GetIconInfo, build a Bitmap from
 * the returned icon handle and then free the handle with DestroyIcon. GetIconIdx_List keeps a
 * path-to-index Hashtable so each path is loaded once. For each new path it adds a halved copy
 * made by Compress2 to one ImageList and the full bitmap to another. Compress2 flattens
 * translucent pixels onto white through NormalizeColor before averaging.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;

namespace LanriVo
{

	public sealed class ImageService
	{
	/// <summary>
	/// Matches the shell's file info record; the fixed-length string fields make the struct's size
	/// depend on CharSet.Auto, which is why GetIconInfo measures it with Marshal.SizeOf.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SHFILEINFO
		{
			private const int MAX_PATH = 260;
			private const int MAX_TYPE = 80;
			public IntPtr   hIcon;
			public int      iIcon;
			public uint     dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
			public string   szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_TYPE)]
			public string   szTypeName;
			public SHFILEINFO(bool b) 
			{
				hIcon        = IntPtr.Zero;
				iIcon        = 0;
				dwAttributes = 0;
				szDisplayName = "";
				szTypeName    = "";
			}
		};

		/// <summary>
		/// LargeIcon is zero, so it is what the shell returns whenever SmallIcon is absent, and a
		/// bit test can never detect it.
		/// </summary>
		[Flags]
		public enum SHGFI : int
		{
			//get icon

			Icon = 0x000000100,
			//get display name

			DisplayName = 0x000000200,
			
			//get type name

			TypeName = 0x000000400,
			
			//get attributes

			Attributes = 0x000000800,
			//get icon location

			IconLocation = 0x000001000,
			//return exe type

			ExeType = 0x000002000,

			//get system icon index

			SysIconIndex = 0x000004000,

			//put a link overlay on icon

			LinkOverlay = 0x000008000,
			//show icon in selected state

			Selected = 0x000010000,

			//get only specified attributes

			Attr_Specified = 0x000020000,

			//get large icon

			LargeIcon = 0x000000000,
			//get small icon

			SmallIcon = 0x000000001,
			
			//get open icon

			OpenIcon = 0x000000002,
			
			//get shell size icon

			ShellIconSize = 0x000000004,
			//pszPath is a pidl

			PIDL = 0x000000008,
			
			//use passed dwFileAttribute

			UseFileAttributes = 0x000000010,
			//apply the appropriate overlays

			AddOverlays = 0x000000020,
			//Get the index of the overlay

			OverlayIndex = 0x000000040,

			// the same flags under the names some callers use
			ICON = Icon,
			SMALLICON = SmallIcon,
			LARGEICON = LargeIcon,
			OPENICON = OpenIcon,
			USEFILEATTRIBUTES = UseFileAttributes,
			SHGFI_TYPENAME = TypeName,
			SHGFI_USEFILEATTRIBUTES = UseFileAttributes,
		}
		
		static int FILE_ATTRIBUTE_NORMAL = 0x00000080;

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		static extern int SHGetFileInfo(
			string pszPath, 
			int dwFileAttributes, 
			out SHFILEINFO psfi, 
			uint cbfileInfo, 
			SHGFI uFlags );

		public static SHFILEINFO GetIconInfo(
			string strPath, 
			SHGFI flags			)
		{
			// Starting from a zeroed struct means that when the call throws, the returned hIcon is
			// zero, which callers take as no icon.
			SHFILEINFO shfi=new SHFILEINFO(true);
			int cbSize = Marshal.SizeOf(shfi);

			int iFileAttribute = FILE_ATTRIBUTE_NORMAL;
			try
			{
				SHGetFileInfo(strPath, iFileAttribute, out shfi,(uint) cbSize, flags);
			}
			catch (DllNotFoundException)
			{
				// no shell32 off Windows: a zero hIcon, as for a failure
			}
			
			return shfi;
		}

		[DllImport("user32.dll")]
		public static extern bool DestroyIcon(IntPtr hIcon);

		[DllImport("Shell32.dll", CharSet = CharSet.Auto)]
		public static extern uint ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, uint nIcons);

		public static IntPtr GetIconFromDll(string pathToDll, int iconIndex)
		{
			// One-slot arrays receive one large and one small handle; both start as IntPtr.Zero,
			// so a missing icon yields zero.
			IntPtr [] iconPtrL = new IntPtr[1];
			IntPtr [] iconPtrS = new IntPtr[1];
			try
			{
				ExtractIconEx(pathToDll, iconIndex, iconPtrL, iconPtrS, 1);
			}
			catch (DllNotFoundException)
			{
				// no shell32 off Windows: no icon found
			}
			// Only the large icon is returned, and the caller releases it with DestroyIcon.
			return iconPtrL[0];
		}

		#region Normalizacja kolorÛw

		/// <summary>
		/// Blends the color onto opaque white by its alpha: each channel becomes 255 - (255 - c) *
		/// A / 255. For A = 128 and R = 0, R becomes 255 - 128 = 127; A = 0 gives white, and A =
		/// 255 leaves the channel unchanged.
		/// </summary>
		private static Color NormalizeColor(Color color)
		{
			double alpha = (double)color.A/255;
			double R = 255 - ((255-color.R)*alpha);
			double G = 255 - ((255-color.G)*alpha);
			double B = 255 - ((255-color.B)*alpha);
			Color newColor = Color.FromArgb(255,(int)R,(int)G,(int)B);
			return newColor;
		}

		#endregion

		#region redukcja obrazkÛw

		/// <summary>
		/// Each output pixel averages a 2x2 block, so the size halves by integer division: a 17x16
		/// source gives 8x8, and its last column is skipped. The top-left pixel is taken as the
		/// transparent color, and each pixel equal to it becomes white before the blend.
		/// </summary>
		public static Bitmap Compress2(Bitmap largeBitmap)
		{ 
			// Create a smaller version of the bitmap by 
			// averaging neighboring pixels

			Bitmap smallBitmap = new Bitmap(largeBitmap.Width / 2, largeBitmap.Height / 2); 
			Color transColor = largeBitmap.GetPixel(0, 0);
			Color maskColor = Color.FromArgb(255,255,255,255);

			for (int i = 0; i < smallBitmap.Width; i++) 
			{ 
				for (int j = 0; j < smallBitmap.Height; j++) 
				{ 
					Color pixel1 = largeBitmap.GetPixel(2 * i, 2 * j); 
					Color pixel2 = largeBitmap.GetPixel(2 * i + 1, 2 * j); 
					Color pixel3 = largeBitmap.GetPixel(2 * i, 2 * j + 1); 
					Color pixel4 = largeBitmap.GetPixel(2 * i + 1, 2 * j + 1);

					if (pixel1==transColor) pixel1=maskColor; 
					if (pixel2==transColor) pixel2=maskColor; 
					if (pixel3==transColor) pixel3=maskColor; 
					if (pixel4==transColor) pixel4=maskColor; 

					pixel1 = NormalizeColor(pixel1);
					pixel2 = NormalizeColor(pixel2);
					pixel3 = NormalizeColor(pixel3);
					pixel4 = NormalizeColor(pixel4);
					
					Color averageColor = Color.FromArgb(
						255,
						(pixel1.R + pixel2.R + pixel3.R + pixel4.R) / 4, 
						(pixel1.G + pixel2.G + pixel3.G + pixel4.G) / 4, 
						(pixel1.B + pixel2.B + pixel3.B + pixel4.B) / 4); 
					
					smallBitmap.SetPixel(i, j, averageColor); 
				} 
			} 
			return smallBitmap; 
			
		} 
		
		#endregion

		/// <summary>
		/// Returns the imageList index of the path's icon and loads the icon only on the first
		/// request. When the shell gives no icon, the method returns 0 and caches nothing, so the
		/// next call tries the lookup again.
		/// </summary>
		public static int GetIconIdx_List(
			string strPath, 
			ImageList imageList, 
			ImageList imageList2, 
			Hashtable tbl
			)
		{
			if (tbl[strPath]==null)
			{
				SHGFI flags=(SHGFI.Icon);
				SHFILEINFO shfi=GetIconInfo(strPath,flags);

				if (shfi.hIcon==IntPtr.Zero)
					return 0;
				Bitmap b1=Bitmap.FromHicon(shfi.hIcon);
				DestroyIcon(shfi.hIcon);

				imageList.Images.Add(Compress2(b1));
				imageList2.Images.Add(b1);
				tbl.Add(strPath,imageList.Images.Count-1);
			}

			return (int) tbl[strPath];
		}

		public static Bitmap GetIcon(string strPath)
		{
			SHGFI flags=(SHGFI.Icon);
			SHFILEINFO shfi=GetIconInfo(strPath,flags);

			if (shfi.hIcon==IntPtr.Zero)
				return null;

			try
			{
				return Bitmap.FromHicon(shfi.hIcon);
			}
			finally
			{
				// The finally block frees the handle even if building the bitmap throws.
				DestroyIcon(shfi.hIcon);
			}
		}

		/// <summary>
		/// Crops x columns from the left and y rows from the top: a 32x32 image with x = 4, y = 2
		/// gives a 28x30 bitmap showing the source from (4, 2).
		/// </summary>
		public static Image ShiftImage(
			Image img,
			int x,
			int y
			)
		{
			if (img==null)
				return null;
			Bitmap b = new Bitmap(img.Width-x, img.Height-y);

			// The brush textures only the source rectangle starting at (x, y), and filling from
			// the origin puts that rectangle's corner at (0, 0).
			using(TextureBrush tb = new TextureBrush(img, 
				new RectangleF(x, y, b.Width, b.Height)))
			{
				// Draw into temporary bitmap.
				using(Graphics g = Graphics.FromImage(b))
				{
					g.FillRectangle(tb, 
						0, 
						0, 
						b.Width, 
						b.Height);
				}
			}
			return b;

		}

	}
}
