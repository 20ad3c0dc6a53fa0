/*
 * Declares the outcome codes of the account management web service as an enum XmlSerializer can
 * read from and write to the service's SOAP messages. XmlType ties the enum to the service's XML
 * namespace. XmlSerializer matches enum members by name, so the names must stay exactly as the
 * service spells them. Their implicit ordinal values, from Success at 0 upward, matter only to
 * code that casts them to numbers.
 */
using System.Xml.Serialization;

namespace WiseApi.WSCreateAccount
{
    /// <summary>
    /// The Namespace must equal the service's schema namespace, or the type will not match the
    /// elements XmlSerializer reads. If the service sends a value that names no member here,
    /// deserialization fails with an InvalidOperationException.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://www.mirinix.com.au/UMS/UserManagementService")]
    public enum ReturnCode
    {
        /// <summary>
        /// Members carry no explicit numbers, so each value is its position: Success 0, Failure 1,
        /// UserNameAlreadyTaken 14, GeneralError 15. Inserting a member shifts every value after
        /// it, though the serialized names stay the same.
        /// </summary>
        Success,
        Failure,
        InvalidInputParameters,
        InvalidSoapCredentials,
        LicenseKeyIsEmpty,
        NoTrialBackupPlanFound,
        UnableToCheckIsTrialBackupPlan,
        UnableToGetBackupPlanByPaymentPlanID,
        GetBackupPlanByPaymentPlanIDFailed,
        UnableToGetClientByClientID,
        GetClientByClientIDFailed,
        GetBackupPlansFailed,
        UnableToGetBackupPlans,
        UnableToCheckIsPelnoTiaUserNameFound,
        UserNameAlreadyTaken,
        /// <summary>
        /// GeneralError sits at 15, which is why ResultCode's CreateAccount_ numbers fall one step
        /// further behind this list from here on.
        /// </summary>
        GeneralError,
        BackupServerIDNotFound,
        UnableToGetBackupServerID,
        UnableToCreateAccount,
        CreateAccountFailed,
        UnableToGetEntityID,
        SendMailFailed,
        UnableToGetProviderTypeID,
        UnableToGetCurrentBillerEntityID,
        AddUserBackupPlanFailed,
        UnableToAddUserBackupPlan,
        UnableToAddUserAccount,
        AddUserCustomerTypeFailed,
        UnableToAddUserCustomerType,
        AddUserProviderFailed,
        UnableToAddUserProvider,
        AddUserBillerFailed,
        UnableToAddUserBiller,
        UserDetailsAdded,
        UnableAssignNewUserValues,
        UnabletoAddUserBackupPlanDetails,
        UMSPelnoTiaUserNotFound,
        UMSBackupUserNotFound,
        UMSInvalidPassword,
        UnableToGetOriginalPaymentPlanID,
        UnabletoGetUpgradeBackupPlanByPaymentPlanID,
        /// <summary>
        /// Spelled UMSUserAccountAlreadyCanceled here, which differs from the matching ResultCode
        /// name, so any name-based mapping needs this pair listed by hand.
        /// </summary>
        UMSUserAccountAlreadyCanceled,
        UnabletoGetUserAccountProcessStatus,
        UnableToGetMerchantAccountIDByCurrencyCode,
        UnableToGetCurrentUserBackupPlanByUserName,
        UnableToGetProRatedUpgradeCharge,
        UMSUpgradeResponseSuccess,
        UMSUpgradeResponseUserNameNotFound,
        UMSUpgradeResponseUserProcessStatusPending,
        UMSUpgradeResponseServerNotFound,
        UMSUpgradeResponseServerIsNotActive,
        UMSUpgradeResponseServerIsActiveButInsufficientSpace,
        UMSUpgradeResponseServerIsActiveButAlreadyFull,
        UMSUpgradeResponseUndefinedError,
        UnableToGetbackupServerByUserName,
        UnableToAddEventLog,
        UnableToGetAdministratorEmail,
        UnableToSendUpgradeEventLogMail,
        UMSUserBackupPlanInsertFailed,
        UMSUserBackupPlanUpdateFailed,
        UMSUserCustomerTypeUpdateFailed,
        UMSUserUpgradeFailure,
        UMSUserProfileNotModified,
        UMSTransferPending,
        UMSUserAccountCancelled,
        UMSUserAccountNotCancelled,
        UnableToGetOriginalBackupPlanByPaymentPlanID,
        UnableToGetAccountLimitForCustomerTypeCode,
        AccountLimitReachedForLicenseKey,
        UnableToAddUserProductTypeCode,
        UnableToValidateLicenseKeyIntegration,
        UnableToGetUserFirstNameAndEmailID,
        UnabletoGetCustomerTypeCode,
        /// <summary>
        /// These last twelve members, values 73 to 84, cover payment plan, locale, user lookup and
        /// secret question checks. They lie past the end of ResultCode's CreateAccount_ range.
        /// </summary>
        OriginalPaymentPlanIDNotFound,
        PaymentPlanIDNotFound,
        PaymentPlanIDHasIncorrectCustomerTypeCode,
        PaymentPlanIDHasIncorrectAccountSize,
        PaymentPlanIDHasIncorrectPaymentFrequency,
        LocaleCodeCannotBeEmpty,
        LocaleCodeNotFound,
        InvalidFormatForLocaleCode,
        UserNameNotFoundOnPelnoTiaServer,
        UserNameNotFoundOnBackupServer,
        InvalidFormatForSecretQuestion,
        InvalidFormatForSecretAnswer
    }
}
