using System;

namespace ClientApi
{
	/// <summary>
	/// Enum that contains ClientApi error code list.
	/// </summary>
	public enum ResultCode : long
	{
		/// <summary>
		/// Sucessfully completed operation.
		/// </summary>
		Success = 0L,

		/// <summary>
		/// User is not authenticated for the current session.
		/// </summary>
		UserNotAuthenticated = 1L,

		/// <summary>
		/// User has canceled current operation.
		/// </summary>
		UserCancelled = 2L,

		/// <summary>
		/// Internal unexpected error occured while operation processing.
		/// Please, see log file for additional inforamtion.
		/// </summary>
		UnexpectedError = 3L,

		/// <summary>
		/// One or more of input parameters are invalid.
		/// </summary>
		InvalidInputParameters = 4L,

		/// <summary>
		/// Server sent data are not recognized by the client.
		/// </summary>
		UnknownServerResponse = 5L,


		//1000-1999 - common errors

		/// <summary>
		/// Backup is Already running
		/// </summary>
		BackupAlreadyRunning = 1003L,

		/// <summary>
		/// Cannot delete temporary files created for backup set editing
		/// </summary>
		CannotDeleteTemporaryFiles = 1004L,

		/// <summary>
		/// VALSAFENUploadAgent or VALSAFENUploadService.exe is not found. Backup can not be started. Reinstalling the application should ben a solution.
		/// </summary>
		VALSAFENUploadagentNotFound = 1005L,

		/// <summary>
		/// Cannot convert a static error code into an error message.
		/// </summary>
		ErrorCodeNotFound = 1007L,

		/// <summary>
		/// Temporary files created at the backup set editing process are busy by other process.
		/// </summary>
		BackupSetFileIsBusy = 1008L,

		/// <summary>
		/// There are no valid folders that exists on your hard disk.
		/// Please use Backup Advisor to find out which files and folders you should backup.
		/// </summary>
		FolderNotExist = 1009L,

		/// <summary>
		/// There are no valid files that exists on your hard disk.
		/// Please use Backup Advisor to find out which files and folders you should backup.
		/// </summary>
		FileNotExist = 1010L,

		/// <summary>
		/// Access is denied to the file.
		/// The file will not be backed up.
		/// </summary>
		FileAccessDenied = 1011L,

		/// <summary>
		/// Access to the folder has been denied.
		/// The folder will not be backed up.
		/// </summary>
		FolderAccessDenied = 1012L,

		/// <summary>
		/// There are no files or folders to backup. Backup is not performed.
		/// </summary>
		NoBackupsWerePerformed = 1013L,

		/// <summary>
		/// The service is not configured properly. Please, contact your administrator.
		/// </summary>
		ConfigurationError = 1014L,

		/// <summary>
		/// Unable to create backup schedule: schedule already exists.
		/// </summary>
		UnableCreateSchedule = 1015L,

		/// <summary>
		/// Unable to get backup schedule: schedule not found.
		/// </summary>
		ScheduleNotExist = 1016L,

		/// <summary>
		/// Unable to perform operation for Live Protect backup schedule.
		/// </summary>
		ScheduleNotSupported = 1017L,

		/// <summary>
		/// Refreshing of recovery data from the server has never been finished.
		/// </summary>
		RefreshRecoveryDataNeverSuccessfulFinished = 1018L,

		/// <summary>
		/// Your account has been disabled. Please, contact your administrator.
		/// </summary>
		AccountDisabled = 1019L,

		/// <summary>
		/// Your account has expired. Please, contact your administrator.
		/// </summary>
		AccountExpired = 1020L,

		/// <summary>
		/// Login failed. Please check your backup username and password.
		/// </summary>
		WrongLoginOrPassword = 1021L,
		
		/// <summary>
		/// Internet connection was not found.
		/// </summary>
		NoInternetConnection = 1022L,

