#region Using directives

using System;
using System.Collections;

using LocalBackupAPILib;

using ClientApi.LocalBackup.BOs;

#endregion

namespace ClientApi.LocalBackup 
{
    #region Using internal directives

    using HelperFunctionality;
    using Converters;

    using LanriVo;

    #endregion

    /// <summary>
    /// Represents the class which encapsulates the backup set creation process.
    /// </summary>
    /// <remarks>
    /// A slightly processed Wrapper for <see cref="IBackupSet"/> instance.
    /// </remarks>
    /// <seealso cref="IBackupSet"/>
    sealed class BackupSetCreator : IBackupSet 
    {
        /// <summary>
        /// Each Edited flag records whether its setter was called; SaveBackupSet sends only edited
        /// values, so the engine's own defaults stay in place for the rest.
        /// </summary>
        bool backupTypeEdited = false; 
        bool backupFileNameEdited = false;
        bool compressionLevelEdited = false;
        bool threadPriorityEdited = false;
        bool splittingSizeEdited = false;
        bool itemsToBackupEdited = false;

        bool excludeHiddenFilesAndFoldersEdited = false; 
        bool excludeSystemFilesAndFoldersEdited = false;
        bool excludeFilesAndFoldersByCriteriaEdited = false;
        bool criteriaEdited = false;

        bool passwordEdited = false;
        
        /// <summary>
        /// The engine object that receives every value at save time; it is created once per
        /// creator.
        /// </summary>
        readonly CreateBackupSet creator = null;

        /// <summary>
        /// Values held locally until SaveBackupSet; getters return these, so an unset value reads
        /// as its type's default.
        /// </summary>
        LocalBackupType backupType;
        LocalCompressionLevel compressionLevel;
        LocalThreadPriority threadPriority;
        ulong splittingSize;
        string password;
        bool excludeHiddenFilesAndFolders;
        bool excludeSystemFilesAndFolders; 
        bool excludeFilesAndFoldersByCriteria;
        ArrayList criteria;
        string[] filesToBackup;
        string[] foldersToBackup;
        string backupFileName = null;

        /// <summary>
        /// Built from the engine's root node; stays null if the constructor fails, so this instance
        /// must not be saved then.
        /// </summary>
        BackupTreeBuilder treeBuilder = null;

        /// <summary>
        /// A constructor which initializes internal module for backup set
        /// creation and manipulation.<br/>
        /// </summary>
        /// <param name="result">
        /// A reference to the <see cref="ResultCode"/> enumeration type.<br/>
        /// Indicates of backup manipulation was successfull.
        /// </param>
        public BackupSetCreator(out ResultCode result) 
        {
            // Success is assumed and replaced by the engine's code or by the unknown error on an
            // exception.
            result = ResultCode.Success;
            
            this.creator = new CreateBackupSetClass();
            // Filled by the engine through the ref parameter.
            FileSetNode rootNode = default(FileSetNode);
            ErrorCode code = new ErrorCode();
            
            try 
            {
                // The root node is needed before any items can be added to the set.
                this.creator.GetRootFileSetNode(ref rootNode, ref code);
                result = Converter.Convert(code);
                if (result != ResultCode.Success) 
                {
                    // Leaves treeBuilder null; callers must check result before using the
                    // instance.
                    return;
                }

                treeBuilder = new BackupTreeBuilder(rootNode);
            }
            catch (Exception ex) 
            {
                // Exceptions from the engine are logged and turned into a result code so the
                // constructor never throws.
                SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator constructor. Can't get root fileseet node");
                result = ResultCode.LBAPI_UnknownError;
            }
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
            // Setters only record the value; nothing reaches the engine until SaveBackupSet.
            backupType = type;
            backupTypeEdited = true;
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
            // Required by SaveBackupSet; without it saving fails.
            this.backupFileName = fullPath;
            this.backupFileNameEdited = true;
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
            this.compressionLevel = level;
            this.compressionLevelEdited = true;
        }

        /// <summary>
        /// A helper function which performs internal logic associated with
        /// setting backup's compression level.
        /// </summary>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        private ResultCode DoSetCompressionLevel()
        {
            ResultCode result = ResultCode.Success;
            // Converts the library enum to the engine's enum before the call.
            CompressionLevel level = Converter.Convert(this.compressionLevel);
            ErrorCode code = new ErrorCode();
  
            try 
            {
                // The engine reports errors through code; COM exceptions are caught below and
                // turned into the unknown error.
                creator.SetCompressionLevel(level, ref code);
                result = Converter.Convert(code);
            }
            catch (Exception ex) 
            {
                SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.DoSetCompressionLevel(). Set compression level error. CompressionLevel = {0}", level);
                result = ResultCode.LBAPI_UnknownError;
            }
            
            return result;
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
           this.threadPriority = priority;
           this.threadPriorityEdited = true;
        }

