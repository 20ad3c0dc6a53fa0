/*
 * Declares two enums: ResultCode, a long-backed set of outcome codes grouped into numeric ranges
 * by area, and UaResource, a zero-based list of UI text entries such as menu and button labels.
 * Every ResultCode member has an explicit number, so its value does not depend on position.
 * UaResource values come from declaration order alone.
 */
namespace RenroZo
{
	#region Enums

	/// <summary>
	/// Backed by long, so a cast to int or to a 32-bit field narrows it; every value here is at
	/// most 3007, which fits. Zero is the only success value. The ranges are 0–5 common, 1003–1025
	/// general and login, 1100–1170 account creation, 2000–2053 LBAPI and 3000–3007 SOS protect.
	/// </summary>
	public enum ResultCode : long
	{
		//Common error codes
		Success = 0,
		UserNotAuthenticated = 1,
		UserCancelled = 2,
		UnexpectedError = 3,
		InvalidInputParameters = 4,
		UnknownServerResponse = 5,

		/// <summary>
		/// Numbering of this block starts at 1003, and 1000 to 1002 and 1006 have no member.
		/// Casting those numbers gives an unnamed ResultCode that Enum.IsDefined rejects and
		/// ToString prints as a bare number.
		/// </summary>
		BackupAlreadyRunning = 1003,
		CannotDeleteTemporaryFiles = 1004,
		SOSUploadagentNotFound = 1005,
		ErrorCodeNotFound = 1007,
		BackupSetFileIsBusy = 1008,
		FolderNotExist = 1009,
		FileNotExist = 1010,
		FileAccessDenied = 1011,
		FolderAccessDenied = 1012,
		NoBackupsWerePerformed = 1013,
		ConfigurationError = 1014,
		UnableCreateSchedule = 1015,
		ScheduleNotExist = 1016,
		ScheduleNotSupported = 1017,
		RefreshRecoveryDataNeverSuccessfulFinished = 1018,
		/// <summary>
		/// AccountDisabled, AccountExpired and WrongLoginOrPassword (1019–1021) are distinct from
		/// the common UserNotAuthenticated (1), so each login failure kind keeps its own number.
		/// </summary>
		AccountDisabled = 1019,
		AccountExpired = 1020,
		WrongLoginOrPassword = 1021,
		NoInternetConnection = 1022,
		//Login
		LoginPatch = 1023,
		LoginPatchMust = 1024,
		LoginServerError = 1025,

