/*
 * Translates values in both directions between the backup business-object enums and the
 * LocalBackupAPILib enums, and maps the library's error codes onto ResultCode. The compiler picks
 * each Convert overload from its argument type, so a call site converts just by passing the value.
 * Most enum mappings are plain one-to-one switches. BackupState is the exception: it collapses six
 * states into two backup types. ErrorCode is also different, because it folds several codes into
 * one result and returns LBAPI_UnknownError for unknown values where every other overload throws
 * NotImplementedException.
 */
using System;
using LocalBackupAPILib;

namespace ClientApi.LocalBackup.Converters
{
    /// <summary>
    /// Holds only static overloads. Being sealed with a private constructor, it cannot be derived
    /// from or instantiated from outside the class.
    /// </summary>
    internal sealed class Converter
    {
        private Converter(){} 

        /// <summary>
        /// Converts <see cref="LocalBackup.BOs.LocalCompressionLevel"/> value to <see cref="LocalBackupAPILib.CompressionLevel"/>.
        /// </summary>        
        public static CompressionLevel Convert(BOs.LocalCompressionLevel source)
        {
            // Each of the four business levels has exactly one library level, and
            // Convert(LocalBackupAPILib.CompressionLevel) maps each one back. A round trip
            // therefore returns the starting value: for example, CompressionHigh becomes
            // CompressionLevelHigh and then CompressionHigh again.
            switch (source)
            {
                case BOs.LocalCompressionLevel.CompressionHigh:
                    return CompressionLevel.CompressionLevelHigh;
                case BOs.LocalCompressionLevel.CompressionLow:
                    return CompressionLevel.CompressionLevelLow;
                case BOs.LocalCompressionLevel.CompressionNone:
                    return CompressionLevel.CompressionLevelNoCompression;
                case BOs.LocalCompressionLevel.CompressionNormal:
                    return CompressionLevel.CompressionLevelNormal;
                default:
                    // Reached only by a value outside the four named members, such as an integer
                    // cast to the enum. For (LocalCompressionLevel)99 the resource text is
                    // formatted with the value 99 and the type name LocalCompressionLevel, and the
                    // caller gets NotImplementedException rather than a guessed level.
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    throw new NotImplementedException(message);
            }
        }

        /// <summary>
        /// Converts <see cref="LocalBackup.BOs.LocalThreadPriority"/> to <see cref="LocalBackupAPILib.ThreadPriority"/> value.
        /// </summary>        
        public static LocalBackupAPILib.ThreadPriority Convert(BOs.LocalThreadPriority source)
        {
            // Mirrors Convert(LocalBackupAPILib.ThreadPriority) case for case, so High, Idle, Low
            // and Normal all survive a round trip unchanged.
            switch (source)
            {
                case BOs.LocalThreadPriority.ThreadPriorityHigh:
                    return LocalBackupAPILib.ThreadPriority.ThreadPriority_High;
                case BOs.LocalThreadPriority.ThreadPriorityIdle:
                    return LocalBackupAPILib.ThreadPriority.ThreadPriority_Idle;
                case BOs.LocalThreadPriority.ThreadPriorityLow:
                    return LocalBackupAPILib.ThreadPriority.ThreadPriority_Low;
                case BOs.LocalThreadPriority.ThreadPriorityNormal:
                    return LocalBackupAPILib.ThreadPriority.ThreadPriority_Normal;
                default:
                    // Follows the same failure path as the compression overload: any value other
                    // than the four listed priorities throws instead of falling back to a default
                    // priority.
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    throw new NotImplementedException(message);
            }
        }

        /// <summary>
        /// Converts <see cref="LocalBackup.BOs.LocalBackupType"/> value to <see cref="LocalBackupAPILib.BackupType"/>.
        /// </summary>        
        public static BackupType Convert(BOs.LocalBackupType source)
        {
            // Only full and incremental exist on this side. The reverse overload from BackupType
            // restores the same value, and a BackupState can also produce it.
            switch (source)
            {
                case BOs.LocalBackupType.BackupFull:
                    return LocalBackupAPILib.BackupType.BackupTypeFull;
                case BOs.LocalBackupType.BackupIncremental:
                    return LocalBackupAPILib.BackupType.BackupTypeIncremental;
                default:
                    // Any value outside full and incremental throws. A new backup type therefore
                    // needs a case here and in both overloads that return LocalBackupType.
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    throw new NotImplementedException(message);
            }
        }