        /// <summary>
        /// A helper function which performs internal logic associated with
        /// setting backup's thread priority.
        /// </summary>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        private ResultCode DoSetBackupThreadPriority()
        {
            // Converts the library enum to the engine's enum before the call.
            ThreadPriority priority = Converter.Convert(this.threadPriority);
            ErrorCode code = new ErrorCode();

            ResultCode result;
            try 
            {
                creator.SetThreadPriority(priority, ref code);   
                result = Converter.Convert(code);
            }
            catch (Exception ex) 
            {
                SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.DoSetBackupThreadPriority(). Set thread priority error. ThreadPriority = {0}", priority);
                result = ResultCode.LBAPI_UnknownError;
            }
            
            return result;
        }

        /// <summary>
        /// Sets the backup's splitting mechanism.
        /// </summary>
        /// <param name="size">
        /// A value which indicates backup splitting size.
        /// </param>
        /// <remarks>
        /// <strong>Note!</strong><br/>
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
            // 0 means no splitting; any value above 0 turns splitting on when saved.
            this.splittingSize = size;
            this.splittingSizeEdited = true;
        }

        /// <summary>
        /// A helper function which performs internal logic associated with
        /// setting backup's splitting size.
        /// </summary>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        private ResultCode DoSetSplittingSize()
        {
            ErrorCode code = new ErrorCode();
            ResultCode result = ResultCode.Success;

            // Zero disables splitting; a positive size first enables splitting and then sets the
            // size.
            if (this.splittingSize > 0) 
            {
                try 
                {
                    // Splitting must be enabled before the size is set; if enabling fails the size
                    // is not sent.
                    creator.EnableSplitting(true, ref code);
                    result = Converter.Convert(code);
                    if (result != ResultCode.Success) 
                    {
                        return result;
                    }

                    creator.SetSlpittingSize(this.splittingSize, ref code);
                    result = Converter.Convert (code);
                }
                catch (Exception ex) 
                {
                    SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.DoSetSplittingSize(). Set splitting size error. SplittingSize = {0}", this.splittingSize);
                    result = ResultCode.LBAPI_UnknownError;
                }
            }
            else 
            {
                try 
                {
                    // With splitting off no size is sent.
                    creator.EnableSplitting (false, ref code);
                    result = Converter.Convert (code);
                    if (result != ResultCode.Success) 
                    {
                        return result;
                    }
                }
                catch (Exception ex) 
                {
                    SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.DoSetSplittingSize(). Set splitting size error. SplittingSize = {0}", this.splittingSize);
                    result = ResultCode.LBAPI_UnknownError; 
                }
            }
            
            return result;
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
            // Null or empty both mean no password protection when saved.
            this.password = password;
            this.passwordEdited = true;
        }
        