		//CreateAccount
		CreateAccount_Failure=1100,
		/// <summary>
		/// The account-creation codes run unbroken from 1100 to 1170, one member per code. A new
		/// member must take the next free number, since renumbering changes the value any stored or
		/// compared code carries.
		/// </summary>
		CreateAccount_InvalidInputParameters=1101,
		CreateAccount_InvalidSoapCredentials=1102,
		CreateAccount_LicenseKeyIsEmpty=1103,
		CreateAccount_NoTrialBackupPlanFound=1104,
		CreateAccount_UnableToCheckIsTrialBackupPlan=1105,
		CreateAccount_UnableToGetBackupPlanByPaymentPlanID=1106,
		CreateAccount_GetBackupPlanByPaymentPlanIDFailed=1107,
		CreateAccount_UnableToGetClientByClientID=1108,
		CreateAccount_GetClientByClientIDFailed=1109,
		CreateAccount_GetBackupPlansFailed=1110,
		CreateAccount_UnableToGetBackupPlans=1111,
		CreateAccount_UnableToCheckIsInfiniScaleUserNameFound=1112,
		CreateAccount_UserNameAlreadyTaken=1113,
		CreateAccount_BackupServerIDNotFound=1114,
		CreateAccount_UnableToGetBackupServerID=1115,
		CreateAccount_UnableToCreateAccount=1116,
		CreateAccount_CreateAccountFailed=1117,
		CreateAccount_UnableToGetEntityID=1118,
		CreateAccount_SendMailFailed=1119,
		CreateAccount_UnableToGetProviderTypeID=1120,
		CreateAccount_UnableToGetCurrentBillerEntityID=1121,
		CreateAccount_AddUserBackupPlanFailed=1122,
		CreateAccount_UnableToAddUserBackupPlan=1123,
		CreateAccount_UnableToAddUserAccount=1124,
		CreateAccount_AddUserCustomerTypeFailed=1125,
		CreateAccount_UnableToAddUserCustomerType=1126,
		CreateAccount_AddUserProviderFailed=1127,
		CreateAccount_UnableToAddUserProvider=1128,
		CreateAccount_AddUserBillerFailed=1129,
		CreateAccount_UnableToAddUserBiller=1130,
		CreateAccount_UserDetailsAdded=1131,
		CreateAccount_UnableAssignNewUserValues=1132,
		CreateAccount_UnabletoAddUserBackupPlanDetails=1133,
		CreateAccount_UMSInfiniScaleUserNotFound=1134,
		CreateAccount_UMSBackupUserNotFound=1135,
		CreateAccount_UMSInvalidPassword=1136,
		CreateAccount_UnableToGetOriginalPaymentPlanID=1137,
		CreateAccount_UnabletoGetUpgradeBackupPlanByPaymentPlanID=1138,
		CreateAccount_UMSAlreadyCanceled=1139,
		CreateAccount_UnabletoGetUserAccountProcessStatus=1140,
		CreateAccount_UnableToGetMerchantAccountIDByCurrencyCode=1141,
		CreateAccount_UnableToGetCurrentUserBackupPlanByUserName=1142,
		CreateAccount_UnableToGetProRatedUpgradeCharge=1143,
		CreateAccount_UMSUpgradeResponseSuccess=1144,
		CreateAccount_UMSUpgradeResponseUserNameNotFound=1145,
		CreateAccount_UMSUpgradeResponseUserProcessStatusPending=1146,
		CreateAccount_UMSUpgradeResponseServerNotFound=1147,
		CreateAccount_UMSUpgradeResponseServerIsNotActive=1148,
		CreateAccount_UMSUpgradeResponseServerIsActiveButInsufficientSpace=1149,
		CreateAccount_UMSUpgradeResponseServerIsActiveButAlreadyFull=1150,
		CreateAccount_UMSUpgradeResponseUndefinedError=1151,
		CreateAccount_UnableToGetbackupServerByUserName=1152,
		CreateAccount_UnableToAddEventLog=1153,
		CreateAccount_UnableToGetAdministratorEmail=1154,
		CreateAccount_UnableToSendUpgradeEventLogMail=1155,
		CreateAccount_UMSUserBackupPlanInsertFailed=1156,
		CreateAccount_UMSUserBackupPlanUpdateFailed=1157,
		CreateAccount_UMSUserCustomerTypeUpdateFailed=1158,
		CreateAccount_UMSUserUpgradeFailure=1159,
		CreateAccount_UMSUserProfileNotModified=1160,
		CreateAccount_UMSTransferPending=1161,
		CreateAccount_UMSUserAccountCancelled=1162,
		CreateAccount_UMSUserAccountNotCancelled=1163,
		CreateAccount_UnableToGetOriginalBackupPlanByPaymentPlanID=1164,
		CreateAccount_UnableToGetAccountLimitForCustomerTypeCode=1165,
		CreateAccount_AccountLimitReachedForLicenseKey=1166,
		CreateAccount_UnableToAddUserProductTypeCode=1167,
		CreateAccount_UnableToValidateLicenseKeyIntegration=1168,
		CreateAccount_UnableToGetUserFirstNameAndEmailID=1169,
		CreateAccount_UnabletoGetCustomerTypeCode=1170,

