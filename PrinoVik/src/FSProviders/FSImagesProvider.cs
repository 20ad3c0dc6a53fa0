/*
 * Builds and hands out image lists for a folder tree and a file list, adding each distinct shell
 * icon only once. The constructor makes three ImageLists and seeds them with fallback images:
 * index 0 in both list-view lists, and indexes 0 and 1 in the tree list. GetIndexInListView and
 * GetIconIdx ask ImageService for an icon, key a Hashtable by the shell's icon index, and add a
 * bitmap only for an index not seen before. Each icon handle is destroyed after use. List-view
 * results are also cached per path, so a path keeps its first index for the life of the object.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using LanriVo;
using System.Drawing;

namespace PrinoVik.FSProviders
{
    /// <summary>
    /// Описание для FSImagesProvider.
    /// </summary>
    public class FSImagesProvider : System.ComponentModel.Component, ITreeImagesProvider
    {

        private System.Windows.Forms.ImageList treeViewImageList;

        private System.Windows.Forms.ImageList listViewSmallImageList;
        private System.Windows.Forms.ImageList listViewLargeImageList;

        /// <summary>
        /// Maps a shell icon index to a position in both list-view ImageLists. The small and large
        /// lists always receive images in pairs, so one position fits both.
        /// </summary>
        private Hashtable tbl_iIcon_idx_lv = new Hashtable();
        /// <summary>
        /// Separate maps for the tree's normal and open icons. Both point into the single
        /// treeViewImageList.
        /// </summary>
        private Hashtable tbl_iIcon_idx_tv_ns = new Hashtable();
        private Hashtable tbl_iIcon_idx_tv_s = new Hashtable();
        /// <summary>
        /// Maps a path tag to its list-view index, so the shell is asked about a given path only
        /// once.
        /// </summary>
        private Hashtable tbl_path_view_idx = new Hashtable();


        public System.Windows.Forms.ImageList TreeViewImages
        {
            get
            {
                return treeViewImageList;
            }
        }

        public ImageList ListViewSmallImages
        {
            get
            {
                return listViewSmallImageList;
            }
        }

        public ImageList ListViewLargeImages
        {
            get
            {
                return listViewLargeImageList;
            }
        }

        public FSImagesProvider()
        {

            // The tree uses 16x16 images. The list view gets a 16x16 small list and a 32x32 large
            // list, one for each of its views.
            treeViewImageList = new System.Windows.Forms.ImageList();
            treeViewImageList.ImageSize = new System.Drawing.Size(16, 16);

            listViewSmallImageList = new System.Windows.Forms.ImageList();
            listViewSmallImageList.ImageSize = new System.Drawing.Size(16, 16);

            listViewLargeImageList = new System.Windows.Forms.ImageList();
            listViewLargeImageList.ImageSize = new System.Drawing.Size(32, 32);


            // Two shell32.dll icons become tree indexes 0 and 1, the values GetIconIdx returns
            // when the shell gives no icon. If a load fails, a blank bitmap still takes the slot,
            // so those indexes stay fixed.
            IntPtr ip = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 3);
            Bitmap b;
            if (ip == IntPtr.Zero)
            {
                b = new Bitmap(16, 16);
            }
            else
            {
                b = ImageService.Compress2(Bitmap.FromHicon(ip));
            }
            treeViewImageList.Images.Add(b);
			ip = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 4);
            if (ip == IntPtr.Zero)
            {
                b = new Bitmap(16, 16);
            }
            else
            {
                b = ImageService.Compress2(Bitmap.FromHicon(ip));
            }


           
            treeViewImageList.Images.Add(b);

            // A third shell32.dll icon becomes index 0 of both list-view lists, the value
            // GetIndexInListView falls back to. The small list gets the Compress2 copy and the
            // large list gets the bitmap itself; a blank 32x32 bitmap stands in if the load fails.
            ip = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 0);
            Bitmap fm;
            if (ip == IntPtr.Zero)
            {
                fm = new Bitmap(32, 32);
            }
            else
            {
                fm = Bitmap.FromHicon(ip);
            }

            listViewSmallImageList.Images.Add(ImageService.Compress2(fm));
            listViewLargeImageList.Images.Add(fm);

        }

        public int GetIndexInListView(object tag)
        {
            string filename = (string)tag;
            int result = 0;
            // Only the first call for a tag queries the shell. Every later call returns the stored
            // index.
            if (tbl_path_view_idx[tag] == null)
            {
                // The shell is queried twice. The ICON result feeds the large list, and the
                // ICON|SMALLICON result feeds the small list. si.iIcon is the key for
                // deduplication.
                ImageService.SHFILEINFO si = ImageService.GetIconInfo(filename, ImageService.SHGFI.ICON); //идентификатор иконки
                ImageService.SHFILEINFO lg = ImageService.GetIconInfo(filename, ImageService.SHGFI.ICON | ImageService.SHGFI.SMALLICON);

                if (tbl_iIcon_idx_lv[si.iIcon] == null)
                {
                    // If neither query returns a handle, nothing is added and result stays 0, the
                    // default icon. That 0 is still stored for the path below.
                    if (si.hIcon != IntPtr.Zero || lg.hIcon != IntPtr.Zero)
                    {
                        Bitmap bs = null;
                        Bitmap bl = null;

                        if (si.hIcon != IntPtr.Zero)
                        {
                            bs = Bitmap.FromHicon(si.hIcon);
                        }

                        if (lg.hIcon != IntPtr.Zero)
                        {
                            bl = Bitmap.FromHicon(lg.hIcon);
                        }
                      
                        // When only one handle exists, the missing bitmap is made from the other
                        // one, so both lists still gain an image at the same position.
                        if (si.hIcon == IntPtr.Zero)
                        {
                            bs = Bitmap.FromHicon(lg.hIcon);
                        }

                        if (lg.hIcon == IntPtr.Zero)
                        {
                            bl = ImageService.Compress2(bs);
                        }
                        listViewSmallImageList.Images.Add(bl); //Small icons
                        listViewLargeImageList.Images.Add(bs);

                        //Соответствие индекс иконки = индекс в ImageList
                        result = listViewSmallImageList.Images.Count - 1;
                        // Example: with only the default image in each list, a new icon index 7
                        // makes both lists hold two images, so result is 1 and 7 maps to 1.
                        tbl_iIcon_idx_lv.Add(si.iIcon, result);
                    }
                }
                else
                {
                    result = (int)tbl_iIcon_idx_lv[si.iIcon];
                }
                // The handles are released whether or not an image was added, including on a hit
                // in tbl_iIcon_idx_lv.
                if (si.hIcon != IntPtr.Zero)
                    ImageService.DestroyIcon(si.hIcon);
                if (lg.hIcon != IntPtr.Zero)
                    ImageService.DestroyIcon(lg.hIcon);
                tbl_path_view_idx.Add(tag, result); //индекс в ImageList для файла
            }
            return (int)tbl_path_view_idx[tag];
        }

        /// <summary>
        /// Shared by both tree lookups. tbl maps a shell icon index to a position in imageList.
        /// selected adds OPENICON to fetch the open variant.
        /// </summary>
        private static int GetIconIdx(string strPath, bool selected, ImageList imageList, Hashtable tbl)
        {
            ImageService.SHGFI flags = ImageService.SHGFI.ICON;
            if (selected)
            {
                flags |= ImageService.SHGFI.OPENICON; //по умолчанию малая иконка - папка закрыта
            }

            ImageService.SHFILEINFO si = ImageService.GetIconInfo(strPath, flags); //идентификатор иконки

            if (tbl[si.iIcon] == null)
            {
                // With no handle, the fallback 0 or 1 is returned without storing anything, so the
                // shell is asked again on the next call.
                if (si.hIcon == IntPtr.Zero)
                {
                    if (!selected)
                    {
                        return 0; //default
                    }
                    else
                    {
                        return 1; //selected
                    }
                }

                Bitmap b = Bitmap.FromHicon(si.hIcon);
                Bitmap image = ImageService.Compress2(b);

                imageList.Images.Add(image);

                // The new image sits at the last position, so Count - 1 is its index.
                tbl.Add(si.iIcon, imageList.Images.Count - 1);
            }
            // The handle is released only after the bitmap has been built from it. On a cache hit
            // the new handle is simply released.
            if (si.hIcon != IntPtr.Zero)
                ImageService.DestroyIcon(si.hIcon);
            return (int)tbl[si.iIcon];
        }

        public int GetIndexInTreeView(object tag)
        {
            string strPath = (string)tag;
            int idx = GetIconIdx(strPath, false, treeViewImageList, tbl_iIcon_idx_tv_ns);
            return idx;
        }

        public int GetSelectedIndexInTreeView(object tag)
        {
            string strPath = (string)tag;
            int idx = GetIconIdx(strPath, true, treeViewImageList, tbl_iIcon_idx_tv_s);
            if (idx == 0)
                return 1;
            return idx;
        }
    }
}
