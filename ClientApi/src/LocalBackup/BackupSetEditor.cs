/*
 * Edits the settings of an existing local backup set file by staging changes in memory and writing
 * them in one pass. Each public setter stores a value and raises a matching edited flag.
 * SaveBackupSet opens a CreateBackupSetClass editor on the file, applies every flagged change
 * through its Do helper in a fixed order, saves, and clears the staged state. Each getter returns
 * the staged value if its flag is set; otherwise it opens a read-only BackupInfoClass on the same
 * file, reads the stored value and closes it again. Native error codes are mapped to ResultCode
 * through Converter at every step.
 */
using System;
using System.Collections;
using System.IO;
using ClientApi.LocalBackup.Converters;
using ClientApi.LocalBackup.HelperFunctionality;
using LanriVo;


namespace ClientApi.LocalBackup
{
    internal sealed class BackupSetEditor : IBackupSet
    {
        #region InnerFields
        /// <summary>
        /// Read-only view of the backup set. OpenBackupInfo creates a new one on every call, and
        /// CloseBackupInfo closes whichever instance it last created, so the two calls must be
        /// paired within a single getter.
        /// </summary>
        LocalBackupAPILib.BackupInfoClass info;
        /// <summary>
        /// Tree reader kept from the last GetItemsToBackup call that read from the file; it is
        /// rebuilt on every such call.
        /// </summary>
        BackupTreeBuilder treeBuilderInfo;
        #endregion

        #region UserInputFields
        /// <summary>
        /// Path of the backup set file being edited; both the read-only view and the save editor
        /// open this path.
        /// </summary>
        string backupFileName;
        /// <summary>
        /// Each edited flag marks its value as staged. Getters then return the staged value instead
        /// of reading the file, and SaveBackupSet applies only flagged values. ResetEditFlags
        /// clears the flags after a successful save.
        /// </summary>
        bool compressionLevelEdited;
        bool threadPriorityEdited;
        bool splittingSizeEdited;
        bool itemsToBackupEdited;
        bool excludeHiddenFilesAndFoldersEdited;
        bool excludeSystemFilesAndFoldersEdited;
        bool excludeFilesAndFoldersByCriteriaEdited;
        bool criteriaEdited;
        bool passwordEdited;

        /// <summary>
        /// Staged filter values. SetFilter always writes all four together, and SaveBackupSet
        /// applies the filter only when all four edited flags are set.
        /// </summary>
        bool excludeHiddenFilesAndFolders;
        bool excludeSystemFilesAndFolders;
        bool excludeFilesAndFoldersByCriteria;
        ArrayList criteria;

        LocalBackupAPILib.BackupType backupType;
        LocalBackupAPILib.CompressionLevel compressionLevel;
        LocalBackupAPILib.ThreadPriority threadPriority;

        /// <summary>
        /// Staged splitting size in bytes as given by the caller; zero means splitting is turned
        /// off when saved.
        /// </summary>
        ulong splittingSize;

        /// <summary>
        /// Staged password state. SetPassword only ever sets isPasswordEnabled to true, so no
        /// staged edit can switch protection off.
        /// </summary>
        bool isPasswordEnabled;
        string password;

        /// <summary>
        /// Staged file and folder paths, kept as the caller's array references and returned as-is
        /// by GetItemsToBackup while the edit is pending.
        /// </summary>
        string[] filesToBackup;
        string[] foldersToBackup;
        #endregion

        #region .ctor
        /// <summary>
        /// The instance is built whatever the check finds. The caller must inspect result, which is
        /// the code from the existence check on fileName, before using the editor.
        /// </summary>
        public BackupSetEditor(string fileName, out ResultCode result)
        {
            this.backupFileName = fileName;

            result = Validator.IsFileExistsOnDrive(this.backupFileName);
        }
        #endregion

