/*
 * Acts as a SOAP-over-HTTP client for a remote account-management web service. Each synchronous
 * operation packs its arguments into an object array, sends them with
 * SoapHttpClientProtocol.Invoke as a document/literal wrapped request, and casts the first element
 * of the reply array to the declared result type. Every operation is marked to send the
 * AuthHeaderValue field as a SOAP header, so that one field is state shared by all calls made
 * through an instance and should be set before calling. Each operation also has a Begin/End pair
 * in the IAsyncResult pattern, where End unpacks the reply exactly as the synchronous method does.
 * AuthHeader is the header's shape, and UserAccount is the type the XML serializer fills from one
 * operation's reply.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace RenroZo.WSCreateAccount {
    using System.Xml.Serialization;
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these methods, and DesignerCategory "code"
    /// stops the designer treating the class as a visual component. The binding attribute gives the
    /// SOAP binding name and the namespace that the operations' action URIs and wrapper elements
    /// belong to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AccountManagementServiceSoap", Namespace="http://www.dorbevex.com/UMS/AccountManagementService")]
    public class AccountManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Referenced by name from each operation's SoapHeader attribute, so renaming this field
        /// means updating every one of those strings. Its value is read when a request is built, so
        /// all calls through one instance carry whatever header it holds at that moment.
        /// </summary>
        public AuthHeader AuthHeaderValue;        
        /// <summary>
        /// The default endpoint is fixed here; assign Url after construction and before any call to
        /// send requests elsewhere.
        /// </summary>
        public AccountManagementService() 
        {
            this.Url = "https://backup-accounts.example/UMS/AccountManagementService/AccountManagementService.asmx";
        }
        
        /// <summary>
        /// Literal use with Wrapped style makes the request one element named after the operation,
        /// with one child per parameter named by the C# parameter name. Renaming a parameter
        /// therefore changes the XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateAccount(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID) {
            // Invoke locates this method's SOAP attributes by the name string, so it must match
            // the method name exactly. The array order must match the parameter order, since
            // values are paired with parameters by position.
            object[] results = this.Invoke("CreateAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID});
            // Index 0 of the reply array always holds the operation's return value.
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without waiting; callback runs when it completes, and asyncState
        /// comes back through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginCreateAccount(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call; it waits if the
        /// request has not finished, and SOAP faults or transport failures are raised here as
        /// exceptions rather than from Begin.
        /// </summary>
        public ReturnCode EndCreateAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// Sends three wrapped parameters in the order UserName, Password, PaymentPlanID, together
        /// with the shared header.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/UpgradeAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode UpgradeAccount(string UserName, string Password, int PaymentPlanID) {
            object[] results = this.Invoke("UpgradeAccount", new object[] {
                        UserName,
                        Password,
                        PaymentPlanID});
            return ((ReturnCode)(results[0]));
        }

        /// <summary>
        /// Same argument order as UpgradeAccount, followed by the callback and state that every
        /// Begin method takes.
        /// </summary>
        public System.IAsyncResult BeginUpgradeAccount(string UserName, string Password, int PaymentPlanID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeAccount", new object[] {
                        UserName,
                        Password,
                        PaymentPlanID}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the reply exactly as UpgradeAccount does.
        /// </summary>
        public ReturnCode EndUpgradeAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <summary>
        /// Sends only UserName in the body; the reply is cast to string rather than ReturnCode, so
        /// callers get text back from this operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/GetUpgradeURL", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUpgradeURL(string UserName) {
            object[] results = this.Invoke("GetUpgradeURL", new object[] {
                        UserName});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the GetUpgradeURL request; pair it with EndGetUpgradeURL.
        /// </summary>
        public System.IAsyncResult BeginGetUpgradeURL(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpgradeURL", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same string value that GetUpgradeURL would return synchronously.
        /// </summary>
        public string EndGetUpgradeURL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Sends only UserName in the body, with AuthHeaderValue in the header.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CancelAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CancelAccount(string UserName) {
            object[] results = this.Invoke("CancelAccount", new object[] {
                        UserName});
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// Starts the CancelAccount request; pair it with EndCancelAccount.
        /// </summary>
        public System.IAsyncResult BeginCancelAccount(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelAccount", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the ReturnCode exactly as CancelAccount does.
        /// </summary>
        public ReturnCode EndCancelAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <summary>
        /// The out parameter is not part of the request; it is read back from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/ValidateSoapDetails", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateSoapDetails(string SoapUserName, string SoapPassword, string IpAddress, out int ErrorStatus) {
            // The array holds only the three input values; ErrorStatus is left out because out
            // parameters are not sent.
            object[] results = this.Invoke("ValidateSoapDetails", new object[] {
                        SoapUserName,
                        SoapPassword,
                        IpAddress});
            // Reply elements come back with the return value first and out parameters after it in
            // declaration order. For example, a reply array of {false, 3} sets ErrorStatus to 3
            // and returns false.
            ErrorStatus = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The Begin form omits the out parameter; its value is only available from
        /// EndValidateSoapDetails.
        /// </summary>
        public System.IAsyncResult BeginValidateSoapDetails(string SoapUserName, string SoapPassword, string IpAddress, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateSoapDetails", new object[] {
                        SoapUserName,
                        SoapPassword,
                        IpAddress}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the reply the same way as the synchronous form: index 1 goes to ErrorStatus and
        /// index 0 is returned.
        /// </summary>
        public bool EndValidateSoapDetails(System.IAsyncResult asyncResult, out int ErrorStatus) {
            object[] results = this.EndInvoke(asyncResult);
            ErrorStatus = ((int)(results[1]));
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/GetUserAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserAccount GetUserAccount() {
            // The request body has no parameters, so the only caller-supplied data sent is the
            // AuthHeaderValue header.
            object[] results = this.Invoke("GetUserAccount", new object[0]);
            return ((UserAccount)(results[0]));
        }
        
        /// <summary>
        /// Starts the parameterless GetUserAccount request; pair it with EndGetUserAccount.
        /// </summary>
        public System.IAsyncResult BeginGetUserAccount(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserAccount", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Returns the UserAccount that the XML serializer builds from the reply.
        /// </summary>
        public UserAccount EndGetUserAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserAccount)(results[0]));
        }

        /// <summary>
        /// FromDate and ToDate are plain strings passed through unchecked, so any date format the
        /// server expects must be produced by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/GetAllUserAccounts", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllUserAccounts(string UserName, string Password, string CustomerTypeCode, string FromDate, string ToDate) {
            // Five values are sent in the order UserName, Password, CustomerTypeCode, FromDate,
            // ToDate.
            object[] results = this.Invoke("GetAllUserAccounts", new object[] {
                        UserName,
                        Password,
                        CustomerTypeCode,
                        FromDate,
                        ToDate});
            // The DataSet is rebuilt from the schema and data carried in the reply, so its tables
            // and columns are whatever the server sends.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the GetAllUserAccounts request with the same five values; pair it with
        /// EndGetAllUserAccounts.
        /// </summary>
        public System.IAsyncResult BeginGetAllUserAccounts(string UserName, string Password, string CustomerTypeCode, string FromDate, string ToDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllUserAccounts", new object[] {
                        UserName,
                        Password,
                        CustomerTypeCode,
                        FromDate,
                        ToDate}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same DataSet that GetAllUserAccounts would return synchronously.
        /// </summary>
        public System.Data.DataSet EndGetAllUserAccounts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Takes the same leading six values as CreateAccount, followed by SecretQuestion and
        /// Answer.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateNonUltraSafeAccount", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateNonUltraSafeAccount(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer) {
            // The array order must match the eight parameters, with SecretQuestion and Answer
            // after PaymentPlanID.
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
        
        /// <summary>
        /// Starts CreateNonUltraSafeAccount with the same eight values, plus the usual callback and
        /// state.
        /// </summary>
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
        
        /// <summary>
        /// Unpacks the ReturnCode exactly as CreateNonUltraSafeAccount does.
        /// </summary>
        public ReturnCode EndCreateNonUltraSafeAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <summary>
        /// Takes the same six values as CreateAccount with LicenseKey appended last.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateAccountForPartner", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string LicenseKey) {
            // LicenseKey is the final array element, matching its position as the final parameter.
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
        
        /// <summary>
        /// Starts CreateAccountForPartner with the same seven values; pair it with
        /// EndCreateAccountForPartner.
        /// </summary>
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
        
        /// <summary>
        /// Unpacks the ReturnCode exactly as CreateAccountForPartner does.
        /// </summary>
        public ReturnCode EndCreateAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }

        /// <summary>
        /// Combines both variants: six account values, then SecretQuestion and Answer, then
        /// LicenseKey.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dorbevex.com/UMS/AccountManagementService/CreateNonUltraSafeAccountForPartner", RequestNamespace="http://www.dorbevex.com/UMS/AccountManagementService", ResponseNamespace="http://www.dorbevex.com/UMS/AccountManagementService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateNonUltraSafeAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, string LicenseKey) {
            // The array holds nine values in parameter order, and LicenseKey must come after
            // Answer.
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

        /// <summary>
        /// Starts CreateNonUltraSafeAccountForPartner with the same nine values; pair it with
        /// EndCreateNonUltraSafeAccountForPartner.
        /// </summary>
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

        /// <summary>
        /// Unpacks the ReturnCode exactly as CreateNonUltraSafeAccountForPartner does.
        /// </summary>
        public ReturnCode EndCreateNonUltraSafeAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
    }
    
    /// <summary>
    /// Deriving from SoapHeader lets an instance be written into the SOAP envelope's header. The
    /// namespace attributes place the header element in the service's namespace, and each public
    /// field becomes a child element. Fields left null are omitted from the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorbevex.com/UMS/AccountManagementService")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.dorbevex.com/UMS/AccountManagementService", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        public string UserName;
        
        public string Password;
        
        public string IpAddress;        
    }
    
    /// <summary>
    /// Only IsProfileFound and IsTrial are typed as bool; dates, amounts and day counts arrive as
    /// text that this class does not parse. If a bool element is absent from the reply, its field
    /// keeps the default false.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mirinix.com.au/UMS/InfiniScaleUserService")]
    public class UserAccount {
        public string UserName;
        public string SignupDate;
        public string AccountType;
        public string TrialPeriodDays;
        public string AccountSize;
        public string Currency;
        public string Amount;
        public string PaymentFrequency;
        public string PaymentStartDate;
        public string PaymentEndDate;
        public string PlanStartDate;
        public string PlanEndDate;
        public string CancelDate;
        public bool IsProfileFound;
        public string UserBackupServerID;
        public string CollectionTypeCode;
        public bool IsTrial;
    }
}