		/// <summary>
		/// There's already an existing login with this email address or User Name.<br/>
		/// Please login under your email address or User Name.
		/// </summary>
		LoginPatch = 1023L,

		/// <summary>
		/// The system has detected that MultiBackup is installed on your machine.<br/>
		/// Please perform a search for this application, and uninstall it.
		/// </summary>
		LoginPatchMust = 1024L,

		/// <summary>
		/// Login failed due to a server-side error. Please retry or contact you administrator.
		/// </summary>
		LoginServerError = 1025L,
		


		//1100-1199 - CreateAccount errors

		/// <summary>
		/// Failed to create a new user account.<br/><br/>
		/// Possible reasons are:<br/>
		/// 1. Username already exists.<br/>
		/// 2. Server-side error.
		/// </summary>
		CreateAccount_Failure = 1100L,

		/// <summary>
		/// The supplied user information is invalid.
		/// Please check your user name, password or email address for incorrect entries.
		/// </summary>
		CreateAccount_InvalidInputParameters = 1101L,

		/// <summary>
		/// The supplied SOAP assertion information is invalid.
		/// Please report this issue to your administrator.
		/// </summary>
		CreateAccount_InvalidSoapCredentials = 1102L,

		/// <summary>
		/// License key is empty.
		/// </summary>
		CreateAccount_LicenseKeyIsEmpty = 1103L,

		/// <summary>
		/// Unable to get any backup plan with quota not greater than 0GB and cost - 0.0000, product type code - 'BH', payment plan code - 'FR' for current product type code.
		/// </summary>
		CreateAccount_NoTrialBackupPlanFound = 1104L,

		/// <summary>
		/// Unable to check if backup plan is a trial backup plan.
		/// </summary>
		CreateAccount_UnableToCheckIsTrialBackupPlan = 1105L,

		/// <summary>
		/// Unable to get backup plan by payment plan id.
		/// </summary>
		CreateAccount_UnableToGetBackupPlanByPaymentPlanID = 1106L,

		/// <summary>
		/// Failed to get backup plan by payment plan ID.
		/// </summary>
		CreateAccount_GetBackupPlanByPaymentPlanIDFailed = 1107L,

		/// <summary>
		/// Unable to get client by client ID.
		/// </summary>
		CreateAccount_UnableToGetClientByClientID = 1108L,

		/// <summary>
		/// Failed to get client by client ID.
		/// </summary>
		CreateAccount_GetClientByClientIDFailed = 1109L,

		/// <summary>
		/// Unable to get backup plans.
		/// </summary>
		CreateAccount_GetBackupPlansFailed = 1110L,

		/// <summary>
		/// Failed to get backup plans.
		/// </summary>
		CreateAccount_UnableToGetBackupPlans = 1111L,

		/// <summary>
		/// Unable to check if Infini scale user name found.
		/// </summary>
		CreateAccount_UnableToCheckIsInfiniScaleUserNameFound = 1112L,

		/// <summary>
		/// Username already exists.
		/// </summary>
		CreateAccount_UserNameAlreadyTaken = 1113L,

		/// <summary>
		/// Backup server ID not found.
		/// </summary>
		CreateAccount_BackupServerIDNotFound = 1114L,

		/// <summary>
		/// Unable to get backup server ID.
		/// </summary>
		CreateAccount_UnableToGetBackupServerID = 1115L,

		/// <summary>
		/// Failed to create account.
		/// </summary>
		CreateAccount_UnableToCreateAccount = 1116L,

		/// <summary>
		/// Unable to create account (with return result false).
		/// </summary>
		CreateAccount_CreateAccountFailed = 1117L,

		/// <summary>
		/// Unable to get entity ID.
		/// </summary>
		CreateAccount_UnableToGetEntityID = 1118L,

		/// <summary>
		/// Unable to send mail (with return result false).
		/// </summary>
		CreateAccount_SendMailFailed = 1119L,

		/// <summary>
		/// Unable to get provider type ID.
		/// </summary>
		CreateAccount_UnableToGetProviderTypeID = 1120L,

