// Stand-in for the enums of the COM library LocalBackupAPILib (the local backup engine), which is
// not part of the project. Names are those the callers use.
namespace LocalBackupAPILib
{
	public enum ErrorCode
	{
		NO_ERROR = 0,
		ERROR_SUCCESS = 0,
		ERROR_BACKUP_SET_IS_NOT_COMMITTED,
		ERROR_BACKUP_SET_IS_NOT_OPENED_FOR_EDITING,
		ERROR_BACKUP_SET_IS_NOT_PASSWORD_PROTECTED,
		ERROR_CANNOT_BUILD_FILE_SET,
		ERROR_CANNOT_CHANGE_PASSWORD_PROTECTION_MODE,
		ERROR_CANNOT_CLOSE_THE_SET,
		ERROR_CANNOT_COMMIT_BACKUP_SET_CHANGES,
		ERROR_CANNOT_CREATE_A_BACKUP_SET,
		ERROR_CANNOT_ENABLE_PROTECTION,
		ERROR_CANNOT_GET_EXCLUDE_FILTERS_VALUE,
		ERROR_CANNOT_MAP_DRIVE,
		ERROR_CANNOT_OPEN_BACKUP_SET_OR_PART,
		ERROR_CANNOT_OPEN_FOUND_DEVICE,
		ERROR_CANNOT_READ_BACKUP_SET,
		ERROR_CANNOT_SET_COMPRESSION_LEVEL,
		ERROR_CANNOT_SET_EXCLUDE_FILTERS_VALUE,
		ERROR_CANNOT_SET_VALUE,
		ERROR_EDITING_INCREMENTAL_BACKUP_SET,
		ERROR_FILESET_IS_EMPTY,
		ERROR_FILE_IS_DIRECTORY,
		ERROR_FILE_IS_NOT_BACKUP_SET,
		ERROR_FILE_NOT_EXIST_OR_ACCESS_DENIED,
		ERROR_FIND_BACKUP_SET_HAS_NOT_BEEN_CALLED,
		ERROR_GENERAL_ERROR,
		ERROR_INCORRECT_NAME,
		ERROR_INCORRECT_PASSWORD,
		ERROR_INIT_FAILED,
		ERROR_INVALID_PARAMETER_VALUE,
		ERROR_MAX_NUMBER_OF_BACKUP_SETS_IS_REACHED,
		ERROR_NETWORK_FILE_OPEN,
		ERROR_NETWORK_FILE_READ,
		ERROR_NOT_ENOUGH_MEMORY,
		ERROR_NO_OBJECTS_WERE_FOUND,
		ERROR_OPERATION_IS_ABORTED_BY_USER,
		ERROR_PASSWORD_CANNOT_BE_EMPTY,
		ERROR_TRAILING_DIGITS_ARE_NOT_ALLOWED,
		ERROR_UNAVAILABLE,
		ERRORS_NUMBER
	}

	/// <summary>
	/// DIFFERENTIAL asks for the type the set file already holds (SaveBackupSet, BackupClass.Backup).
	/// </summary>
	public enum BackupType
	{
		BackupTypeFull,
		BackupTypeIncremental,
		DIFFERENTIAL
	}

	public enum CompressionLevel
	{
		CompressionLevelNoCompression,
		CompressionLevelLow,
		CompressionLevelNormal,
		CompressionLevelHigh
	}

	public enum ThreadPriority
	{
		ThreadPriority_Idle,
		ThreadPriority_Low,
		ThreadPriority_Normal,
		ThreadPriority_High
	}

	/// <summary>
	/// OverwriteModePrompt has no one to ask inside the engine and keeps existing files, as None does.
	/// </summary>
	public enum OverwriteMode
	{
		OverwriteModeAll,
		OverwriteModeNone,
		OverwriteModeOlder,
		OverwriteModePrompt
	}

	public enum BackupState
	{
		BackupStateFull,
		BackupStateFullError,
		BackupStateFullWarning,
		BackupStateIncremental,
		BackupStateIncrementalError,
		BackupStateIncrementalWarning
	}

	public enum FileSetNodeType
	{
		FileSetNodeType_File,
		FileSetNodeType_Directory
	}

	/// <summary>
	/// The engine's callbacks during a backup (BackupClass) or a restore (RestoreClass).
	/// </summary>
	public delegate void _IProgressEvents_OnProgressEventHandler(uint ulCurrentItem, uint ulTotalItems, bool vbInitProgress, string bstrItem);
	public delegate void _IProgressEvents_OnFailedProgressEventHandler(int hResult, string bstrItem);
	public delegate void _IProgressEvents_IsCancelledEventHandler(out bool pvbCancelled);
}