        /// <summary>
        /// A helper function which performs internal logic associated with
        /// setting backup's password protection.
        /// </summary>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        private ResultCode DoSetPassword()
        {
            ErrorCode code = new ErrorCode ();

            ResultCode result;
            // Null and empty are treated alike: both turn protection off.
            if (this.password != null && this.password != string.Empty) 
            {
                try 
                {
                    creator.EnablePasswordProtection(true, this.password, ref code);
                    result = Converter.Convert(code);
                }
                catch (Exception ex) 
                {
                    SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.DoSetPassword(). Set password error.");
                    result = ResultCode.LBAPI_UnknownError;
                }            
            }
            else
            {
                try 
                {
                    // Protection is turned off with a null password.
                    creator.EnablePasswordProtection(false, null, ref code);
                    result = Converter.Convert(code);
                } 
                catch (Exception ex) 
                {
                    SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.DoSetPassword(). Set password error.");
                    result = ResultCode.LBAPI_UnknownError;                   
                }            
            }
            
            return result;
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
        public void SetFilter(bool excludeHiddenFilesAndFolders, bool excludeSystemFilesAndFolders, bool excludeFilesAndFoldersByCriteria, ArrayList criteria) 
        {
            // All four filter values are set together, so each of their flags is always set along
            // with the others.
            this.excludeFilesAndFoldersByCriteria = excludeFilesAndFoldersByCriteria;
            this.excludeFilesAndFoldersByCriteriaEdited = true;

            this.excludeHiddenFilesAndFolders = excludeHiddenFilesAndFolders;
            this.excludeHiddenFilesAndFoldersEdited = true;

            this.excludeSystemFilesAndFolders = excludeSystemFilesAndFolders;
            this.excludeSystemFilesAndFoldersEdited = true;

            this.criteria = criteria;
            this.criteriaEdited = true;
        }
        
        /// <summary>
        /// A helper function which performs internal logic associated with
        /// setting backup's filter.
        /// </summary>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        private ResultCode DoSetFilter()
        {
            ResultCode result;
            ErrorCode code = new ErrorCode();
            try 
            {
                // Hidden, system and custom-exclusion switches are sent in this order; the first
                // engine error stops the rest.
                creator.SetExcludeHidden(this.excludeHiddenFilesAndFolders, ref code);
                result = Converter.Convert(code);
                if (result != ResultCode.Success) 
                {
                    return result;
                }

                creator.SetExcludeSystem(this.excludeSystemFilesAndFolders, ref code);
                result = Converter.Convert(code);
                if (result != ResultCode.Success) 
                {
                    return result;
                }

                creator.EnableCustomExclusionFilter(this.excludeFilesAndFoldersByCriteria, ref code);
                result = Converter.Convert(code);
                if (result != ResultCode.Success) 
                {
                    return result;
                }

                // A null or empty criteria list sends no pattern list; the custom-exclusion switch
                // above is still applied.
                if (this.criteria != null && this.criteria.Count > 0) 
                {
                    // ToArray(typeof(string)) throws if any entry is not a string; that is caught
                    // below as the unknown error.
                    string[] array = this.criteria.ToArray(typeof(string)) as string[];
                    creator.SetCustomExclusionFilter(array, ref code);
                    result = Converter.Convert(code);
                }
            }
            catch (Exception ex) 
            {
                SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.DoSetFilter(). Set filter error.");
                result = ResultCode.LBAPI_UnknownError;
            }
 
            return result;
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
            // The arrays are stored as given; later changes to them by the caller are seen at save
            // time.
            this.filesToBackup = files;
            this.foldersToBackup = folders;
            this.itemsToBackupEdited = true;
        }

        /// <summary>
        /// A helper function which performs internal logic associated with
        /// setting a backup's items which must be included into the backup process.
        /// </summary>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.<br/>
        /// Value represetns status of the method.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        private ResultCode DoSetItemsToBackup() 
        {
            ArrayList includedFiles = new ArrayList();
            ArrayList includedFolders = new ArrayList();

            // Every path must exist as a file or folder; the first missing one aborts with nothing
            // sent to the tree builder.
            if (this.filesToBackup != null) 
            {
                for (int i = 0; i < this.filesToBackup.Length; ++i) 
                {
                    string item = this.filesToBackup[i];
                    // Either kind is accepted in each list, so a folder listed as a file passes
                    // this check.
                    if (!System.IO.File.Exists (item) && !System.IO.Directory.Exists (item)) 
                    {
                        return ResultCode.LBAPI_FileOrFolderNotExistOnDrive;
                    }                
                } 
                includedFiles.AddRange(this.filesToBackup);
            }

            if (this.foldersToBackup != null) 
            {
                for (int i = 0; i < this.foldersToBackup.Length; ++i) 
                {
                    string item = this.foldersToBackup[i];
                    if (!System.IO.File.Exists(item) && !System.IO.Directory.Exists (item)) 
                    {
                        return ResultCode.LBAPI_FileOrFolderNotExistOnDrive;
                    }                
                } 
                includedFolders.AddRange(this.foldersToBackup);
            }

            // Files and folders are passed together in one call; treeBuilder is null here if the
            // constructor failed.
            ResultCode result = treeBuilder.SetItemsToBackup (includedFolders, includedFiles, false);
            
            return result;
        }

        /// <summary>
        /// Saves current backup set.
        /// </summary>
        /// <remarks>
        /// Saves all changes made before.
        /// </remarks>
        /// <returns>
        /// <see cref="ClientApi.LocalBackup.ResultCode"/>.
        /// </returns>
        /// <strong>Possible exceptions:</strong>
        /// <exception cref="System.Exception">Indicates of any error occured.</exception>
        public ResultCode SaveBackupSet(out string backupSetFileName) 
        {
            // Settings are pushed to the engine in a fixed order and the first failure returns at
            // once; values already sent stay set on the engine.
            ResultCode result = ResultCode.Success;
            backupSetFileName = null;

            if (compressionLevelEdited) 
            {
                result = this.DoSetCompressionLevel();
                if (result != ResultCode.Success) 
                {
                    return result;
                }
            }

            if (threadPriorityEdited) 
            {
                result = this.DoSetBackupThreadPriority();
                if (result != ResultCode.Success) 
                {
                    return result;
                }
            }

            // The filter is applied only after SetFilter, which sets all four flags together.
            if (excludeHiddenFilesAndFoldersEdited && excludeSystemFilesAndFoldersEdited && excludeFilesAndFoldersByCriteriaEdited && criteriaEdited) 
            {
                result = this.DoSetFilter();
                if (result != ResultCode.Success) 
                {
                    return result;
                }                
            }

            if (passwordEdited) 
            {
                result = this.DoSetPassword();
                if (result != ResultCode.Success) 
                {
                    return result;
                }
            }      

            if (splittingSizeEdited) 
            {
                result = this.DoSetSplittingSize();
                if (result != ResultCode.Success) 
                {
                    return result;
                }
            }            

            // Items are sent last among the settings, after the path checks in DoSetItemsToBackup
            // pass.
            if (itemsToBackupEdited) 
            {
                result = this.DoSetItemsToBackup();
                if (result != ResultCode.Success) 
                {
                    return result;
                }
            }                          

            ErrorCode code = new ErrorCode();
            
            try 
            {
                // Type and file name are required; they are checked only after every other setting
                // has already been sent.
                if (!backupTypeEdited  || !backupFileNameEdited) 
                {
                    return ResultCode.LBAPI_UnknownError; 
                }

                BackupType type = Converter.Convert(this.backupType);
                // This call writes the set to backupFileName; only then is the output name
                // assigned.
                creator.CreateBackupSet(this.backupFileName, type, ref code);
                result = Converter.Convert(code);
                if (result != ResultCode.Success) 
                {
                    return result;
                }

                backupSetFileName = backupFileName;
            }
            catch (Exception ex) 
            {
                // Logs the file name and converted type of the failed create call.
                SysLog.LogError(TypeLog.ClientAPI, ex, "BackupSetCreator.SaveBackupSet(). CreateBackupSet.CreateBackupSet({0},{1}))", this.backupFileName, Converter.Convert (this.backupType));
                return ResultCode.LBAPI_UnknownError;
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
            // Returns the stored value, or the enum default if SetBackupType was never called.
            type = this.backupType;
            return ResultCode.Success;
        }

        /// <summary>
        /// Gets backup's items which must backed up.
        /// </summary>
        /// <param name="files">
        /// An output array of files which must be backed up.
        /// </param>
        /// <param name="folders">
        /// An output array of folders which must be backed up.
        /// </param>
        /// <returns>
        /// See <see cref="ResultCode"/>.<br/>
        /// Value represents status of the method.<br/>
        /// If any unexpected occured <see cref="ResultCode.LBAPI_UnknownError"/>
        /// is returned.
        /// </returns>
        public ResultCode GetItemsToBackup(out string[] files, out string[] folders)
        {
            // Returns the stored arrays themselves, or null if SetItemsToBackup was never called.
            files = this.filesToBackup;
            folders = this.foldersToBackup;
                        
            return ResultCode.Success;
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
        public ResultCode GetFilter(out bool excludeHiddenFilesAndFolders, out bool excludeSystemFilesAndFolders, out bool excludeFilesAndFoldersByCriteria , out ArrayList criteria) 
        {
            excludeFilesAndFoldersByCriteria = this.excludeFilesAndFoldersByCriteria;
            excludeHiddenFilesAndFolders = this.excludeHiddenFilesAndFolders;
            excludeSystemFilesAndFolders = this.excludeSystemFilesAndFolders;
            criteria = this.criteria;
                        
            return ResultCode.Success;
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
            // Same rule as DoSetPassword: a non-empty password means protection is on.
            isPasswordProtected = (this.password != null && this.password.Length > 0);
            return ResultCode.Success;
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
            level = this.compressionLevel;
            return ResultCode.Success;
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
            priority = this.threadPriority;
            return ResultCode.Success;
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
            // Returns 0 if never set, which means splitting is off.
            size = this.splittingSize;
            return ResultCode.Success;
        }
    }
}