        /// <summary>
        /// Converts <see cref="LocalBackup.BOs.LocalOverwriteMode"/> value to <see cref="LocalBackupAPILib.OverwriteMode"/>.
        /// </summary>        
        public static OverwriteMode Convert(BOs.LocalOverwriteMode source)
        {
            // Maps the four overwrite modes one to one. Within this class the conversion runs only
            // in this direction.
            switch (source)
            {
                case BOs.LocalOverwriteMode.OverwriteAll:
                    return OverwriteMode.OverwriteModeAll;
                case BOs.LocalOverwriteMode.OverwriteNone:
                    return OverwriteMode.OverwriteModeNone;
                case BOs.LocalOverwriteMode.OverwriteOlder:
                    return OverwriteMode.OverwriteModeOlder;
                case BOs.LocalOverwriteMode.OverwritePrompt:
                    return OverwriteMode.OverwriteModePrompt;
                default:
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    // Throws for any value outside the four modes, the same way as the other
                    // business-enum overloads.
                    throw new NotImplementedException(message);
            }
        }


        /// <summary>
        /// Converts <see cref="LocalBackupAPILib.ErrorCode"/> code to <see cref="ClientApi.LocalBackup.ResultCode"/> enum.
        /// </summary>        
        public static ResultCode Convert(LocalBackupAPILib.ErrorCode code)
        {            
            // Unlike the other overloads, this one never throws: unmatched codes fall to
            // LBAPI_UnknownError. Several distinct library codes also share one ResultCode, so the
            // original ErrorCode cannot be recovered from the result.
            switch (code)
            {
                case ErrorCode.ERROR_BACKUP_SET_IS_NOT_COMMITTED:
                    return ResultCode.LBAPI_BackupSetIsNotCommitted;
                // A library report that the find step was skipped reaches callers as the set not
                // being opened.
                case ErrorCode.ERROR_FIND_BACKUP_SET_HAS_NOT_BEEN_CALLED:
                    return ResultCode.LBAPI_BackupSetIsNotOpened;
                case ErrorCode.ERROR_BACKUP_SET_IS_NOT_PASSWORD_PROTECTED:
                    return ResultCode.LBAPI_BackupSetIsNotPasswordProtected;
                case ErrorCode.ERROR_CANNOT_OPEN_BACKUP_SET_OR_PART:
                    return ResultCode.LBAPI_BackupSetOrPartNotFound;
                case ErrorCode.ERROR_BACKUP_SET_IS_NOT_OPENED_FOR_EDITING:
                    return ResultCode.LBAPI_BackupWasNotOpenedForEditing;
                case ErrorCode.ERROR_CANNOT_BUILD_FILE_SET:
                    return ResultCode.LBAPI_CannotBuildFileSet;
                case ErrorCode.ERROR_CANNOT_CHANGE_PASSWORD_PROTECTION_MODE:
                    return ResultCode.LBAPI_CannotChangePasswordProtectionMode;
                case ErrorCode.ERROR_CANNOT_CLOSE_THE_SET:
                    return ResultCode.LBAPI_CannotCloseBackupSet;
                case ErrorCode.ERROR_CANNOT_COMMIT_BACKUP_SET_CHANGES:
                    return ResultCode.LBAPI_CannotCommitBackupSet;
                case ErrorCode.ERROR_CANNOT_CREATE_A_BACKUP_SET:
                    return ResultCode.LBAPI_CannotCreateBackupSet;
                case ErrorCode.ERROR_EDITING_INCREMENTAL_BACKUP_SET:
                    return ResultCode.LBAPI_CannotEditIncrementalBackup;
                case ErrorCode.ERROR_CANNOT_ENABLE_PROTECTION:
                    return ResultCode.LBAPI_CannotEnablePasswordProtection;
                case ErrorCode.ERROR_CANNOT_GET_EXCLUDE_FILTERS_VALUE:
                    return ResultCode.LBAPI_CannotObtainExclusionFilter;
                // Drive mapping, value setting, network open and read failures, and finding no
                // objects all collapse into LBAPI_BackupFilesAndFoldersProcessingError. A caller
                // therefore sees only that processing of files and folders failed, not which of
                // these happened.
                case ErrorCode.ERROR_CANNOT_MAP_DRIVE:
                    return ResultCode.LBAPI_BackupFilesAndFoldersProcessingError;
                // A found device that cannot be opened is reported the same way as any failure to
                // open the backup set.
                case ErrorCode.ERROR_CANNOT_OPEN_FOUND_DEVICE:
                    return ResultCode.LBAPI_CannotOpenBackupSet;
                case ErrorCode.ERROR_CANNOT_READ_BACKUP_SET:
                    return ResultCode.LBAPI_CannotReadBackupSet;
                case ErrorCode.ERROR_CANNOT_SET_COMPRESSION_LEVEL:
                    return ResultCode.LBAPI_CannotSetCompressionLevel;
                case ErrorCode.ERROR_CANNOT_SET_EXCLUDE_FILTERS_VALUE:
                    return ResultCode.LBAPI_CannotSetExclusionFilter;
                case ErrorCode.ERROR_CANNOT_SET_VALUE:
                    return ResultCode.LBAPI_BackupFilesAndFoldersProcessingError;
                case ErrorCode.ERROR_FILE_IS_DIRECTORY:
                    return ResultCode.LBAPI_FileIsDirectory;
                case ErrorCode.ERROR_FILE_IS_NOT_BACKUP_SET:
                    return ResultCode.LBAPI_FileIsNotBackupSet;
                case ErrorCode.ERROR_FILE_NOT_EXIST_OR_ACCESS_DENIED:
                    return ResultCode.LBAPI_FileOrFolderNotExistOnDrive;
                case ErrorCode.ERROR_FILESET_IS_EMPTY:
                    return ResultCode.LBAPI_FileSetIsEmpty;
                // The library's general error and every code without a case end up as
                // LBAPI_UnknownError, so that value alone does not tell them apart.
                case ErrorCode.ERROR_GENERAL_ERROR:
                    return ResultCode.LBAPI_UnknownError;
                case ErrorCode.ERROR_INCORRECT_NAME:
                    return ResultCode.LBAPI_InvalidFileOrFolderName;
                case ErrorCode.ERROR_INCORRECT_PASSWORD:
                    return ResultCode.LBAPI_IncorrectPassword;
                // An initialization failure is reported as a failure to create the COM object.
                case ErrorCode.ERROR_INIT_FAILED:
                    return ResultCode.LBAPI_CannotCreateCOMObject;
                case ErrorCode.ERROR_INVALID_PARAMETER_VALUE:
                    return ResultCode.LBAPI_InvalidParameter;
                case ErrorCode.ERROR_MAX_NUMBER_OF_BACKUP_SETS_IS_REACHED:
                    return ResultCode.LBAPI_MaximumNumberOfBackupSetIsReached;
                case ErrorCode.ERROR_NETWORK_FILE_OPEN:
                    return ResultCode.LBAPI_BackupFilesAndFoldersProcessingError;
                case ErrorCode.ERROR_NETWORK_FILE_READ:
                    return ResultCode.LBAPI_BackupFilesAndFoldersProcessingError;
                case ErrorCode.ERROR_NOT_ENOUGH_MEMORY:
                    return ResultCode.LBAPI_NotEnoughMemory;
                case ErrorCode.ERROR_NO_OBJECTS_WERE_FOUND:
                    return ResultCode.LBAPI_BackupFilesAndFoldersProcessingError;
                case ErrorCode.ERROR_OPERATION_IS_ABORTED_BY_USER:
                    return ResultCode.LBAPI_OperationIsAbortedByUser;
                case ErrorCode.ERROR_PASSWORD_CANNOT_BE_EMPTY:
                    return ResultCode.LBAPI_ProtectionPasswordIsEmpty;
                // NO_ERROR is the only code that yields Success; every other code, including any
                // value not listed here, maps to some error.
                case ErrorCode.NO_ERROR:
                    return ResultCode.Success;
                case ErrorCode.ERROR_TRAILING_DIGITS_ARE_NOT_ALLOWED:
                    return ResultCode.LBAPI_TrailingDigitsAreNotAllowed;
                // ERROR_UNAVAILABLE and ERRORS_NUMBER sit beside default and take the same
                // LBAPI_UnknownError result, as does any integer not named in ErrorCode.
                case ErrorCode.ERROR_UNAVAILABLE:
                case ErrorCode.ERRORS_NUMBER:
                default:
                    return ResultCode.LBAPI_UnknownError;
            }
        }