		//LBAPI
		LBAPI_FileOrFolderAccessDenied=2000,
		/// <summary>
		/// LBAPI codes run unbroken from 2000 to 2053. Some of them parallel general codes, such as
		/// file-not-exist and already-running, but keep their own numbers.
		/// </summary>
		LBAPI_FileOrFolderNotExistInBackup=2001,
		LBAPI_FileOrFolderNotExistOnDrive=2002,
		LBAPI_InvalidBackupType=2003,
		LBAPI_InvalidCompressionLevel=2004,
		LBAPI_InvalidCustomFilterCriteria=2005,
		LBAPI_InvalidExcludeHiddenFilesAndFolders=2006,
		LBAPI_InvalidExcludeSystemFilesAndFolders=2007,
		LBAPI_InvalidFileOrFolderName=2008,
		LBAPI_InvalidItemsToRecovery=2009,
		LBAPI_InvalidItemListChanged=2010,
		LBAPI_InvalidOverwriteMode=2011,
		LBAPI_InvalidPassword=2012,
		LBAPI_InvalidRecoveryPath=2013,
		LBAPI_InvalidSetCurrentTime=2014,
		LBAPI_InvalidSetFileSystemPrivileges=2015,
		LBAPI_InvalidSplittingSize=2016,
		LBAPI_InvalidThreadPriority=2017,
		LBAPI_NotImplemented=2018,
		LBAPI_UnknownError=2019,
		LBAPI_InvalidParameter=2020,
		LBAPI_CannotOpenBackupSet=2021,
		LBAPI_CannotCloseBackupSet=2022,
		LBAPI_FileIsDirectory=2023,
		LBAPI_CannotReadBackupSet=2024,
		LBAPI_FileIsNotBackupSet=2025,
		LBAPI_CannotCreateCOMObject=2026,
		LBAPI_BackupSetOrPartNotFound=2027,
		LBAPI_BackupSetIsNotOpened=2028,
		LBAPI_CannotObtainExclusionFilter=2029,
		LBAPI_NotEnoughMemory=2030,
		LBAPI_CannotBuildFileSet=2031,
		LBAPI_CannotEditIncrementalBackup=2032,
		LBAPI_CannotEnablePasswordProtection=2033,
		LBAPI_CannotChangePasswordProtectionMode=2034,
		LBAPI_CannotSetCompressionLevel=2035,
		LBAPI_ProtectionPasswordIsEmpty=2036,
		LBAPI_TrailingDigitsAreNotAllowed=2037,
		LBAPI_CannotCreateBackupSet=2038,
		LBAPI_BackupWasNotOpenedForEditing=2039,
		LBAPI_MaximumNumberOfBackupSetIsReached=2040,
		LBAPI_OperationIsAbortedByUser=2041,
		LBAPI_CannotCommitBackupSet=2042,
		LBAPI_FileSetIsEmpty=2043,
		LBAPI_BackupFilesAndFoldersProcessingError=2044,
		LBAPI_BackupSetIsNotCommitted=2045,
		LBAPI_BackupSetIsNotPasswordProtected=2046,
		LBAPI_CannotSetExclusionFilter=2047,
		LBAPI_IncorrectPassword=2048,
		LBAPI_RecoveryNotRunned=2049,
		LBAPI_BackupNotRunned=2050,
		LBAPI_DirectoryIsFile=2051,
		LBAPI_BackupIsAlreadyRunning=2052,
		LBAPI_RecoveryIsAlreadyRunning=2053,

		//SOS protect
		NothingToProtect = 3000,
		/// <summary>
		/// The SOS protect codes fill 3000 to 3007 in order; AlreadyAuthenticated is the highest
		/// value in the enum.
		/// </summary>
		NothingToUnProtect=3001,
		FileOrFolderDoesNotExistOrAccessDenied=3002,
		NoSystemsFound = 3003,
		NoFilesFound = 3004,
		SystemDoesNotExist = 3005,
		NothingToStop = 3006,
		AlreadyAuthenticated = 3007
	}

	/// <summary>
	/// No explicit values after BallonTitle, so members number 0 to 12 in order, with BtnClose at
	/// 12. Inserting or reordering members shifts every later index.
	/// </summary>
	public enum UaResource
	{
		BallonTitle = 0,
		BallonText,
		MenuShow,
		MenuConfigure,
		BackupSummary,
		Username,
		FilesUnchanged,
		FilesConfirmed,
		BtnPause,
		BtnHide,
		BtnCancel,
		BtnResume,
		BtnClose
	}

	#endregion
}
