/*
 * Keeps process-wide static tables of folder listings, file listings and single-file sizes, keyed
 * by path strings, so that both the providers and the size calculator read the disk through one
 * place. A folder listing is stored on its first request and returned from the table afterwards,
 * and each child path in it ends with a backslash. A file listing is rebuilt from disk on every
 * request, and its table entry is overwritten. Folder sizes are filled in lazily: a Dirs entry
 * keeps size -1 until all its subfolders have been summed, and the stored total is reused after
 * that. Clear swaps in empty tables but keeps the drive list.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.IO;
using LanriVo;
using System.Management;
using System.Diagnostics;

namespace PrinoVik.FSProviders
{
	/// <summary>
	/// Summary description for FileSystemCache.
	/// </summary>
	public class FileSystemCache
	{
		private static Hashtable _cacheDirs = new Hashtable();
		private static Hashtable _cacheFiles = new Hashtable();
		private static Hashtable _cacheFilesSize = new Hashtable();
        /// <summary>
        /// size holds only the summed totals of the subfolders, not the folder's own files. -1
        /// means not computed yet.
        /// </summary>
        internal class Dirs
        {
            public StringCollection list = new StringCollection();
            public long size = -1;
        }
        /// <summary>
        /// size is the sum of the lengths in list and is set every time the entry is built.
        /// </summary>
        internal class Files
        {
            public SmallFileInfo[] list;
            public long size = -1;
        }
		/// <summary>
		/// Built once by GetLogicalAndNetworkDisks; null means not built yet. Clear doesn't reset
		/// it.
		/// </summary>
		private static StringCollection _logicalAndNetworkDisks = null;

		/// <summary>
		/// The constructor is private because every member is static.
		/// </summary>
		private FileSystemCache()
		{
		}

        private static Files GetCachedFiles(string dirname)
        {

            Files result = (Files)_cacheFiles[dirname];
            long size = 0;
            // Lists the folder's files from disk and wraps each one in a SmallFileInfo. Any
            // failure leaves an empty array with size 0, so callers never get a null list.
            DirectoryInfo di = new DirectoryInfo(dirname);
            result = new Files();
            try
            {
                FileInfo[] files = di.GetFiles();
                SmallFileInfo[] array = new SmallFileInfo[files.Length];
                for (int i = 0; i < files.Length; i++)
                {
                    array[i] = new SmallFileInfo(files[i]);
                }
                result.list = array;
            }
            catch (System.UnauthorizedAccessException acces)
            {
                SysLog.Trace(string.Format("Unauthorized Access to folder {0}: {1}", dirname, acces.Message));
                result.list = new SmallFileInfo[0];
            }
            catch (DirectoryNotFoundException er)
            {
                SysLog.Trace(string.Format("Directory {0} Not Found: {1}", dirname, er.Message));
                result.list = new SmallFileInfo[0];
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Error getting files at SaveToCacheFiles()");
                result.list = new SmallFileInfo[0];
            }

            // Example: files of 10 and 20 bytes give a size of 30.
            foreach (SmallFileInfo file in result.list)
            {
                size += file.Length;
            }
            
            result.size = size;
      

            _cacheFiles[dirname] = result;
            return result;
        }


        public static StringCollection GetFiles(string dirname)
        {
            // Returns full paths in the order the listing returned them.
            Files files = GetCachedFiles(dirname);
            StringCollection list = new StringCollection();
            foreach (SmallFileInfo f in files.list)
            {
                list.Add(f.FullName);
            }
            return list;
        }

        public static SmallFileInfo[] GetFileInfos(string dirname)
        {
            return GetCachedFiles(dirname).list;
        }


        /// <summary>
        /// Удаляет папку из списка дочерних в кеше родительской папки
        /// </summary>
        /// <param name="dirname"></param>
        private static void RemoveDirFromCache(string dirname)
        {
           // The parent key is derived from the text of the path. For 'C:\\A\\B\\', TrimEnd gives
           // 'C:\\A\\B', the last backslash is at index 4, and the parent is 'C:\\A\\'. Only a
           // table entry under that exact key is changed.
           string pat = GetParentDir(dirname);

           if (pat != string.Empty) 
           {

               Dirs dirs = (Dirs)_cacheDirs[pat];


               if (dirs != null && dirs.list != null)
               {
                   // A new Dirs replaces the cached one instead of editing it, so anyone holding
                   // the old entry still sees the full list. The computed size is carried over
                   // unchanged.
                   Dirs nd = new Dirs();
                   foreach (string e in dirs.list)
                   {
                       // The match is by exact string, so the path must have the same form as the
                       // listed children, trailing backslash included.
                       if (e != dirname)
                       {
                           nd.list.Add(e);
                       }
                   }
                   nd.size = dirs.size;
                   _cacheDirs[pat] = nd;
               }
           }
        }

         /// <summary>
        /// Возвращает родительскую папку для данной папки
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private static string GetParentDir(string dir)
        {
            // Trailing backslashes are removed first, so the folder's own name is what gets cut
            // off. An index below 1, as for 'C:\\' (trimmed to 'C:'), gives an empty string, which
            // RemoveDirFromCache treats as having no parent.
            dir = dir.TrimEnd('\\');
            int i = dir.LastIndexOf('\\');
            if (i < 1)
            {
                return string.Empty;
            }
            else
            {
                return dir.Substring(0, i + 1);
            }
            
        }

        internal static Dirs GetCachedFolders(string dirname, out bool successfully)
        {
            // successfully starts true and is cleared only when listing the subfolders throws. A
            // cache hit always reports success, even when the stored entry came from a failed
            // listing.
            successfully = true;

            Dirs result = (Dirs)_cacheDirs[dirname];
            if (result != null)
            {
                return result;
            }

            dirname = RecursiveFSTreeView.ConvertSpecial(dirname);
            
            
            result = new Dirs();

          
            
            DirectoryInfo di = new DirectoryInfo(dirname);
            DirectoryInfo[] dilist = new DirectoryInfo[0];

          
            
            // On access denial or an IO error, the folder is removed from its parent's cached
            // child list, and an empty result is still cached for the folder itself. For any other
            // error the failure is only logged and the parent list stays as it is.
            try
            {
                dilist = di.GetDirectories();
            }
            catch (System.UnauthorizedAccessException acces)
            { //Нет прав для обращения к папке
                successfully = false;
                RemoveDirFromCache(dirname);
                SysLog.Trace(string.Format("Unauthorized Access to folder {0}: {1}", dirname, acces.Message));
            }
            catch (System.IO.IOException ex)
            {
                successfully = false;
                RemoveDirFromCache(dirname);
                SysLog.Trace(string.Format("IO Exception to folder {0}: {1}", dirname, ex.Message));
            }
            catch (Exception ex)
            { //Не удалось получить список папок
                successfully = false;
                SysLog.LogError(ex,"Error getting directories at SaveToCacheFolders()");
            }
           
           
            
            foreach (DirectoryInfo dir in dilist)
            {
                // Names that are blank after trimming are logged and left out of the list.
                if (dir.Name.Trim() == string.Empty)
                {
                    SysLog.LogError(null, "Unsupported folder name: " + dir.Name + " in " + dirname);
                    continue;
                }
                // Off Windows a symbolic link to a folder is seen as a ReparsePoint (/proc/self/root
                // leads back to "/"): it is not listed, so no walk goes round in it without end.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT && (dir.Attributes & FileAttributes.ReparsePoint) != 0)
                {
                    continue;
                }

               
                try
                {
                    // Child paths always end with a backslash. GetParentDir and RemoveDirFromCache
                    // depend on this form.
                    // Off Windows the path is written in the same backslash form (MONO_IOMAP reads it).
                    string fullpath = dir.FullName.Replace(Path.DirectorySeparatorChar, '\\') + '\\';

                    result.list.Add(fullpath);

                }

                catch (Exception ex)
                {
                    SysLog.LogError(ex, "Unable to cache folder info in " + dirname);
                }

            }
            
            // Even an empty or failed listing is stored, so the folder isn't read again until
            // Clear.
            _cacheDirs[dirname] = result;
            return result;
        }

        public static StringCollection GetDirs(string dirname, out bool successfully)
        {
            return GetCachedFolders(dirname, out successfully).list;
        }

        public static StringCollection GetLogicalAndNetworkDisks()
        {
            // Later calls return the same collection instance, so all callers share it.
            if (_logicalAndNetworkDisks != null)
            {
                return _logicalAndNetworkDisks;
            }
            StringCollection scdisks = new StringCollection();
            // No WMI off Windows: DriveInfo lists the drives (on Linux the root "/", as "\").
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    // Only fixed and network drives are kept, the same filter as in the WMI
                    // branch.
                    if (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Network)
                    {
                        scdisks.Add(drive.Name.Replace(Path.DirectorySeparatorChar, '\\'));
                    }
                }
            }
            else
            try
            {
                // Queries the WMI Win32_LogicalDisk instances. A disk that fails to read is logged
                // and skipped, and a failed query leaves whatever was gathered so far.
                ManagementClass mClass = new ManagementClass("Win32_LogicalDisk");
                ManagementObjectCollection moc = mClass.GetInstances();

                ManagementObjectCollection.ManagementObjectEnumerator enumerator = moc.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    try
                    {
                        ManagementObject mo = (ManagementObject)enumerator.Current;
                        // WMI's DriveType uses the same numbering as System.IO.DriveType, with 3
                        // for fixed and 4 for network, so the enum values can be compared
                        // directly.
                        uint drivetype = (uint)mo["DriveType"];

                        if (drivetype != (uint)DriveType.Fixed && drivetype != (uint)DriveType.Network)
                        {
                            continue;
                        }
                        string diskname = mo["DeviceID"].ToString();
                        scdisks.Add(diskname);
                        SysLog.Trace(string.Format("Load disc: {0}", diskname));

                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Not load some discs.");
                    }
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Not load all discs.");
            }

            // A drive is kept only if its top-level folders can be listed. This also fills the
            // folder cache for each drive root.
            _logicalAndNetworkDisks = new StringCollection();
            bool successfully;
            foreach (string disk in scdisks)
            {
                try
                {
                    GetDirs(disk, out successfully);
                    if (successfully)
                    {
                        _logicalAndNetworkDisks.Add(disk);
                    }
                }
                catch (Exception ex)
                {
                    SysLog.LogError(ex, "Error cacing root folders from disc {0}.", disk);
                }
            }
            
            return _logicalAndNetworkDisks;
        }

        /// <summary>
        /// Synchronous recursive total of the folder's own files plus each subfolder's total. The
        /// subfolder sum is stored in Dirs.size on the way back. Example: files of 100 bytes and
        /// subfolders totalling 50 and 30 return 180 and store 80. A repeat call adds only the
        /// freshly read file sizes to that 80.
        /// </summary>
        public static long GetFolderSize(string dirname)
        {
            bool successfully;
            Dirs di = GetCachedFolders(dirname, out successfully);
            long size = GetFilesSizeOfFolder(dirname);
            if (di.size != -1)
            {
                return di.size + size;
            }
            long dirSize = 0;
            foreach (string subdir in di.list)
            {
               long subdirSize = GetFolderSize(subdir);
               dirSize += subdirSize;
            }
            di.size = dirSize;
            return di.size + size;
        }

		
        public static long GetFileSize(string filename)
        {
            // Sizes are cached per name, including the 0 stored for a missing or unreadable file.
            // Such a file keeps reporting that value until Clear.
            object o = _cacheFilesSize[filename];
            if (o != null)
            {
                return (long)o;
            }
            long ls;
            try
            {
                FileInfo fi = new FileInfo(filename);
                if (fi.Exists)
                {
                    ls = fi.Length;

                }
                else
                {
                    ls = 0;
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Error getting filesize at GetFileSize()");
                ls = 0;
            }
            _cacheFilesSize[filename] = ls;
            return ls;
        }

        protected internal static long GetFilesSizeOfFolder(string dirname)
        {
            // Always rereads the folder through GetCachedFiles, and an unreadable folder counts as
            // 0.
            return GetCachedFiles(dirname).size;
        }

        public static void Clear()
        {
            // New empty tables replace the old ones, and the drive list is left as it is.
            _cacheDirs = new Hashtable();
            _cacheFiles = new Hashtable();
            _cacheFilesSize = new Hashtable();
        }

        #region Классы для вычисления размеров папок

        /// <summary>
        /// Класс описывающий записи о папках и их размерах
        /// </summary>
        public class CalculatedPath
        {
            /// <summary>
            /// One result row of a size calculation. size stays -1 until the calculator sets it.
            /// </summary>
            public string path;
            public bool IsDir;
            public long size = -1;
        }
        #endregion
	}
}
