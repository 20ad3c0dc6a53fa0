#region Using directives

using System;
using System.Collections;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup;

using LocalBackupAPILib;
#endregion

namespace ClientApi.LocalBackup
{
    #region Using internal directives

    using Converters;
    using System.Collections;
    using ClientApi.LocalBackup.HelperFunctionality;

    #endregion

    /// <summary>
    /// Represents <strong>Local Backup</strong>'s configuration class.
    /// </summary>
    /// <remarks>
    /// Provides functionality for creation and modification of an existing 
    /// backup set.
    /// </remarks>
    public sealed class BackupSet : IBackupSet 
    {       
        /// <summary>
        /// Creator for a new set, editor for an existing one; every public call is forwarded to it.
        /// </summary>
        IBackupSet strategy = null;

        /// <summary>
        /// Chooses which strategy CreateImplementor builds; it switches to false after the first
        /// successful save of a new set.
        /// </summary>
        bool isBackupSetNew = true;
        /// <summary>
        /// Path used to reopen the set in edit mode; only the constructor (edit mode) and
        /// SetBackupFileName assign it.
        /// </summary>
        string fileName = null;

        /// <summary>
        /// Devoted BackupSet.
        /// </summary>
        private BackupSet() {}

        /// <summary>
        /// An internal constructor which provides an instance of a choosen strategy.
        /// </summary>
        /// <param name="strategy">
        /// An implementation of <see cref="IBackupSet"/> interface.
        /// </param>
        /// <param name="backupFileName">
        /// A backup set fully qualified path.
        /// </param>
        /// <param name="result">
        /// A reference to the <see cref="ResultCode"/> enumeration type.<br/>
        /// Indicates of backup manipulation was successfull.
        /// </param>
        internal BackupSet(IBackupSet strategy, string backupFileName, out ResultCode result) 
        {
            // Only the runtime type of the given strategy decides the mode; the instance itself is
            // not kept and a fresh one is created below.
            if (strategy as BackupSetEditor != null) 
            {
                // The path is recorded only in edit mode; a new set gets its path later through
                // SetBackupFileName.
                this.fileName = backupFileName;
                isBackupSetNew = false;
            }
            else 
            {
                isBackupSetNew = true;
            }
            // Any failure opening the fresh strategy is reported through result, not as an
            // exception.
            result = CreateImplementor();
        }

        /// <summary>
        /// Helper function which is used to give an instance of 
        /// an implementation for backup set manipulation.
        /// </summary>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        private ResultCode CreateImplementor() 
        {
            // Replaces the current strategy, so any unsaved values held by the old one are
            // dropped.
            ResultCode result;
            if (isBackupSetNew) 
            {
                this.strategy = new BackupSetCreator(out result); 
            }
            else 
            {
                // Relies on fileName having been set; a new set reaches this only after a save
                // that needed a file name.
                this.strategy = new BackupSetEditor(this.fileName, out result);             
            }
            return result;
        }

        /// <summary>
        /// Sets the backup's type.
        /// </summary>
        /// <param name="type">
        /// An instance of <see cref="LocalBackupType"/>.
        /// </param>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetBackupType(LocalBackupType type) 
        {
            strategy.SetBackupType(type);
        }

        /// <summary>
        /// Sets the backup's file name.
        /// </summary>
        /// <param name="fullPath">
        /// A backup set file name.
        /// </param>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetBackupFileName(string fullPath) 
        {
            // Kept here as well because after the first save the set is reopened for editing from
            // this path.
            this.fileName = fullPath;
            strategy.SetBackupFileName(fullPath);
        }

        /// <summary>
        /// Sets the backup's compression level.
        /// </summary>
        /// <param name="level">
        /// An instance of <see cref="LocalCompressionLevel"/>
        /// </param>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetCompressionLevel(LocalCompressionLevel level) 
        {
            strategy.SetCompressionLevel(level); 
        }

        /// <summary>
        /// Sets the backup's thread priority.
        /// </summary>
        /// <param name="priority">
        /// An instance of <see cref="LocalThreadPriority "/>
        /// </param>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetBackupThreadPriority(LocalThreadPriority priority) 
        {
            strategy.SetBackupThreadPriority(priority); 
        }

        /// <summary>
        /// Sets the backup's splitting mechanism.
        /// </summary>
        /// <param name="size">
        /// A value which indicates backup splitting size.
        /// </param>
        /// <remarks>
        /// The value of parameter 'size' must be > 0.<br/>
        /// <br/>
        /// The minimum value for the minimal size value for
        /// backup splitting is 10 MB.<br/> If the method will turn backup splitting
        /// to true but there will be no size specified or size will be
        /// less than the minimum, the actual minimal value will be used
        /// instead as the minimal size.
        /// </remarks>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetSplittingSize(ulong size) 
        {
            // A size of 0 turns splitting off when the creator saves; it is stored as given until
            // then.
            strategy.SetSplittingSize(size); 
        }

        /// <summary>
        /// Enables/Disables backup's password protection.
        /// </summary>
        /// <param name="password">
        /// A password.
        /// </param>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetPassword(string password) 
        {
            strategy.SetPassword (password);
        }

