/*
 * Declares the COM-facing contract a host uses to run, schedule and restore online and local
 * backups, manage protected files and folders, log in and create accounts. Every method returns a
 * ResultCode, and any data comes back through out parameters, so a caller checks the code before
 * reading them. Online methods take no backup set, while local methods are keyed by a backupSetID
 * string, and EnumerateLocalBackupSets is the method here that lists local sets. GetStatusMessage
 * accepts a numeric code, such as a cast ResultCode, and returns text through its out parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace WiseApi
{
	/// <summary>
	/// BackupStatus is reported by GetOnlineBackupStatus and GetLocalBackupStatus. Without explicit
	/// values, BackupIsRunning is 0 and BackupNotRunning is 1, so default(BackupStatus) reads as
	/// running. Check the ResultCode before trusting the out value.
	/// </summary>
	public enum BackupStatus
	{
		BackupIsRunning,
		BackupNotRunning
	}
	/// <summary>
	/// The fixed GUID is the interface ID COM clients bind to. As an IUnknown-based interface, its
	/// methods are reached through vtable slots in declaration order. Inserting, removing or
	/// reordering members, or changing a signature, breaks callers built against the current
	/// layout. New methods go at the end, or under a new GUID.
	/// </summary>
	[Guid("D93ED16F-7AB3-4dd7-AEF8-9CDE2294A0F0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

	public interface IWiseApi
	{

		ResultCode GetLastOnlineBackupTime(out DateTime lastBackupDate);

		/// <summary>
		/// The storage figure comes paired with the moment it applies to, returned in atDate.
		/// </summary>
		ResultCode GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes, out DateTime atDate);

		ResultCode GetTotalOnlineStorageInBytes(out long storageBytes);

		ResultCode GetTotalOnlineProtectedInBytes(out long protectedBytes);

		ResultCode ShowOnlineExceededMessage(long protectedBytes, long availableInBytes);

		ResultCode BackupNowOnline();

		ResultCode LaunchOnlineRestoreWizard(string titleText);

		ResultCode LaunchLocalBackupWizard(string backupSetID, string titleText);

		ResultCode EditLocalBackupSchedule(string backupSetID, string titleText);

		ResultCode EnumerateLocalBackupSets(out string[] localBackupSets);

		ResultCode LaunchOnlineBackupWizard(string titleText);

		ResultCode RemoveLocalBackupSet(string backupSetID);

		ResultCode BackupNowLocal(string backupSetID);

		ResultCode LaunchLocalRestoreWizard(string backupSetID, string titleText);

		ResultCode Login(string login, string password);
		  
		/// <summary>
		/// The four Create*Account methods differ only in extra arguments. The International forms
		/// add localeCode, and the NonUltraSafe forms add secretQuestion and answer, which the
		/// UltraSafe forms do not take.
		/// </summary>
		ResultCode CreateInternationalNonUltraSafeAccount(string firstName, string userName, string password, string emailID,
														  string customerTypeCode, int paymentPlanID, string secretQuestion,
														  string answer, string licenseKey, string localeCode);
		ResultCode CreateNonUltraSafeAccount(string firstName, string userName, string password, string emailID,
														  string customerTypeCode, int paymentPlanID, string secretQuestion,
														  string answer, string licenseKey);

		ResultCode CreateInternationalUltraSafeAccount(string firstName, string userName, string password, string emailID,
													   string customerTypeCode, int paymentPlanID, string licenseKey, string localeCode);

		ResultCode CreateUltraSafeAccount(string firstName, string userName, string password, string emailID,
													   string customerTypeCode, int paymentPlanID, string licenseKey);

		ResultCode ProtectFolder(string folderName);

		ResultCode ProtectFile(string fileName);

		ResultCode UnProtectFolder(string folderName);

		ResultCode UnProtectFile(string fileName);

		/// <summary>
		/// The Get*Schedule methods return the same five values the Schedule* methods take, so a
		/// schedule read out can be passed straight back in. A schedule that cannot be expressed in
		/// those values corresponds to the ScheduleNotSupported code.
		/// </summary>
		ResultCode ScheduleOnlineBackup(TaskScheduler.Frequency frequency, int frequencyInterval, DateTime startTime, TaskScheduler.DaysOfTheWeek dayOfWeek, int dayOfMonth);

		ResultCode GetOnlineBackupSchedule(out TaskScheduler.Frequency frequency, out int frequencyInterval, out DateTime startTime, out TaskScheduler.DaysOfTheWeek dayOfWeek, out int dayOfMonth);

		ResultCode UnScheduleOnlineBackup();

		/// <summary>
		/// Unlike the online pair, the local schedule methods take a backupSetID, so each local set
		/// has its own schedule slot.
		/// </summary>
		ResultCode GetLocalBackupSchedule(string backupSetID, out TaskScheduler.Frequency frequency, out int frequencyInterval, out DateTime startTime, out TaskScheduler.DaysOfTheWeek dayOfWeek, out int dayOfMonth);
		
		ResultCode ScheduleLocalBackup(string backupSetID, TaskScheduler.Frequency frequency, int frequencyInterval, DateTime startTime, TaskScheduler.DaysOfTheWeek dayOfWeek, int dayOfMonth);

		ResultCode UnScheduleLocalBackup(string backupSetID);

		/// <summary>
		/// statusID is a long, the same width as ResultCode's underlying type, so any ResultCode
		/// converts to it by a cast without loss.
		/// </summary>
		ResultCode GetStatusMessage(long statusID, out string errorMessage);

		ResultCode RefreshRecoveryData();

		ResultCode GetOnlineBackupStatus(out BackupStatus status);

		ResultCode GetLocalBackupStatus(out BackupStatus status);

	}
	/// <summary>
	/// Based on long, so every value is 64-bit. Names fall into general codes 0 to 5, operation and
	/// login codes 1003 to 1025, and account-creation codes 1100 to 1170. Numbers such as 6 or 1006
	/// have no name, so casting them gives a value Enum.IsDefined rejects and ToString prints as a
	/// bare number.
	/// </summary>
	public enum ResultCode : long
	{
		// Operation succeeded
		Success = 0,
		// User not authenticated
		UserNotAuthenticated = 1,
		// User cancelled
		UserCancelled = 2,
		// General failure
		GeneralError = 3,
		// Invalid input parameters
		InvalidInputParameters = 4,
		//Unknown server response
		UnknownServerResponse = 5,

		// Backup is already running
		BackupAlreadyRunning = 1003,
		// Can not delete temporary file
		CannotDeleteTemporaryFiles = 1004,
		// SOS uploadagent not found
		SOSUploadagentNotFound = 1005,

		// Error code not found
		ErrorCodeNotFound = 1007,
		// Backup Set File is busy
		BackupSetFileIsBusy = 1008,
		// The folder does not exist
		FolderNotExist = 1009,
		// The file does not exist
		FileNotExist = 1010,
		// File access denied required admin access
		FileAccessDenied = 1011,
		// Folder access denied required admin access
		FolderAccessDenied = 1012,
		// No backups were performed
		NoBackupsWerePerformed = 1013,
		// The data access layer cannot ReadWrite the file
		ConfigurationError = 1014,
		// Error creating schedule
		UnableCreateSchedule = 1015,
		// Schedule using given parameters was not found
		ScheduleNotExist = 1016,
		// Schedule is too complex and can not be decoded with given parameters
		ScheduleNotSupported = 1017,
		// Refresh recovery data has not been finished successfully
		RefreshRecoveryDataNeverSuccessfulFinished = 1018,
		// User account is disabled
		LoginDisabled = 1019,
		// User account is expired
		LoginExpired = 1020,
		// Login name or password is incorrect
		LoginWrongLoginOrPassword = 1021,
		// No internet connection
		NoInternetConnection = 1022,
		// Client Patch found
		LoginPatch = 1023,
		// Client Must Patch
		LoginPatchMust = 1024,
		// Server Error
		LoginServerError = 1025,

		/// <summary>
		/// The CreateAccount_ names follow WSCreateAccount.ReturnCode, but not by a fixed offset.
		/// Failure is 1 there and 1100 here, and InvalidInputParameters is 2 and 1101.
		/// ReturnCode.GeneralError has no CreateAccount_ match, so the gap widens after
		/// UserNameAlreadyTaken (14 to 1113, then 16 to 1114). Any conversion must go name by name.
		/// </summary>
		CreateAccount_Failure = 1100,
		CreateAccount_InvalidInputParameters = 1101,
		CreateAccount_InvalidSoapCredentials = 1102,
		CreateAccount_LicenseKeyIsEmpty = 1103,
		CreateAccount_NoTrialBackupPlanFound = 1104,
		CreateAccount_UnableToCheckIsTrialBackupPlan = 1105,
		CreateAccount_UnableToGetBackupPlanByPaymentPlanID = 1106,
		CreateAccount_GetBackupPlanByPaymentPlanIDFailed = 1107,
		CreateAccount_UnableToGetClientByClientID = 1108,
		CreateAccount_GetClientByClientIDFailed = 1109,
		CreateAccount_GetBackupPlansFailed = 1110,
		CreateAccount_UnableToGetBackupPlans = 1111,
		CreateAccount_UnableToCheckIsPelnoTiaUserNameFound = 1112,
		CreateAccount_UserNameAlreadyTaken = 1113,
		CreateAccount_BackupServerIDNotFound = 1114,
		CreateAccount_UnableToGetBackupServerID = 1115,
		CreateAccount_UnableToCreateAccount = 1116,
		CreateAccount_CreateAccountFailed = 1117,
		CreateAccount_UnableToGetEntityID = 1118,
		CreateAccount_SendMailFailed = 1119,
		CreateAccount_UnableToGetProviderTypeID = 1120,
		CreateAccount_UnableToGetCurrentBillerEntityID = 1121,
		CreateAccount_AddUserBackupPlanFailed = 1122,
		CreateAccount_UnableToAddUserBackupPlan = 1123,
		CreateAccount_UnableToAddUserAccount = 1124,
		CreateAccount_AddUserCustomerTypeFailed = 1125,
		CreateAccount_UnableToAddUserCustomerType = 1126,
		CreateAccount_AddUserProviderFailed = 1127,
		CreateAccount_UnableToAddUserProvider = 1128,
		CreateAccount_AddUserBillerFailed = 1129,
		CreateAccount_UnableToAddUserBiller = 1130,
		CreateAccount_UserDetailsAdded = 1131,
		CreateAccount_UnableAssignNewUserValues = 1132,
		CreateAccount_UnabletoAddUserBackupPlanDetails = 1133,
		CreateAccount_UMSPelnoTiaUserNotFound = 1134,
		CreateAccount_UMSBackupUserNotFound = 1135,
		CreateAccount_UMSInvalidPassword = 1136,
		CreateAccount_UnableToGetOriginalPaymentPlanID = 1137,
		CreateAccount_UnabletoGetUpgradeBackupPlanByPaymentPlanID = 1138,
		/// <summary>
		/// Named UMSAlreadyCanceled here but UMSUserAccountAlreadyCanceled in ReturnCode, so
		/// matching by name alone misses this pair.
		/// </summary>
		CreateAccount_UMSAlreadyCanceled = 1139,
		CreateAccount_UnabletoGetUserAccountProcessStatus = 1140,
		CreateAccount_UnableToGetMerchantAccountIDByCurrencyCode = 1141,
		CreateAccount_UnableToGetCurrentUserBackupPlanByUserName = 1142,
		CreateAccount_UnableToGetProRatedUpgradeCharge = 1143,
		CreateAccount_UMSUpgradeResponseSuccess = 1144,
		CreateAccount_UMSUpgradeResponseUserNameNotFound = 1145,
		CreateAccount_UMSUpgradeResponseUserProcessStatusPending = 1146,
		CreateAccount_UMSUpgradeResponseServerNotFound = 1147,
		CreateAccount_UMSUpgradeResponseServerIsNotActive = 1148,
		CreateAccount_UMSUpgradeResponseServerIsActiveButInsufficientSpace = 1149,
		CreateAccount_UMSUpgradeResponseServerIsActiveButAlreadyFull = 1150,
		CreateAccount_UMSUpgradeResponseUndefinedError = 1151,
		CreateAccount_UnableToGetbackupServerByUserName = 1152,
		CreateAccount_UnableToAddEventLog = 1153,
		CreateAccount_UnableToGetAdministratorEmail = 1154,
		CreateAccount_UnableToSendUpgradeEventLogMail = 1155,
		CreateAccount_UMSUserBackupPlanInsertFailed = 1156,
		CreateAccount_UMSUserBackupPlanUpdateFailed = 1157,
		CreateAccount_UMSUserCustomerTypeUpdateFailed = 1158,
		CreateAccount_UMSUserUpgradeFailure = 1159,
		CreateAccount_UMSUserProfileNotModified = 1160,
		CreateAccount_UMSTransferPending = 1161,
		CreateAccount_UMSUserAccountCancelled = 1162,
		CreateAccount_UMSUserAccountNotCancelled = 1163,
		CreateAccount_UnableToGetOriginalBackupPlanByPaymentPlanID = 1164,
		CreateAccount_UnableToGetAccountLimitForCustomerTypeCode = 1165,
		CreateAccount_AccountLimitReachedForLicenseKey = 1166,
		CreateAccount_UnableToAddUserProductTypeCode = 1167,
		CreateAccount_UnableToValidateLicenseKeyIntegration = 1168,
		CreateAccount_UnableToGetUserFirstNameAndEmailID = 1169,
		/// <summary>
		/// 1170 is the last code. The ReturnCode members after UnabletoGetCustomerTypeCode have no
		/// counterpart here.
		/// </summary>
		CreateAccount_UnabletoGetCustomerTypeCode = 1170
	}
}