        /// <summary>
        /// Converts <see cref="LocalBackupAPILib.BackupType"/> to <see cref="LocalBackup.BOs.LocalBackupType"/> value.
        /// </summary>        
        public static LocalBackup.BOs.LocalBackupType Convert(LocalBackupAPILib.BackupType source)
        {
            // Inverse of Convert(BOs.LocalBackupType): BackupTypeFull gives BackupFull and
            // BackupTypeIncremental gives BackupIncremental.
            switch (source)
            {
                case BackupType.BackupTypeFull:
                    return LocalBackup.BOs.LocalBackupType.BackupFull;
                case BackupType.BackupTypeIncremental:
                    return LocalBackup.BOs.LocalBackupType.BackupIncremental;
                default:
                    // Throws for a BackupType value with no case, which keeps this direction as
                    // strict as the forward one.
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    throw new NotImplementedException(message);
            }
        }

        /// <summary>
        /// Converts <see cref="LocalBackupAPILib.BackupState"/> to <see cref="ClientApi.LocalBackup.BOs.LocalBackupType"/> enum.
        /// </summary>        
        public static LocalBackup.BOs.LocalBackupType Convert(LocalBackupAPILib.BackupState source)
        {
            // Collapses the state to a backup type. Every full state gives BackupFull and every
            // incremental state gives BackupIncremental, whatever its error or warning.
            switch (source)
            {
                // A caller that needs to know whether a backup ended with an error or a warning
                // must read the BackupState itself, because the returned LocalBackupType cannot
                // carry that.
                case BackupState.BackupStateFull:
                    return LocalBackup.BOs.LocalBackupType.BackupFull;
                case BackupState.BackupStateFullError:
                    return LocalBackup.BOs.LocalBackupType.BackupFull;
                case BackupState.BackupStateFullWarning:
                    return LocalBackup.BOs.LocalBackupType.BackupFull;
                case BackupState.BackupStateIncremental:
                    return LocalBackup.BOs.LocalBackupType.BackupIncremental;
                case BackupState.BackupStateIncrementalError:
                    return LocalBackup.BOs.LocalBackupType.BackupIncremental;
                case BackupState.BackupStateIncrementalWarning:
                    return LocalBackup.BOs.LocalBackupType.BackupIncremental;
                default:
                    // A state outside the six full and incremental variants throws rather than
                    // guessing a type.
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    throw new NotImplementedException(message);
            }
        }