		/// <summary>
		/// Unable to get current biller entity ID.
		/// </summary>
		CreateAccount_UnableToGetCurrentBillerEntityID = 1121L,

		/// <summary>
		/// Failed to add user backup plan.
		/// </summary>
		CreateAccount_AddUserBackupPlanFailed = 1122L,

		/// <summary>
		/// Unable to add user backup plan.
		/// </summary>
		CreateAccount_UnableToAddUserBackupPlan = 1123L,

		/// <summary>
		/// Unable to add user account.
		/// </summary>
		CreateAccount_UnableToAddUserAccount = 1124L,

		/// <summary>
		/// Failed to add user customer type.
		/// </summary>
		CreateAccount_AddUserCustomerTypeFailed = 1125L,

		/// <summary>
		/// Unable to add user customer type.
		/// </summary>
		CreateAccount_UnableToAddUserCustomerType = 1126L,

		/// <summary>
		/// Failed to add user provider.
		/// </summary>
		CreateAccount_AddUserProviderFailed = 1127L,

		/// <summary>
		/// Unable to add user provider.
		/// </summary>
		CreateAccount_UnableToAddUserProvider = 1128L,

		/// <summary>
		/// Failed to add user biller.
		/// </summary>
		CreateAccount_AddUserBillerFailed = 1129L,

		/// <summary>
		/// Unable to add user biller.
		/// </summary>
		CreateAccount_UnableToAddUserBiller = 1130L,

		/// <summary>
		/// User details added.
		/// </summary>
		CreateAccount_UserDetailsAdded = 1131L,

		/// <summary>
		/// Unable to assign new user values.
		/// </summary>
		CreateAccount_UnableAssignNewUserValues = 1132L,

		/// <summary>
		/// Unable to add user backup plan details.
		/// </summary>
		CreateAccount_UnabletoAddUserBackupPlanDetails = 1133L,

		/// <summary>
		/// Infini scale user not found.
		/// </summary>
		CreateAccount_UMSInfiniScaleUserNotFound = 1134L,

		/// <summary>
		/// Backup user not found.
		/// </summary>
		CreateAccount_UMSBackupUserNotFound = 1135L,

		/// <summary>
		/// Invalid password.
		/// </summary>
		CreateAccount_UMSInvalidPassword = 1136L,

		/// <summary>
		/// Unable to get original payment plan ID.
		/// </summary>
		CreateAccount_UnableToGetOriginalPaymentPlanID = 1137L,

		/// <summary>
		/// Unable to get upgrade backup plan by payment plan ID.
		/// </summary>
		CreateAccount_UnabletoGetUpgradeBackupPlanByPaymentPlanID = 1138L,

		/// <summary>
		/// Account has already been cancelled.
		/// </summary>
		CreateAccount_UMSAlreadyCanceled = 1139L,

		/// <summary>
		/// Unable to get user account process status.
		/// </summary>
		CreateAccount_UnabletoGetUserAccountProcessStatus = 1140L,

		/// <summary>
		/// Unable to get merchant account ID by currency code.
		/// </summary>
		CreateAccount_UnableToGetMerchantAccountIDByCurrencyCode = 1141L,

		/// <summary>
		/// Unable to get current user backup plan by user name.
		/// </summary>
		CreateAccount_UnableToGetCurrentUserBackupPlanByUserName = 1142L,

		/// <summary>
		/// Unable to get prorated upgrade charge.
		/// </summary>
		CreateAccount_UnableToGetProRatedUpgradeCharge = 1143L,

		/// <summary>
		/// Upgrade response success.
		/// </summary>
		CreateAccount_UMSUpgradeResponseSuccess = 1144L,

		/// <summary>
		/// Upgrade response, User name not found.
		/// </summary>
		CreateAccount_UMSUpgradeResponseUserNameNotFound = 1145L,