        /// <summary>
        /// Sets backup particular filters.
        /// </summary>
        /// <param name="excludeHiddenFilesAndFolders">
        /// The parameter indicates if hidded files and folders must be excluded from 
        /// a backup process.
        /// </param>
        /// <param name="excludeSystemFilesAndFolders">
        /// The parameter indicates if system files and folders must be excluded from 
        /// a backup process.
        /// </param>
        /// <param name="excludeFilesAndFoldersByCriteria">
        /// The parameter indicates if files and folders which corresponds to a particular 
        /// criteria must be excluded from backup process.
        /// </param>
        /// <param name="criteria">
        /// An array of particular filters which must be excluded from backup process.
        /// </param>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetFilter(bool excludeHiddenFilesAndFolders, 
            bool excludeSystemFilesAndFolders, 
            bool excludeFilesAndFoldersByCriteria, 
            ArrayList criteria)
        {
            strategy.SetFilter(excludeHiddenFilesAndFolders, excludeSystemFilesAndFolders, excludeFilesAndFoldersByCriteria, criteria);
        }

        /// <summary>
        /// Sets backup's items which must be included into a backup process.
        /// </summary>
        /// <param name="files">Files which must be included into a backup process.</param>
        /// <param name="folders">Folders which must be included into a backup process.</param>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public void SetItemsToBackup(string[] files, string[] folders)
        {
           strategy.SetItemsToBackup(files, folders);
        }

        /// <summary>
        /// Saves current backup set.
        /// </summary>
        /// <remarks>
        /// Saves all changes made before.<br/> 
        /// The method also returns a backup's fully qalified name in the output
        /// parameter.
        /// </remarks>
        /// <param name="backupSetFileName">
        /// Indicates backup set's file name.
        /// </param>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        /// <example>
        /// <![CDATA[
        /// string outFileName;
        /// BackupSet set;
        /// if (manager.GetExistingBackupSet(@"C:\BackupSets\ABCD.xml", out set)  == ResultCode.Success)
        /// {
        ///     set.SetBackupType(LocalBackupType.File);
        ///     set.SaveBackupSet(out outFileName);
        ///     Console.WriteLine("{0}", outFileName);
        /// }
        /// ]]>
        /// </example>
        public ResultCode SaveBackupSet(out string backupSetFileName)
        {
            // The out name is assigned by the strategy even when the save fails.
            ResultCode result = strategy.SaveBackupSet(out backupSetFileName);

            // After a new set is first written to disk it is reopened as an editor on the same
            // file, so later calls edit the saved file instead of creating it again.
            if (result == ResultCode.Success && strategy as BackupSetCreator != null) 
            {
                isBackupSetNew = false;
                // If reopening fails, that code is returned even though the file was already
                // written.
                result = CreateImplementor();
            }
            return result;
        }

        /// <summary>
        /// Gets backup's type.
        /// </summary>
        /// <param name="type">
        /// An output parameter which indicates a backup's type.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        public ResultCode GetBackupType(out LocalBackupType type) 
        {
            return strategy.GetBackupType(out type);
        }

        /// <summary>
        /// Gets backup's items which must backed up.
        /// </summary>
        /// <param name="protectedFiles">
        /// An output array of files which must be backed up.
        /// </param>
        /// <param name="protectedDirectories">
        /// An output array of folders which must be backed up.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        public ResultCode GetItemsToBackup(out string[] protectedFiles, out string[] protectedDirectories)
        {
           // For a new set these are the arrays passed to SetItemsToBackup, not values read back
           // from the engine.
           return strategy.GetItemsToBackup(out protectedFiles, out protectedDirectories);
        }

        /// <summary>
        /// Gets backup's filter.
        /// </summary>
        /// <param name="excludeHiddenFilesAndFolders">
        /// Indicates if hidden files and folders must be excluded from a backup process.
        /// </param>
        /// <param name="excludeSystemFilesAndFolders">
        /// Indicates if system files and folders must be excluded from a backup process.
        /// </param>
        /// <param name="excludeFilesAndFoldersByCriteria">
        /// Indicates if files and folders which correspond to a specific criteria must 
        /// be excluded from backup process.
        /// </param>
        /// <param name="criteria">
        /// Sprcific exluding criteria for a backup process.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        public ResultCode GetFilter(out bool excludeHiddenFilesAndFolders, 
            out bool excludeSystemFilesAndFolders, 
            out bool excludeFilesAndFoldersByCriteria , 
            out ArrayList criteria)
        {
            return strategy.GetFilter(out excludeHiddenFilesAndFolders, out excludeSystemFilesAndFolders, out excludeFilesAndFoldersByCriteria , out criteria);
        }

        /// <summary>
        /// Gets if password protection is turn on/off for a backup's process.
        /// </summary>
        /// <param name="isPasswordProtected">
        /// Indicates if password is set for a backup process.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        public ResultCode IsPasswordProtection(out bool isPasswordProtected) 
        {
            return strategy.IsPasswordProtection (out isPasswordProtected);
        }

        /// <summary>
        /// Gets backup's compression level.
        /// </summary>
        /// <param name="level">
        /// Compression level for a backup process.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        public ResultCode GetCompressionLevel(out LocalCompressionLevel level) 
        {
            return strategy.GetCompressionLevel(out level);
        }

        /// <summary>
        /// Gets backup's backup thread's priority.
        /// </summary>
        /// <param name="priority">
        /// Backup thread's priority.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        public ResultCode GetBackupThreadPriority(out LocalThreadPriority priority) 
        {
            return strategy.GetBackupThreadPriority(out priority);
        }

        /// <summary>
        /// Gets backup's dividing mechanism.
        /// </summary>
        /// <param name="size">
        /// Backup dividing size parameter.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        /// <remarks>
        /// Note! If size = 0, backup dividing mechanism is turned off.
        /// </remarks>
        public ResultCode GetSplittingSize(out ulong size) 
        {
            return strategy.GetSplittingSize(out size);
        }    
    }
}