        #region Support methods
        /// <summary>
        /// Replaces info with a fresh BackupInfoClass and opens the backup file with it. A mapped
        /// native error is returned as-is, and an exception is logged and turned into
        /// LBAPI_UnknownError. Getters call this outside their try blocks, so CloseBackupInfo is
        /// not reached when opening fails.
        /// </summary>
        ResultCode OpenBackupInfo()
        {
            this.info = new LocalBackupAPILib.BackupInfoClass();
            LocalBackupAPILib.ErrorCode error;

            try
            {
                this.info.Open(this.backupFileName, out error);
                var result = Converter.Convert(error);

                if (result != ResultCode.Success)
                    return result;

            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.OpenBackupInfo(). Can't open backup set file {0}", this.backupFileName);
                return ResultCode.LBAPI_UnknownError;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// Closes the current info instance. An exception is logged and becomes LBAPI_UnknownError;
        /// otherwise the mapped close error is returned. Getters call it from finally and ignore
        /// its result.
        /// </summary>
        ResultCode CloseBackupInfo()
        {
            LocalBackupAPILib.ErrorCode error;

            try
            {
                this.info.Close(out error);
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.CloseBackupInfo(). Can't close backup set file {0}", this.backupFileName);
                return ResultCode.LBAPI_UnknownError; ;
            }

            return Converter.Convert(error);
        }
        #endregion

        #region Set methods

        /// <summary>
        /// Changing the type or file name of an existing set is not supported here; both setters
        /// throw NotSupportedException.
        /// </summary>
        public void SetBackupType(BOs.LocalBackupType type)
        {
            throw new NotSupportedException();
        }

        public void SetBackupFileName(string fullPath)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Stages the level after converting it to the native enum; nothing reaches the file until
        /// SaveBackupSet.
        /// </summary>
        public void SetCompressionLevel(BOs.LocalCompressionLevel level)
        {
            this.compressionLevel = Converter.Convert(level);
            this.compressionLevelEdited     = true;
        }

        /// <summary>
        /// Writes the staged level through the editor only when it was edited and returns Success
        /// otherwise. SaveBackupSet checks the same flag before calling, so the inner check only
        /// matters for other callers.
        /// </summary>
        ResultCode DoSetCompressionLevel(LocalBackupAPILib.CreateBackupSetClass editor)
        {
            ResultCode result = ResultCode.Success;
            LocalBackupAPILib.ErrorCode error;

            if (this.compressionLevelEdited)
            {
                editor.SetCompressionLevel(this.compressionLevel, out error);
                result = Converter.Convert(error);
            }

            return result;
        }

        public void SetBackupThreadPriority(BOs.LocalThreadPriority priority)
        {
            this.threadPriority = Converter.Convert(priority);
            this.threadPriorityEdited = true;
        }

        /// <summary>
        /// Same pattern as DoSetCompressionLevel: applies the staged thread priority only when
        /// flagged and returns the mapped native error.
        /// </summary>
        ResultCode DoSetBackupThreadPriority(LocalBackupAPILib.CreateBackupSetClass editor)
        {
            ResultCode result = ResultCode.Success;
            LocalBackupAPILib.ErrorCode error;

            if (this.threadPriorityEdited)
            {
                editor.SetThreadPriority(this.threadPriority, out error);
                result = Converter.Convert(error);
            }

            return result;
        }

        public void SetSplittingSize(ulong size)
        {
            this.splittingSize = size;
            this.splittingSizeEdited = true;
        }

        /// <summary>
        /// Zero and non-zero sizes take different paths. A size above zero first enables splitting
        /// and then sets the size, so a failed enable stops before the size is written. For
        /// example, size 0 only calls EnableSplitting(false), while size 104857600 calls
        /// EnableSplitting(true) and then writes 104857600.
        /// </summary>
        ResultCode DoSetSplittingSize(LocalBackupAPILib.CreateBackupSetClass editor)
        {
            LocalBackupAPILib.ErrorCode error;
            var result = ResultCode.Success;

            if (this.splittingSizeEdited)
            {
                if (this.splittingSize > 0)
                {
                    editor.EnableSplitting(true, out error);

                    result = Converter.Convert(error);
                    if (result != ResultCode.Success)
                        return result;

                    editor.SetSlpittingSize(this.splittingSize, out error);
                    result = Converter.Convert(error);
                }
                else
                {
                    editor.EnableSplitting(false, out error);

                    result = Converter.Convert(error);
                    if (result != ResultCode.Success)
                        return result;
                }
            }

            return result;
        }

        /// <summary>
        /// A null or empty password is ignored, with no flag raised and no state changed, so this
        /// call can only stage turning protection on.
        /// </summary>
        public void SetPassword(string password)
        {
            if (password != null && password != String.Empty)
            {
                this.isPasswordEnabled = true;
                this.password = password;
                this.passwordEdited = true;
            }
        }

        /// <summary>
        /// Does not touch the editor. It always returns LBAPI_CannotChangePasswordProtectionMode,
        /// so SaveBackupSet stops at this step whenever a password was staged, and the later steps
        /// and the save itself do not run.
        /// </summary>
        ResultCode DoSetPassword(LocalBackupAPILib.CreateBackupSetClass editor)
        {
            return ResultCode.LBAPI_CannotChangePasswordProtectionMode;
        }

        /// <summary>
        /// Stages all four filter parts at once and flags each. The criteria list is stored by
        /// reference, so later changes the caller makes to the list show up in the save.
        /// </summary>
        public void SetFilter(bool excludeHiddenFilesAndFolders, bool excludeSystemFilesAndFolders, bool excludeFilesAndFoldersByCriteria, ArrayList criteria)
        {
            this.excludeHiddenFilesAndFolders = excludeHiddenFilesAndFolders;
            this.excludeHiddenFilesAndFoldersEdited = true;

            this.excludeSystemFilesAndFolders = excludeSystemFilesAndFolders;
            this.excludeSystemFilesAndFoldersEdited = true;

            this.excludeFilesAndFoldersByCriteria = excludeFilesAndFoldersByCriteria;
            this.excludeFilesAndFoldersByCriteriaEdited = true;

            this.criteria = criteria;
            this.criteriaEdited = true;
        }

        /// <summary>
        /// Applies the filter in order: hidden, system, the custom filter switch, then the custom
        /// list. It stops at the first failing call. When criteria is null or empty, the list call
        /// is skipped, so the stored list is left as it was and the result is the one from
        /// EnableCustomExclusionFilter.
        /// </summary>
        ResultCode DoSetFilter(LocalBackupAPILib.CreateBackupSetClass editor)
        {
            ResultCode result;
            LocalBackupAPILib.ErrorCode error;

            editor.SetExcludeHidden(this.excludeHiddenFilesAndFolders, out error);
            result = Converter.Convert(error);
            if (result != ResultCode.Success)
                return result;

            editor.SetExcludeSystem(this.excludeSystemFilesAndFolders, out error);
            result = Converter.Convert(error);
            if (result != ResultCode.Success)
                return result;

            editor.EnableCustomExclusionFilter(this.excludeFilesAndFoldersByCriteria, out error);
            result = Converter.Convert(error);
            if (result != ResultCode.Success)
                return result;

            if (this.criteria != null && this.criteria.Count > 0)
            {
                // ArrayList.ToArray(typeof(string)) throws InvalidCastException if any element is
                // not a string; SaveBackupSet catches that as LBAPI_UnknownError.
                editor.SetCustomExclusionFilter(this.criteria.ToArray(typeof(string)) as string[], out error);

                result = Converter.Convert(error);
            }

            return result;
        }

        /// <summary>
        /// Stages both arrays and the flag even when either array is null. A null array contributes
        /// no items when the edit is applied.
        /// </summary>
        public void SetItemsToBackup(string[] files, string[] folders)
        {
            this.filesToBackup = files;
            this.foldersToBackup = folders;
            this.itemsToBackupEdited = true;
        }

        /// <summary>
        /// Every staged path, whether listed as a file or a folder, must exist on disk as either a
        /// file or a directory. All paths are checked before the editor's tree is touched, so a
        /// missing path returns LBAPI_FileOrFolderNotExistOnDrive without partial changes.
        /// </summary>
        ResultCode DoSetItemsToBackup(LocalBackupAPILib.CreateBackupSetClass editor)
        {
            ResultCode result = ResultCode.Success;
            LocalBackupAPILib.ErrorCode error;
            ArrayList files = new ArrayList();
            ArrayList folders = new ArrayList();

            if (this.itemsToBackupEdited)
            {
                if (this.filesToBackup != null)
                {
                    for (int i = 0; i < this.filesToBackup.Length; i++)
                    {
                        string item = this.filesToBackup[i];

                        if ((File.Exists(item) == false && Directory.Exists(item) == false))
                            return ResultCode.LBAPI_FileOrFolderNotExistOnDrive;
                    }

                    files.AddRange(this.filesToBackup);
                }

                if (this.foldersToBackup != null)
                {
                    for (int i = 0; i < this.foldersToBackup.Length; i++)
                    {
                        string item = this.foldersToBackup[i];

                        if ((File.Exists(item) == false && Directory.Exists(item) == false))
                            return ResultCode.LBAPI_FileOrFolderNotExistOnDrive;
                    }

                    folders.AddRange(this.foldersToBackup);
                }

                // The item set is rebuilt from the editor's root node. BackupTreeBuilder receives
                // folders first and files second, the reverse of this method's parameters.
                LocalBackupAPILib.FileSetNode root;
                editor.GetRootFileSetNode(out root, out error);
                result = Converter.Convert(error);
                if (result != ResultCode.Success)
                    return result;

                var builder = new BackupTreeBuilder(root);

                result = builder.SetItemsToBackup(folders, files, false);
            }

            return result;
        }

        /// <summary>
        /// On success backupSetFileName receives the name reported by the native save; it stays
        /// null on any failure. The steps run in a fixed order (open, compression, priority,
        /// filter, password, splitting, items, save), and the first failing step returns at once.
        /// </summary>
        public ResultCode SaveBackupSet(out string backupSetFileName)
        {
            backupSetFileName = null;
            LocalBackupAPILib.ErrorCode error;

            LocalBackupAPILib.CreateBackupSetClass editor;

            editor = new LocalBackupAPILib.CreateBackupSetClass();

            try
            {
                // Opens the same file as the staged edits. A failure here returns before any
                // setting is applied.
                editor.Open(backupFileName, out error);

                var result = Converter.Convert(error);
                if (result != ResultCode.Success)
                    return result;

                if (this.compressionLevelEdited)
                {
                    result = DoSetCompressionLevel(editor);
                }
                // Each result check sits outside its if block. When a step is skipped, result
                // still holds Success from the previous step, so the check passes through.
                if (result != ResultCode.Success)
                    return result;

                if (this.threadPriorityEdited)
                {
                    result = DoSetBackupThreadPriority(editor);
                }

                if (result != ResultCode.Success)
                    return result;

                // SetFilter is the only method that raises these four flags, and it raises them
                // together, so this condition is true exactly when SetFilter was called since the
                // last reset.
                if (this.excludeHiddenFilesAndFoldersEdited &&
                    this.excludeSystemFilesAndFoldersEdited &&
                    this.excludeFilesAndFoldersByCriteriaEdited &&
                    this.criteriaEdited)
                {
                    result = DoSetFilter(editor);
                }

                if (result != ResultCode.Success)
                    return result;

                if (this.passwordEdited)
                {
                    result = DoSetPassword(editor);
                }

                if (result != ResultCode.Success)
                    return result;

                if (this.splittingSizeEdited)
                {
                    result = DoSetSplittingSize(editor);
                }

                if (result != ResultCode.Success)
                    return result;

                if (this.itemsToBackupEdited)
                {
                    result = DoSetItemsToBackup(editor);
                }

                if (result != ResultCode.Success)
                    return result;

                // The set is always saved with BackupType.DIFFERENTIAL; the staged backupType
                // field is not used here.
                editor.SaveBackupSet(LocalBackupAPILib.BackupType.DIFFERENTIAL, out backupSetFileName, out error);
                result = Converter.Convert(error);
                if (result != ResultCode.Success)
                    return result;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.SaveBackupSet(). Can't save backup set file {0}", this.backupFileName); 
                return ResultCode.LBAPI_UnknownError;
            }

            // Reached only after every step has succeeded. Early returns skip the reset, so the
            // staged edits survive a failed save and a later SaveBackupSet tries them again.
            ResetEditFlags();

            // error still holds the save call's code, which was checked as Success just above, so
            // this returns Success.
            return Converter.Convert(error);
        }

        /// <summary>
        /// Clears all edited flags and the filter, level, priority, type and splitting values. The
        /// staged file and folder arrays and the password fields keep their values, but with their
        /// flags cleared the getters read the file again.
        /// </summary>
        void ResetEditFlags()
        {
            this.compressionLevelEdited = false;
            this.threadPriorityEdited = false;
            this.splittingSizeEdited = false;
            this.itemsToBackupEdited = false;
            this.excludeHiddenFilesAndFoldersEdited = false;
            this.excludeSystemFilesAndFoldersEdited = false;
            this.excludeFilesAndFoldersByCriteriaEdited = false;
            this.criteriaEdited = false;
            this.passwordEdited = false;

            this.excludeHiddenFilesAndFolders = false;
            this.excludeSystemFilesAndFolders = false;
            this.excludeFilesAndFoldersByCriteria = false;
            this.criteria = null;

            this.backupType = 0;
            this.compressionLevel = 0;
            this.threadPriority = 0;

            this.splittingSize = 0;
        }
        #endregion

        #region Get methods
        /// <summary>
        /// Always reads from the file, as there is no staged type. type defaults to BackupFull and
        /// changes only when the native state is read successfully.
        /// </summary>
        public ResultCode GetBackupType(out BOs.LocalBackupType type)
        {
            var result = ResultCode.Success;
            type = BOs.LocalBackupType.BackupFull;

            result = OpenBackupInfo();
            if (result != ResultCode.Success)
                return result;

            try
            {
                LocalBackupAPILib.BackupState type1;
                LocalBackupAPILib.ErrorCode error;

                info.GetState(out type1, out error);
                result = Converter.Convert(error);
                if (result != ResultCode.Success)
                    return result;

                // After the early return above, result is always Success here, so the native state
                // is converted on this path.
                if (result == ResultCode.Success)
                {
                    type = Converter.Convert(type1);
                }
                else
                {
                    type = BOs.LocalBackupType.BackupFull;
                }
            }
            catch(Exception ex)
            {
                SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.GetBackupType(). Can't get backup type");
                result = ResultCode.LBAPI_UnknownError;
            }
            finally
            {
                CloseBackupInfo();
            }

            return result;
        }

        /// <summary>
        /// A pending item edit is returned directly without opening the file. Otherwise the item
        /// lists are read from the saved file tree through treeBuilderInfo.
        /// </summary>
        public ResultCode GetItemsToBackup(out string[] filesToBackup, out string[] foldersToBackup)
        {
            ArrayList folders = null;
            ArrayList files = null;
            filesToBackup = null;
            foldersToBackup = null;

            ResultCode result;
            LocalBackupAPILib.ErrorCode error;
            LocalBackupAPILib.FileSetNode root;

            if (this.itemsToBackupEdited)
            {
                filesToBackup = this.filesToBackup;
                foldersToBackup = this.foldersToBackup;
                result = ResultCode.Success;
            }
            else
            {
                result = OpenBackupInfo();
                if (result != ResultCode.Success)
                    return result;

                try
                {
                    info.GetRootFileSetNode(out root, out error);
                    // The mapped error from GetRootFileSetNode is overwritten by the tree
                    // builder's result on the next line. Only the builder's result, or an
                    // exception, decides the outcome.
                    result = Converter.Convert(error);

                    treeBuilderInfo = new BackupTreeBuilder(root);
                    result = treeBuilderInfo.GetItemsToBackup(out folders, out files);
                }
                catch (Exception ex)
                {
                    SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.GetItemsToBackup(). Error getting root fileset node or backed up items getting");
                    result = ResultCode.LBAPI_UnknownError;
                }
                finally
                {
                    CloseBackupInfo();
                }

                if (result != ResultCode.Success)
                    return result;

                // Reached only when result is Success; the two ArrayLists from the builder are
                // copied into new string arrays.
                filesToBackup = files.ToArray(typeof(string)) as string[];
                foldersToBackup = folders.ToArray(typeof(string)) as string[];
            }

            return result;
        }

        /// <summary>
        /// Combines staged and stored values part by part. A part flagged as edited comes from
        /// memory and each other part is read from the file. The file is opened even when every
        /// part is staged, so a failing open returns that error and leaves all outputs at their
        /// defaults.
        /// </summary>
        public ResultCode GetFilter(out bool excludeHiddenFilesAndFolders, out bool excludeSystemFilesAndFolders,
            out bool excludeFilesAndFoldersByCriteria, out ArrayList criteria)
        {
            criteria = null;
            excludeHiddenFilesAndFolders = false;
            excludeSystemFilesAndFolders = false;
            excludeFilesAndFoldersByCriteria = false;

            Array criteriaArray;
            bool isError = false;

            LocalBackupAPILib.ErrorCode error;
            ResultCode result = ResultCode.Success;

            result = OpenBackupInfo();
            if (result != ResultCode.Success)
                return result;

            try
            {
                if (this.criteriaEdited)
                {
                    criteria = this.criteria;
                }
                else
                {
                    // When this read fails, isError is set, so the code from this call is the one
                    // finally returned, while the later reads still run.
                    info.GetCustomExclusionFilter(out criteriaArray, out error);
                    result = Converter.Convert(error);
                    if (result != ResultCode.Success)
                        isError = true;

                    // The criteria list is built from the native array even when the read above
                    // reported an error.
                    criteria = new ArrayList(criteriaArray);
                }

                if (this.excludeFilesAndFoldersByCriteriaEdited)
                {
                    excludeFilesAndFoldersByCriteria = this.excludeFilesAndFoldersByCriteria;
                }
                else
                {
                    // Each read below stores its code into result only while no earlier
                    // error was seen, so the first failing code is not overwritten by later calls.
                    info.IsCustomExclusionFilterEnabled(out excludeFilesAndFoldersByCriteria, out error);
                    if (isError == false && (result = Converter.Convert(error)) != ResultCode.Success)
                        isError = true;
                }

                if (this.excludeHiddenFilesAndFoldersEdited)
                {
                    excludeHiddenFilesAndFolders = this.excludeHiddenFilesAndFolders;
                }
                else
                {
                    info.IsExcludeHidden(out excludeHiddenFilesAndFolders, out error);
                    if (isError == false && (result = Converter.Convert(error)) != ResultCode.Success)
                        isError = true;
                }

                if (this.excludeSystemFilesAndFoldersEdited)
                {
                    excludeSystemFilesAndFolders = this.excludeSystemFilesAndFolders;
                }
                else
                {
                    info.IsExcludeSystem(out excludeSystemFilesAndFolders, out error);
                    if (isError == false && (result = Converter.Convert(error)) != ResultCode.Success)
                        isError = true;
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.GetFilter(). Error getting filter");
                result = ResultCode.LBAPI_UnknownError;
            }
            finally
            {
                CloseBackupInfo();
            }

            return result;
        }

        /// <summary>
        /// A staged password answers from memory, which can only report true because SetPassword
        /// ignores empty values. Otherwise the protection state is read from the file.
        /// </summary>
        public ResultCode IsPasswordProtection(out bool isPasswordProtected)
        {
            isPasswordProtected = false;
            ResultCode result;
            LocalBackupAPILib.ErrorCode error;

            if (passwordEdited)
            {
                isPasswordProtected = this.isPasswordEnabled;
                result = ResultCode.Success;
            }
            else
            {
                result = OpenBackupInfo();
                if (result != ResultCode.Success)
                    return result;

                try
                {
                    info.IsPasswordProtected(out isPasswordProtected, out error);

                    result = Converter.Convert(error);
                }
                catch (Exception ex)
                {
                    // An exception is logged only; result keeps its last assigned value and
                    // isPasswordProtected keeps whatever value it held when the exception was
                    // thrown.
                    SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.IsPasswordProtection(). Exception raised in BackupSetInfo.IsPasswordProtected method.");
                }
                finally
                {
                    CloseBackupInfo();
                }
            }

            return result;

        }

        /// <summary>
        /// level defaults to CompressionNone and stays so if the read fails. This method has no
        /// catch block, so an exception from the native read propagates to the caller after the
        /// finally block closes the file.
        /// </summary>
        public ResultCode GetCompressionLevel(out BOs.LocalCompressionLevel level)
        {
            ResultCode result = ResultCode.Success;
            level = BOs.LocalCompressionLevel.CompressionNone;
            LocalBackupAPILib.CompressionLevel level1 = 0;
            LocalBackupAPILib.ErrorCode error;

            if (this.compressionLevelEdited)
            {
                level = Converter.Convert(this.compressionLevel);
            }
            else
            {
                result = OpenBackupInfo();
                if (result != ResultCode.Success)
                    return result;

                try
                {
                    info.GetCompressionLevel(out level1, out error);

                    result = Converter.Convert(error);
                    if (result != ResultCode.Success)
                        return result;

                    level = Converter.Convert(level1);
                }
                finally
                {
                    CloseBackupInfo();
                }
            }

            return result;
        }

        /// <summary>
        /// Only a staged priority can be returned. With no pending edit this throws
        /// NotSupportedException instead of reading the file.
        /// </summary>
        public ResultCode GetBackupThreadPriority(out BOs.LocalThreadPriority priority)
        {
            ResultCode result = ResultCode.Success;

            if (this.threadPriorityEdited)
            {
                priority = Converter.Convert(this.threadPriority);
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Zero means splitting is off, matching how DoSetSplittingSize treats zero. When reading
        /// from the file, the size is fetched only if splitting is enabled; otherwise size stays 0.
        /// For example, a set with splitting disabled reports 0 and Success.
        /// </summary>
        public ResultCode GetSplittingSize(out ulong size)
        {
            var result = ResultCode.Success;
            size = 0;
            bool isOn;
            LocalBackupAPILib.ErrorCode error;

            if (this.splittingSizeEdited)
            {
                size = this.splittingSize;
                result = ResultCode.Success;
            }
            else
            {
                result = OpenBackupInfo();
                if (result != ResultCode.Success)
                    return result;

                try
                {
                    info.IsSplittingEnabled(out isOn, out error);
                    result = Converter.Convert(error);
                    if (result != ResultCode.Success)
                        return result;

                    if (isOn)
                    {
                        info.GetSplittingSize(out size, out error);

                        result = Converter.Convert(error);
                    }
                }
                catch (Exception ex)
                {
                    SysLog.LogError(TypeLog.LocalBackup, ex, "BackupSetEditor.GetSplittingSize(). Can't get splitting size");
                    result = ResultCode.LBAPI_UnknownError;
                }
                finally
                {
                    CloseBackupInfo();
                }
            }

            return result;
        }
        #endregion
    }
}
