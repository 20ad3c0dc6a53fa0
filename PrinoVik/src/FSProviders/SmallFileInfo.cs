/*
 * Holds a file's full path in backslash form and its length, both captured once from a FileInfo.
 * Name is cut from the stored path, while LastWriteTime is read from disk on each access.
 */
using System;

namespace PrinoVik.FSProviders
{
    public class SmallFileInfo
    {
        private System.String _fullName;
        private long _length;

        public SmallFileInfo() { }

        public SmallFileInfo(System.IO.FileInfo fi)
        {
            SetValues(fi);
        }

        public void SetValues(System.IO.FileInfo fi)
        {
            // The path is stored before the length is read, so a file that has vanished keeps its
            // path with a length of 0.
            _fullName = fi.FullName.Replace(System.IO.Path.DirectorySeparatorChar, '\\');
            try
            {
                if (fi.Exists)
                {
                    _length = fi.Length;
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                LanriVo.SysLog.LogError(ex, "Deleting file.");
                return;
            }
        }

        public string FullName
        {
            get { return _fullName; }
           
        }

        public long Length
        {
            get { return _length; }
            
        }

        public string Name
        {
            get
            {
                // Example: 'C:\\A\\b.txt' gives 'b.txt'. A path with no backslash is returned
                // whole.
                int i = _fullName.LastIndexOf("\\");
                if (i != -1)
                {
                    return _fullName.Substring(i + 1, _fullName.Length - i - 1);
                }
                else
                {
                    return _fullName;
                }
            }
        }

        public DateTime LastWriteTime 
        {
            get 
            {
                // A new FileInfo is built on each call, so the time comes from disk now rather
                // than from the moment of the listing.
                System.IO.FileInfo fi = new System.IO.FileInfo(_fullName);
                DateTime dt = fi.LastWriteTime;
                return dt;
            }
        }

    }
}
