/*
 * Holds process-wide static state shared across the library (service proxy, account, credentials,
 * main form, number format) alongside stateless helpers for size text, per-user shell folder
 * paths, ListView selection lookup, typed array growth and shrinking, and recursive directory
 * sizing. Proxy and _Account must be assigned before GetSelectedFiles is called, and nfi sets the
 * number format GetSize uses for its Mb and Gb text.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Globalization;

namespace SStorageLib
{
    public sealed class Global
    {
        public static SOSLibrary.SosClasses.Proxy Proxy;
        public static SOSLibrary.Account _Account;
        public static string applicationPath;

        public static fmMain Instance;
        public static string Login;
        public static string Password;
        /// <summary>
        /// ApplicationName
        /// </summary>
        public static string ApplicationName = "SOS";
        public static int numberOfAsyncThreads;
        public static bool ShowLocalBackup;
        /// <summary>
        /// Passed as the format provider to the "N" conversions in GetSize; a null value makes
        /// those conversions fall back to the current culture.
        /// </summary>
        public static NumberFormatInfo nfi;
        private Global() { }
        public static string ApplicationPath
        {
            get
            {
                return applicationPath;
            }
            set
            {
                applicationPath = value;
            }
        }
        public static bool StringsAreIdentical(string Str1, string Str2)
        {
            // Returns true when both strings have the same length and Str2 is found at index 0 of
            // Str1; IndexOf(string) compares culture-sensitively, so this is not an ordinal
            // comparison.
            return ((Str1.Length == Str2.Length) && (Str1.IndexOf(Str2) == 0));
        }
        /// <summary>
        /// Integer division truncates in the Kb branch, so 1500 bytes gives "1 Kb"; 1,024,000 bytes
        /// is 1000 Kb, which fails the Kb test and is shown in the Mb branch as a value below 1.
        /// </summary>
        public static string GetSize(long Size)
        {
            if (Size < 1024)
            {
                return Size.ToString() + " bytes";
            }
            else if (Size / 1024 < 1000)
            {
                return (Size / 1024).ToString() + " Kb";
            }
            else if (Size / 1048576 < 1000)
            {
                return ((decimal)Size / 1048576).ToString("N", nfi) + " Mb";
            }
            else
            {
                return ((decimal)Size / 1073741824).ToString("N", nfi) + " Gb";
            }
        }
        public static string GetFolderPath(CommonFolder folderType)
        {
            String[] keyNames = { "Desktop", "Favorites", "Personal", "My Pictures" };
            RegistryKey key;

            // Reads the current user's Shell Folders key; any folderType other than Desktop,
            // Favorites or Personal falls through to the "My Pictures" value.
            key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey
            ("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders");

            switch (folderType)
            {
                case CommonFolder.Desktop:
                    return key.GetValue(keyNames[0]).ToString();
                case CommonFolder.Favorites:
                    return key.GetValue(keyNames[1]).ToString();
                case CommonFolder.Personal:
                    return key.GetValue(keyNames[2]).ToString();
                default:
                    return key.GetValue(keyNames[3]).ToString();

            }


        }
        public static StringCollection GetSelectedFiles(string ComputerName, ListView lvItems)
        {
            StringCollection myCollection = new StringCollection();

            // ImageIndex selects the lookup: 0 asks the proxy for the whole computer, 1 and 2 for
            // the folder path held in Tag, and any other index treats Tag as a FileVersion and
            // adds "VlistPK|VersionNumber". The collection is passed in and replaced by the
            // proxy's result, so entries build up across all selected items.
            foreach (System.Windows.Forms.ListViewItem lviItem in lvItems.SelectedItems)
            {
                switch (lviItem.ImageIndex)
                {
                    case 0:
                        myCollection = Proxy.GetSelectedFilesForPC(ComputerName, _Account, myCollection);
                        break;
                    case 1:
                        myCollection = Proxy.GetSelectedFilesForFolder(ComputerName, lviItem.Tag.ToString(), _Account, myCollection);
                        break;
                    case 2:
                        myCollection = Proxy.GetSelectedFilesForFolder(ComputerName, lviItem.Tag.ToString(), _Account, myCollection);
                        break;
                    default:
                        SOSLibrary.SosClasses.FileVersion ver = (SOSLibrary.SosClasses.FileVersion)lviItem.Tag;
                        string val = ver.VlistPK + "|" + ver.VersionNumber.ToString();
                        myCollection.Add(val);
                        break;
                }

            }
            return myCollection;
        }
        public static Array Attach(Array src, object item, Type typeOfItems)
        {
            Array dest;

            // A null source gives a one-element array; otherwise every element is copied into a
            // new array one longer, so each call costs O(n).
            if (src == null)
            {
                dest = Array.CreateInstance(typeOfItems, 1);
                dest.SetValue(item, 0);
            }
            else
            {
                dest = Array.CreateInstance(typeOfItems, src.Length + 1);
                src.CopyTo(dest, 0);
                dest.SetValue(item, src.Length);
            }

            return dest;
        }
        public static Array Remove(Array src, object item, Type typeOfItems)
        {
            System.Collections.ArrayList tempList = new System.Collections.ArrayList();
            foreach (object i in src)
            {
                // Every element Equal to item is dropped, not only the first, and the remaining
                // elements keep their order.
                if (!i.Equals(item))
                {
                    tempList.Add(i);
                }
            }
            Array dest = Array.CreateInstance(typeOfItems, tempList.Count);
            tempList.CopyTo(dest);
            tempList.Clear();
            return dest;
        }

        /// <summary>
        /// val seeds the running total, and subdirectories recurse with 0 before their totals are
        /// added.
        /// </summary>
        public static long GetDirectorySize(System.IO.DirectoryInfo dirInfo, long val)
        {
            long retVal = val;
            foreach (FileInfo fInfo in dirInfo.GetFiles())
            {
                // Each file is truncated to Kb on its own, so two 600-byte files add 0.
                retVal += fInfo.Length / 1024; //in Kb
            }
            System.IO.DirectoryInfo[] dirs = dirInfo.GetDirectories();
            foreach (System.IO.DirectoryInfo dir in dirs)
            {
                retVal += GetDirectorySize(dir, 0);
            }
            return retVal;
        }
    }
}