		/// <summary>
		/// Upgrade response, user process status pending.
		/// </summary>
		CreateAccount_UMSUpgradeResponseUserProcessStatusPending = 1146L,

		/// <summary>
		/// Upgrade response, Server not found.
		/// </summary>
		CreateAccount_UMSUpgradeResponseServerNotFound = 1147L,

		/// <summary>
		/// Upgrade response, server is not active.
		/// </summary>
		CreateAccount_UMSUpgradeResponseServerIsNotActive = 1148L,

		/// <summary>
		/// Upgrade response, server is active but insufficient space.
		/// </summary>
		CreateAccount_UMSUpgradeResponseServerIsActiveButInsufficientSpace = 1149L,

		/// <summary>
		/// Upgrade response, server is active but already full.
		/// </summary>
		CreateAccount_UMSUpgradeResponseServerIsActiveButAlreadyFull = 1150L,

		/// <summary>
		/// Upgrade response, undefined error.
		/// </summary>
		CreateAccount_UMSUpgradeResponseUndefinedError = 1151L,

		/// <summary>
		/// Unable to get backup server by user name.
		/// </summary>
		CreateAccount_UnableToGetbackupServerByUserName = 1152L,

		/// <summary>
		/// Unable to add event log.
		/// </summary>
		CreateAccount_UnableToAddEventLog = 1153L,

		/// <summary>
		/// Unable to get administrator email.
		/// </summary>
		CreateAccount_UnableToGetAdministratorEmail = 1154L,

		/// <summary>
		/// Unable to send upgrade event log mail.
		/// </summary>
		CreateAccount_UnableToSendUpgradeEventLogMail = 1155L,

		/// <summary>
		/// Failed to insert user backup plan.
		/// </summary>
		CreateAccount_UMSUserBackupPlanInsertFailed = 1156L,

		/// <summary>
		/// Failed to update user backup plan.
		/// </summary>
		CreateAccount_UMSUserBackupPlanUpdateFailed = 1157L,

		/// <summary>
		/// Failed to update customer type.
		/// </summary>
		CreateAccount_UMSUserCustomerTypeUpdateFailed = 1158L,

		/// <summary>
		/// Upgrade failed.
		/// </summary>
		CreateAccount_UMSUserUpgradeFailure = 1159L,

		/// <summary>
		/// Profile not modified.
		/// </summary>
		CreateAccount_UMSUserProfileNotModified = 1160L,

		/// <summary>
		/// Transfer pending.
		/// </summary>
		CreateAccount_UMSTransferPending = 1161L,

		/// <summary>
		/// Account has been cancelled.
		/// </summary>
		CreateAccount_UMSUserAccountCancelled = 1162L,

		/// <summary>
		/// Account not cancelled.
		/// </summary>
		CreateAccount_UMSUserAccountNotCancelled = 1163L,

		/// <summary>
		/// Unable to get original backup plan by payment plan ID.
		/// </summary>
		CreateAccount_UnableToGetOriginalBackupPlanByPaymentPlanID = 1164L,

		/// <summary>
		/// Unable to get account limit for customer type code.
		/// </summary>
		CreateAccount_UnableToGetAccountLimitForCustomerTypeCode = 1165L,

		/// <summary>
		/// Account limit reached for current license key counter.
		/// </summary>
		CreateAccount_AccountLimitReachedForLicenseKey = 1166L,

		/// <summary>
		/// Unable to add user product type code.
		/// </summary>
		CreateAccount_UnableToAddUserProductTypeCode = 1167L,

		/// <summary>
		/// Unable to validate license key integration.
		/// </summary>
		CreateAccount_UnableToValidateLicenseKeyIntegration = 1168L,

		/// <summary>
		/// Unable to get user First Name and E-mail ID for product key code.
		/// </summary>
		CreateAccount_UnableToGetUserFirstNameAndEmailID = 1169L,

		/// <summary>
		/// Unable to get customer type code.
		/// </summary>
		CreateAccount_UnabletoGetCustomerTypeCode = 1170L,



