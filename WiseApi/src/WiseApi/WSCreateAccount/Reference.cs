namespace WiseApi.WSCreateAccount {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AccountManagementServiceSoap", Namespace="http://www.dorbevex.com/UMS/AccountManagementService")]
    public class AccountManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public AuthHeader AuthHeaderValue;

        /// <remarks/>
        public AccountManagementService() {
            this.Url = "https://secure.belnetiabackup.com/UMS/AccountManagementService/AccountMana" +
                "gementService.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateAccount(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID) {
            object[] results = this.Invoke("CreateAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateAccount(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCreateAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/UpgradeAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode UpgradeAccount(string UserName, string Password, int PaymentPlanID) {
            object[] results = this.Invoke("UpgradeAccount", new object[] {
                        UserName,
                        Password,
                        PaymentPlanID});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginUpgradeAccount(string UserName, string Password, int PaymentPlanID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeAccount", new object[] {
                        UserName,
                        Password,
                        PaymentPlanID}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndUpgradeAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/GetUpgradeURL", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public string GetUpgradeURL(string UserName) {
            object[] results = this.Invoke("GetUpgradeURL", new object[] {
                        UserName});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetUpgradeURL(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpgradeURL", new object[] {
                        UserName}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetUpgradeURL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CancelAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CancelAccount(string UserName) {
            object[] results = this.Invoke("CancelAccount", new object[] {
                        UserName});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCancelAccount(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelAccount", new object[] {
                        UserName}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCancelAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CancelAccount2", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public ReturnCode CancelAccount2(string UserName) {
            object[] results = this.Invoke("CancelAccount2", new object[] {
                        UserName});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCancelAccount2(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelAccount2", new object[] {
                        UserName}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCancelAccount2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/ValidateSoapDetails", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateSoapDetails(string SoapUserName, string SoapPassword, string IpAddress, out int ErrorStatus) {
            object[] results = this.Invoke("ValidateSoapDetails", new object[] {
                        SoapUserName,
                        SoapPassword,
                        IpAddress});
            ErrorStatus = ((int)(results[1]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginValidateSoapDetails(string SoapUserName, string SoapPassword, string IpAddress, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateSoapDetails", new object[] {
                        SoapUserName,
                        SoapPassword,
                        IpAddress}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndValidateSoapDetails(System.IAsyncResult asyncResult, out int ErrorStatus) {
            object[] results = this.EndInvoke(asyncResult);
            ErrorStatus = ((int)(results[1]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/GetUserAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserAccount GetUserAccount() {
            object[] results = this.Invoke("GetUserAccount", new object[0]);
            return ((UserAccount)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetUserAccount(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserAccount", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public UserAccount EndGetUserAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserAccount)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/GetAllUserAccounts", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllUserAccounts(string UserName, string Password, string CustomerTypeCode, string FromDate, string ToDate) {
            object[] results = this.Invoke("GetAllUserAccounts", new object[] {
                        UserName,
                        Password,
                        CustomerTypeCode,
                        FromDate,
                        ToDate});
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAllUserAccounts(string UserName, string Password, string CustomerTypeCode, string FromDate, string ToDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllUserAccounts", new object[] {
                        UserName,
                        Password,
                        CustomerTypeCode,
                        FromDate,
                        ToDate}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetAllUserAccounts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateNonUltraSafeA" +
            "ccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateNonUltraSafeAccount(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer) {
            object[] results = this.Invoke("CreateNonUltraSafeAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateNonUltraSafeAccount(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateNonUltraSafeAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCreateNonUltraSafeAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateAccountForPar" +
            "tner", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string LicenseKey) {
            object[] results = this.Invoke("CreateAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        LicenseKey});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string LicenseKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        LicenseKey}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCreateAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateInternationalA" +
            "ccountForPartner", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public ReturnCode CreateInternationalAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string LicenseKey, string LocaleCode) {
            object[] results = this.Invoke("CreateInternationalAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        LicenseKey,
                        LocaleCode});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateInternationalAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string LicenseKey, string LocaleCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateInternationalAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        LicenseKey,
                        LocaleCode}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCreateInternationalAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateNonUltraSafeA" +
            "ccountForPartner", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateNonUltraSafeAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, string LicenseKey) {
            object[] results = this.Invoke("CreateNonUltraSafeAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer,
                        LicenseKey});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateNonUltraSafeAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, string LicenseKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateNonUltraSafeAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer,
                        LicenseKey}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCreateNonUltraSafeAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateInternationalN" +
            "onUltraSafeAccountForPartner", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateInternationalNonUltraSafeAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, string LicenseKey, string LocaleCode) {
            object[] results = this.Invoke("CreateInternationalNonUltraSafeAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer,
                        LicenseKey,
                        LocaleCode});
            return ((ReturnCode)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateInternationalNonUltraSafeAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, string LicenseKey, string LocaleCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateInternationalNonUltraSafeAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer,
                        LicenseKey,
                        LocaleCode}, callback, asyncState);
        }

        /// <remarks/>
        public ReturnCode EndCreateInternationalNonUltraSafeAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
    }

#if false // left out of the build: the service answers with WSCreateAccount/ReturnCode.cs
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorbevex.com/UMS/AccountManagementService", IncludeInSchema=false)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.dorbevex.com/UMS/AccountManagementService", IsNullable=false)]
    public enum ReturnCode {
        
        /// <remarks/>
        E_SUCCESS,
        
        /// <remarks/>
        E_USER_PROFILE_CREATION_SUCCESS,
        
        /// <remarks/>
        E_USER_PROFILE_EXIST_IN_TABLE,
        
        /// <remarks/>
        E_USER_ALREADY_EXIST,
        
        /// <remarks/>
        E_EMAIL_ALREADY_EXIST,
        
        /// <remarks/>
        E_INVALID_USER,
        
        /// <remarks/>
        E_INVALID_PASSWORD,
        
        /// <remarks/>
        E_SOAP_AUTHENTICATION_FAILED,
        
        /// <remarks/>
        E_INVALID_IPADDRESS,
        
        /// <remarks/>
        E_CREATE_ASP_USER_FAILED,
        
        /// <remarks/>
        E_CREATE_WISE_USER_FAILED,
        
        /// <remarks/>
        E_ADD_USER_TO_ROLE_FAILED,
        
        /// <remarks/>
        E_ADD_USER_TO_ULTRASAFE_ROLE_FAILED,
        
        /// <remarks/>
        E_ADD_USER_TO_SECRETQUESTIONANSWERMISSING_ROLE_FAILED,
        
        /// <remarks/>
        E_EXCEPTION,
        
        /// <remarks/>
        E_STORE_CREDENTIALS_UPDATED,
        
        /// <remarks/>
        E_STORE_CREDENTIALS_NOT_UPDATED,
        
        /// <remarks/>
        E_USER_PROFILE_SP_CREATION_SUCCESS,
        
        /// <remarks/>
        E_USER_PROFILE_SP_EXIST_IN_TABLE,
        
        /// <remarks/>
        E_USER_ALREADY_EXIST_IN_USERPROFILE_SP_TABLE,
        
        /// <remarks/>
        E_OPERATION_PERFORMED_SUCCESSFULLY_IN_BILLING_URL,
        
        /// <remarks/>
        E_CANCEL_ACCOUNT_IN_BILLING_URL,
    }
#endif

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorbevex.com/UMS/AccountManagementService")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.dorbevex.com/UMS/AccountManagementService", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public string Password;
        
        /// <remarks/>
        public string IpAddress;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mirinix.com.au/UMS/PelnoTiaUserService")]
    public class UserAccount {
        
        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public string Email;
        
        /// <remarks/>
        public string Country;
        
        /// <remarks/>
        public string State;
        
        /// <remarks/>
        public string Source;
        
        /// <remarks/>
        public string AccountSource;
        
        /// <remarks/>
        public string SignupDate;
        
        /// <remarks/>
        public string AccountType;
        
        /// <remarks/>
        public string TrialPeriodDays;
        
        /// <remarks/>
        public string AccountSize;
        
        /// <remarks/>
        public string Currency;
        
        /// <remarks/>
        public string Amount;
        
        /// <remarks/>
        public string PaymentFrequency;
        
        /// <remarks/>
        public string PaymentStartDate;
        
        /// <remarks/>
        public string PaymentEndDate;
        
        /// <remarks/>
        public string PlanStartDate;
        
        /// <remarks/>
        public string PlanEndDate;
        
        /// <remarks/>
        public string CancelDate;
        
        /// <remarks/>
        public bool IsProfileFound;
        
        /// <remarks/>
        public string UserBackupServerID;
        
        /// <remarks/>
        public string CollectionTypeCode;
        
        /// <remarks/>
        public bool IsTrial;
    }
}
