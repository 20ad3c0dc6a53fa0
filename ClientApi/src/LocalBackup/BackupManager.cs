#region Using directives

using System;
using LocalBackupAPILib;
using System.IO;

#endregion

namespace ClientApi.LocalBackup 
{
    #region Using internal directives

    using Converters;

    #endregion

    /// <summary>
    /// Represents manager class for <strong>Local Backup</strong>
    /// </summary>
    /// <remarks>
    /// The class is the main entry point in Client API for 
    /// <strong>Local Backup</strong>.<br/>
    /// All operations are concentrated on the class.<br/>
    /// A backup set represents a configuration file which 
    /// contain all data aboud backup process.
    /// </remarks>
    /// <example>
    /// <code>
    /// BackupManager manager = new BackupManager();
    /// BackupSet set;
    /// ResultCode code = manager.CreateNewBackupSet(out set);
    /// 
    /// //Do When finished
    /// 
    /// manager.RemoveExistingBackupSet(set.FileName);
    /// </code>
    /// </example>
    public sealed class BackupManager 
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public BackupManager() 
        {
            
        }

        #region Get/Create/Remove

        /// <summary>
        /// Returns a BackupSet by it's fully qualified path.
        /// Represents <strong>Edit</strong> mode.
        /// </summary>
        /// <param name="backupSetFullPath">
        /// A backup set fully qualified path.
        /// </param>
        /// <param name="item">
        /// A varaible for an output backup set.
        /// </param>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <example>
        /// <code>
        /// BackupManager manager = new BackupManager();
        /// BackupSet set;
        /// if (manager.GetExistingBackupSet(@"C:\BackupSets\ABCD.xml", out set)  == ResultCode.Success)
        /// {
        ///     Console.WriteLine("{0}", manager.FileName);
        /// }
        /// </code>
        /// </example>
        public ResultCode GetExistingBackupSet(string backupSetFullPath, out BackupSet item) 
        {
            // Cleared first so the caller never gets a stale reference when a failure code is
            // returned.
            item = null;
            ResultCode result;
            // Opening an editor here checks that the path can be opened for editing before a
            // BackupSet is built; the BackupSet only checks the type of this instance and opens
            // its own editor on the same path.
            BackupSetEditor implementor = new BackupSetEditor(
                backupSetFullPath, out result);
            if (result != ResultCode.Success) 
            {
                return result;
            }
            // On failure the set is still assigned, so callers must check the result code before
            // using it.
            item = new BackupSet(implementor, backupSetFullPath, out result);
            return result;
        }

        /// <summary>
        /// Returns a BackupSet by all possible for it's creation parameters.
        /// Represents <strong>Creator</strong> mode.
        /// </summary>
        /// <param name="item">
        /// A variable for an output backup set.
        /// </param>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <example>
        /// <code>
        /// string FILES = @"C:\Folder1\File1.txt|C:\Folder1\File2.txt|C:\Folder2\File3.txt";
        /// string FOLDERS = @"C:\Folder1|C:\Folder2";
        /// BackupSet set;
        /// BackupManager manager = new BackupManager();
        /// if (manager.CreateNewBackupSet(out set) == ResultCode.Success) 
        /// {    
        ///     set.SetBackupType(LocalBackupType.File);
        ///     set.SetCompressionLevel(LocalCompressionLevel.High);
        ///     set.SetFilter(false, false, true, new ArrayList(new string[]{@"*.exe", @"*.dll"}));
        ///     set.SetItemsToBackup(FILES.Split('|'));
        ///     set.SetItemsToBackup(FOLDERS.Split('|'));
        ///     set.SetPassword(null);
        ///     set.SetThreadPriority(LocalThreadPriority.AboveNormal);
        ///     set.SetSplittingSize(1000);              
        /// }    
        /// </code>
        /// </example>
        public ResultCode CreateNewBackupSet(out BackupSet item) 
        {
            // Starts as an error so a failure is the default; the constructor below always
            // overwrites it.
            ResultCode result = ResultCode.LBAPI_UnknownError;
            item = null;

            // The creator is used only as a type marker by the BackupSet constructor, which then
            // builds its own creator.
            BackupSetCreator implementor = new BackupSetCreator(out result);
            if (result != ResultCode.Success) 
            {
                return result;
            }

            // A new set has no file name yet; SetBackupFileName must be called before
            // SaveBackupSet or saving fails.
            item = new BackupSet(implementor, null, out result);
            return result;
        }

        /// <summary>
        /// Removes an existing local backup set.
        /// </summary>
        /// <param name="backupSetFullPath">
        /// A backup set fully qualified path.
        /// </param>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        public ResultCode RemoveExistingBackupSet(string backupSetFullPath) 
        {
            ResultCode result = ResultCode.LBAPI_UnknownError;

            // Only an existing file counts; a folder path returns the not-exist code and is never
            // deleted.
            FileInfo info = new FileInfo(backupSetFullPath);
            if (!info.Exists) 
            {
                return ResultCode.LBAPI_FileOrFolderNotExistOnDrive;
            }
            // IO or permission errors from File.Delete are not caught here and reach the caller as
            // exceptions.
            File.Delete(backupSetFullPath);
            // FileInfo caches Exists from the first check, so without Refresh the check below
            // would still see the deleted file.
            info.Refresh();
            if (!info.Exists) 
            {
                return ResultCode.Success;
            }
            // The file is still present after the delete, so the unknown-error code is returned.
            return result;
        }

        #endregion
    }
}