        /// <summary>
        /// Converts <see cref="LocalBackupAPILib.ThreadPriority"/> to <see cref="LocalBackup.BOs.LocalThreadPriority"/> value.
        /// </summary>        
        public static LocalBackup.BOs.LocalThreadPriority Convert(LocalBackupAPILib.ThreadPriority source)
        {
            // Inverse of Convert(BOs.LocalThreadPriority); for example, ThreadPriority_Idle comes
            // back as ThreadPriorityIdle.
            switch (source)
            {
                case LocalBackupAPILib.ThreadPriority.ThreadPriority_High:
                    return LocalBackup.BOs.LocalThreadPriority.ThreadPriorityHigh;
                case LocalBackupAPILib.ThreadPriority.ThreadPriority_Idle:
                    return LocalBackup.BOs.LocalThreadPriority.ThreadPriorityIdle;
                case LocalBackupAPILib.ThreadPriority.ThreadPriority_Low:
                    return LocalBackup.BOs.LocalThreadPriority.ThreadPriorityLow;
                case LocalBackupAPILib.ThreadPriority.ThreadPriority_Normal:
                    return LocalBackup.BOs.LocalThreadPriority.ThreadPriorityNormal;
                default:
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    // Throws for any library priority without a case, so a priority reported
                    // outside these four stops the conversion.
                    throw new NotImplementedException(message);
            }
        }

        /// <summary>
        /// Converts <see cref="LocalBackupAPILib.CompressionLevel"/> to <see cref="LocalBackup.BOs.LocalCompressionLevel"/> value.
        /// </summary>        
        public static LocalBackup.BOs.LocalCompressionLevel Convert(LocalBackupAPILib.CompressionLevel source)
        {
            // Inverse of Convert(BOs.LocalCompressionLevel). Note that
            // CompressionLevelNoCompression maps to CompressionNone, not to the lowest compression
            // level.
            switch (source)
            {
                case LocalBackupAPILib.CompressionLevel.CompressionLevelHigh:
                    return LocalBackup.BOs.LocalCompressionLevel.CompressionHigh;
                case LocalBackupAPILib.CompressionLevel.CompressionLevelLow:
                    return LocalBackup.BOs.LocalCompressionLevel.CompressionLow;
                case LocalBackupAPILib.CompressionLevel.CompressionLevelNoCompression:
                    return LocalBackup.BOs.LocalCompressionLevel.CompressionNone;
                case LocalBackupAPILib.CompressionLevel.CompressionLevelNormal:
                    return LocalBackup.BOs.LocalCompressionLevel.CompressionNormal;
                default:
                    string message = String.Format(LocalBackupResource.MissingEnumCaseExceptionText, source, source.GetType().Name);
                    // Uses the same strict handling as the forward overload: an unnamed library
                    // level throws NotImplementedException with the value and type name in its
                    // message.
                    throw new NotImplementedException(message);
            }
        }
    }
}
