using System;
using System.Collections;
using Microsoft.Win32;
using NordaRix;
using CyveTix.Properties;
using LanriVo;

namespace CyveTix.Recovery
{
    /// <summary>
    /// Builds the list of file types known for the current user, with descriptions taken from
    /// HKEY_CLASSES_ROOT.
    /// </summary>
    public sealed class FilesTypes
    {
        /// <summary>
        /// Extensions without a resolvable description are left out; the rest are sorted by their
        /// full display text, ignoring case.
        /// </summary>
        public static ArrayList GetFileTypesArrayList()
        {
            ArrayList SupportedTypes = new ArrayList();

            //Create a RegistryKey object representing the HKEY_CURRENT_USER Registry Hive
            RegistryKey RegHlpr = Registry.CurrentUser;

            //Create a new RegistryKey object representing a subkey to the HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts
            RegistryKey OpenFileExtKey = RegHlpr.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts");

            // No Explorer file types off Windows: only the "all files" entry is offered
            if (OpenFileExtKey == null && Environment.OSVersion.Platform != PlatformID.Win32NT)
                return SupportedTypes;

            //Retrive an array of string that contain all the subkey names
            foreach (string Extension in OpenFileExtKey.GetSubKeyNames())
            {
                string type = TypeOfFile(Extension);

                if (type != Resources.Global_UndefinedFileType)
                {
                    //Add the supported type to the arraylist
                    SupportedTypes.Add(new FileTypeWrapper(Extension, type));
                }
            }

            // sort
            SupportedTypes.Sort();

            //Return a list of supported file types
            return SupportedTypes;
        }

        public static void FillComboBoxByFilesTypes(SilentComboBox comboBox)
        {
            comboBox.Items.Clear();

            // Starts at 1 so that preferred types land after the "all files" entry and keep their
            // sorted order. For example, sorted A(.xls), B(.txt), C(.doc) gives All, A, C, B.
            int itemPosition = 1;

            comboBox.Items.Add(new FileTypeWrapper(".*", Resources.Global_AllFilesAndFolders));

            // Obtenir tots els tipus d'arxius d'una maquina
            ArrayList SupportedTypes = GetFileTypesArrayList();

            //Supported Types 
            for (int i = 0; i < SupportedTypes.Count; ++i)
            {
                FileTypeWrapper ftw = (FileTypeWrapper)SupportedTypes[i];

                //Determine if the extension is one of the preferred types
                if (ftw.FileExt == ".doc" || ftw.FileExt == ".docx" || 
                    ftw.FileExt == ".xls" || ftw.FileExt == ".xlsx" || 
                    ftw.FileExt == ".ppt" || ftw.FileExt == ".pptx" || 
                    ftw.FileExt == ".eml" || ftw.FileExt == ".pst")
                {
                    // Els arxius que mes ens interesarien es situarien al principi
                    comboBox.Items.Insert(itemPosition++, ftw);
                }
                else
                {
                    comboBox.Items.Add(ftw);
                }
            }

            comboBox.SelectedItem = comboBox.Items[0];
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Two-step lookup: the default value of the extension key names a class key, and that
        /// key's default value is the description. Any missing step returns the undefined text;
        /// exceptions are logged and return the same.
        /// </summary>
        public static String TypeOfFile(String Extension)
        {
            string Ret = Resources.Global_UndefinedFileType;

            RegistryKey kcr = Registry.ClassesRoot;
            RegistryKey kExt = kcr.OpenSubKey(Extension);

            try
            {
                if (kExt == null) return Ret;

                object keyFileType = kExt.GetValue("");
                if (keyFileType == null) return Ret;

                string Key = keyFileType.ToString();

                kExt = kcr.OpenSubKey(Key);

                if (kExt == null) return Ret;

                object keyFileName = kExt.GetValue("");
                if (keyFileName == null) return Ret;

                Ret = keyFileName.ToString();
            }
            catch (Exception ex) { SysLog.LogError(ex, "Error at TypeOfFile()"); }

            return Ret;
        }
    }

    /// <summary>
    /// The description gets " (*ext)" appended, so ".txt" with "Text Document" shows "Text Document
    /// (*.txt)". The parameterless constructor leaves both fields empty.
    /// </summary>
    public class FileTypeWrapper : IComparable
    {
        public String FileExt = String.Empty;
        public String FileDescription = String.Empty;

        public FileTypeWrapper(String FileExt, String FileDescription)
        {
            this.FileExt = FileExt;
            this.FileDescription = FileDescription + " (*" + this.FileExt + ")";
        }

        public FileTypeWrapper() { }

        public override string ToString()
        {
            return FileDescription;
        }

        #region IComparable Members

        int IComparable.CompareTo(object o)
        {
            // Every item being sorted must be a FileTypeWrapper, because of the cast.
            return String.Compare(this.FileDescription, ((FileTypeWrapper)o).FileDescription, true);
        }

        #endregion
    }
}
