/*
 * Serves file system content to a tree-and-list browser through ITreeDataProvider: four user
 * special folders and the readable drives act as roots, subfolders act as child nodes and files
 * act as list rows. Every path lookup goes through the static FileSystemCache, so the cache
 * decides when the disk is actually read. A node's tag is its path string. Each list item is a
 * SmallFileInfo, and GetSubItemsForItem turns it into four display cells in the same order as the
 * column names.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;

namespace PrinoVik.FSProviders
{
	/// <summary>
	/// Описание для FSDataProvider.
	/// </summary>
	public class FSDataProvider : Component, ITreeDataProvider
	{
		public FSDataProvider()
		{
		}

		#region ITreeDataProvider Members

		/// <summary>
		/// The root label of the special-folders branch comes from the localized resources.
		/// </summary>
		string ITreeDataProvider.GetSpecialRootNodeName()
		{
			return PrinoVik.Properties.Resources.Common_Files_and_Folders;
		}
        System.Collections.Specialized.StringCollection ITreeDataProvider.GetSpecialNodes()
		{
			StringCollection ss = new StringCollection();
			// Four user folders are listed in this order. Each path is normalised to backslash
			// separators. An empty path, as GetFolderPath returns for a folder the platform
			// doesn't define, is traced and skipped. So is a second folder that resolves to an
			// already listed path.
			Environment.SpecialFolder[] folders = new Environment.SpecialFolder[] {
			    Environment.SpecialFolder.Desktop,
				Environment.SpecialFolder.Favorites, 
				Environment.SpecialFolder.Personal,
				Environment.SpecialFolder.MyPictures};

            foreach (Environment.SpecialFolder folder in folders)
			{
              // On Windows the separator already is a backslash, so Replace changes nothing there.
              // Elsewhere it turns '/' into '\\' to match the path form the cache uses.
              string dirname =  Environment.GetFolderPath(folder).Replace(System.IO.Path.DirectorySeparatorChar, '\\');
			  if (dirname != null && dirname.Length > 0 && !ss.Contains(dirname))
			  {
				ss.Add(dirname);
                  LanriVo.SysLog.Trace(string.Format("SpecialFolder = {0}.", dirname));
			  }
			else
			  {
                  LanriVo.SysLog.Trace(string.Format("SpecialFolder Warning: {0} = {1}.", folder, dirname));
			  }
			}
			return ss;
		}
		
		/** Возвращает массив путей в коллекции StringCollection. Используется для получения и добавления корневых директорий в TreeView */
		System.Collections.Specialized.StringCollection ITreeDataProvider.GetRootNodes()
        {
            // The roots are the fixed and network drives whose top-level folders could be listed.
            // FileSystemCache builds this list once and hands back the same collection afterwards.
            return FSProviders.FileSystemCache.GetLogicalAndNetworkDisks();
        }

		/** Возвращает массив путей в коллекции StringCollection. Используется для получения и добавления подветвей в TreeView */
        System.Collections.Specialized.StringCollection ITreeDataProvider.GetChildsForNode(object tag)
		{
			// The tag must be a folder path string, and the cast throws for any other type. The
			// success flag is ignored here, so an unreadable folder just yields whatever list the
			// cache holds for it, which may be empty.
			string dirname = (string) tag;
			bool successfully;
			return FSProviders.FileSystemCache.GetDirs(dirname, out successfully);
		}

        ArrayList ITreeDataProvider.GetItemsForNode(object tag)
        {
            string dirname = (string)tag;
            ArrayList _result = new ArrayList();
            // Copies the cached SmallFileInfo array into the ArrayList the interface returns.
            // Nothing is filtered or sorted here.
            SmallFileInfo[] filesinfo = FSProviders.FileSystemCache.GetFileInfos(dirname);
            foreach(SmallFileInfo i in filesinfo)
            {
                _result.Add(i);
            }
            
            return _result;
        }

        StringCollection ITreeDataProvider.GetColumnNames()
        {
            // The order matters: GetSubItemsForItem fills cells 0 to 3 in the same order, which is
            // name, size, type and modification date.
            StringCollection result = new StringCollection();
            result.Add(PrinoVik.Properties.Resources.lv_Name);
            result.Add(PrinoVik.Properties.Resources.lv_Size);
            result.Add(PrinoVik.Properties.Resources.lv_Type);
            result.Add(PrinoVik.Properties.Resources.lv_DateModified);
            return result;
        }

        int ITreeDataProvider.GetColumnWidth(string columnName)
        {
            // Widths are matched against the localized column text, so any name that isn't one of
            // the four gets 60.
            if (columnName == PrinoVik.Properties.Resources.lv_Name)
            {
                return 197;
            }
            else if (columnName == PrinoVik.Properties.Resources.lv_Size)
            {
                return 71;
            }
            else if (columnName == PrinoVik.Properties.Resources.lv_Type)
            {
                return 125;
            }
            else if (columnName == PrinoVik.Properties.Resources.lv_DateModified)
            {
                return 120;
            }
            else
            {
                return 60;
            }
        }

        bool ITreeDataProvider.UseChache
        {
            get
            {
                return true;
            }
        }

        ListViewItemData ITreeDataProvider.GetSubItemsForItem(object item)
        {
            // The item must be a SmallFileInfo from GetItemsForNode. Its LastWriteTime is read
            // from disk on this call, not taken from the listing.
            SmallFileInfo fi = (SmallFileInfo)item;
            ListViewItemData _result = new ListViewItemData(4);
            _result.SubItems[0] = fi.Name;
            _result.SubItems[1] = FileInfoService.SizeOfFile(fi.Length);
            _result.SubItems[2] = FileInfoService.TypeOfFile_ByFileName(fi.FullName);
            _result.SubItems[3] = fi.LastWriteTime.ToString();
            // The tag carries the full backslash path, the same form the tree uses for its node
            // tags.
            _result.Tag = fi.FullName;
            return _result;
        }
        #endregion

    }
}