		//2000-2999 - LBAPI errors
		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_FileOrFolderAccessDenied = 2000L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_FileOrFolderNotExistInBackup = 2001L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_FileOrFolderNotExistOnDrive = 2002L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidBackupType = 2003L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidCompressionLevel = 2004L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidCustomFilterCriteria = 2005L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidExcludeHiddenFilesAndFolders = 2006L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidExcludeSystemFilesAndFolders = 2007L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidFileOrFolderName = 2008L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidItemsToRecovery = 2009L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidItemListChanged = 2010L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidOverwriteMode = 2011L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidPassword = 2012L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidRecoveryPath = 2013L,
		
		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidSetCurrentTime = 2014L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidSetFileSystemPrivileges = 2015L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidSplittingSize = 2016L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidThreadPriority = 2017L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_NotImplemented = 2018L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_UnknownError = 2019L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_InvalidParameter = 2020L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotOpenBackupSet = 2021L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotCloseBackupSet = 2022L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_FileIsDirectory = 2023L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotReadBackupSet = 2024L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_FileIsNotBackupSet = 2025L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotCreateCOMObject = 2026L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupSetOrPartNotFound = 2027L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupSetIsNotOpened = 2028L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotObtainExclusionFilter = 2029L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_NotEnoughMemory = 2030L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotBuildFileSet = 2031L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotEditIncrementalBackup = 2032L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotEnablePasswordProtection = 2033L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotChangePasswordProtectionMode = 2034L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotSetCompressionLevel = 2035L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_ProtectionPasswordIsEmpty = 2036L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_TrailingDigitsAreNotAllowed = 2037L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotCreateBackupSet = 2038L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupWasNotOpenedForEditing = 2039L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_MaximumNumberOfBackupSetIsReached = 2040L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_OperationIsAbortedByUser = 2041L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotCommitBackupSet = 2042L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_FileSetIsEmpty = 2043L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupFilesAndFoldersProcessingError = 2044L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupSetIsNotCommitted = 2045L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupSetIsNotPasswordProtected = 2046L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_CannotSetExclusionFilter = 2047L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_IncorrectPassword = 2048L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_RecoveryNotRunned = 2049L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupNotRunned = 2050L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_DirectoryIsFile = 2051L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_BackupIsAlreadyRunning = 2052L,

		/// <summary>
		/// LocalAPI error.
		/// </summary>
		LBAPI_RecoveryIsAlreadyRunning = 2053L,
		


		//3000-3999

		/// <summary>
		/// There's no file or folder to backup. Please, check the respective protection item or backup options.
		/// </summary>
		NothingToProtect = 3000L,

		/// <summary>
		/// There's no file or folder to unprotect. Please, check the respective unprotection item or unprotection options.
		/// </summary>
		NothingToUnProtect = 3001L,

		/// <summary>
		/// The given file or folder does not exist or can not be accessed because of access denied.
		/// </summary>
		FileOrFolderDoesNotExistOrAccessDenied = 3002L,

		/// <summary>
		/// There are no systems whith backups for the currently logged in user.
		/// </summary>
		NoSystemsFound = 3003L,

		/// <summary>
		/// There are no files found at the recovery point.
		/// </summary>
		NoFilesFound = 3004L,

		/// <summary>
		/// The given system does not exist for the currently logged in user.
		/// </summary>
		SystemDoesNotExist = 3005L,

		/// <summary>
		/// There are no pending uploads to be stopped.
		/// </summary>
		NothingToStop = 3006L,

		/// <summary>
		/// The user is already authenticated for this ClientAPI session.
		/// </summary>
		AlreadyAuthenticated = 3007L,

		/// <summary>
		/// The requested method is not implemented in this version of the application.
		/// </summary>
		MethodNotImplemented = 3008L,

		/// <summary>
		/// The VALSAFENUploadAgent Windows service is not running.
		/// </summary>
		UploadAgentIsNotRunning = 3009L,
	}
}
