using System;
using System.IO;

namespace LanriVo
{
    /// <summary>
    /// Summary description for AppSettings.
    /// </summary>
    public sealed class AppSettings
    {
        /// <summary>
        /// Types of string settings
        /// </summary>
        public enum StringSettingsType
        {
            Required,			// Configuration key must be in config file
            DefaultValueNull,	// Default value is null
            DefaultValueEmpty	// Default value is empty
        }

        /// <summary>
        /// Types of boolean settings
        /// </summary>
        public enum BooleanSettingsType
        {
            Required,			// Configuration key must be in config file
            DefaultValueFalse,	// Default value is false
            DefaultValueTrue	// Default value is true
        }

        static bool debugValue;
        static bool debugProcessed;

        /// <summary>
        /// Static constructor
        /// Used to check if file with confifuration has been loaded sucessfully
        /// </summary>
        static AppSettings()
        {
            try
            {
                if (!SOSConfig.Keys.Load(AppSettingsFile))
                    throw new Exception("Config is not found");
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "AppSettings.ctor");
            }
        }

        /// <summary>
        /// Gets element node that is enabled 
        /// (if "enable" property is set to "false" returns null)
        /// </summary>
        /// <param name="node">Node</param>
        /// <returns>Enabled node</returns>
        private static System.Xml.XmlElement GetEnabledElement(System.Xml.XmlNode node)
        {
            if (node == null)
                return null;

            System.Xml.XmlElement eNode = node as System.Xml.XmlElement;
            if (eNode == null)
                return null;

            if (!eNode.HasAttribute("enable"))
                return eNode;

            string enable = eNode.Attributes.GetNamedItem("enable").Value;

            if (enable.ToLower() == "false")
                return null;

            return eNode;
        }

        /// <summary>
        /// Private constructor to prevent instantiation
        /// </summary>
        private AppSettings()
        {
        }

        /// <summary>
        /// Path to a application configuration file
        /// </summary>
        public static string AppSettingsFile
        {
	        get
	        {
		        return Services.VALSAFENApplicationPath + "\\SStorage.exe.config";
	        }
        }

        /// <summary>
        /// Get settings as a string
        /// </summary>
        /// <param name="nameSection">Configuration key name</param>
        /// <param name="settingsType">Default value type</param>
        /// <returns>Settings as a string</returns>
        public static string GetSettings(string nameSection, AppSettings.StringSettingsType settingsType)
        {
            return SOSConfig.Keys[nameSection];
        }

        /// <summary>
        /// Get settings as a string with default value null
        /// </summary>
        /// <param name="nameSection">Configuration key name</param>		
        /// <returns>Settings as a string</returns>
        public static string GetSettings(string nameSection)
        {
            return GetSettings(nameSection, AppSettings.StringSettingsType.DefaultValueNull);
        }

        /// <summary>
        /// Get settings as a boolean
        /// </summary>
        /// <param name="nameSection">Configuration key name</param>
        /// <param name="settingsType">Default value type</param>
        /// <returns>Settings as a boolean</returns>
        private static bool GetSettingsBoolean(string nameSection, AppSettings.BooleanSettingsType settingsType)
        {
            return SOSConfig.Keys.GetBool(nameSection);
        }

        /// <summary>
        /// Get settings as a boolean with default value false
        /// </summary>
        /// <param name="nameSection">Configuration key name</param>
        /// <returns>Settings as a boolean</returns>
        private static bool GetSettingsBoolean(string nameSection)
        {
            return GetSettingsBoolean(nameSection, AppSettings.BooleanSettingsType.DefaultValueFalse);
        }

        private static string buildFolderPath(string folder)
        {
            string separator = System.IO.Path.DirectorySeparatorChar.ToString();

            if (!string.IsNullOrEmpty(folder) && !folder.EndsWith(separator))
            {
                folder = folder + separator;
            }

            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + separator + folder;
        }



        /// <summary>
        /// Gets default local backup folder
        /// </summary>
        public static string LocalBackupDefaultFolder
        {
            get
            {
                return buildFolderPath(SOSConfig.Keys["LocalBackupDefaultFolder"]);
            }
        }

        /// <summary>
        /// Gets default recovery folder
        /// </summary>
        public static string DefaultRecoveryFolder
        {
            get
            {
                return buildFolderPath(SOSConfig.Keys["DefaultRecoveryFolder"]);
            }
        }

        /// <summary>
        /// Gets standard icon path
        /// </summary>
        public static string StandardIcon
        {
            get
            {
                return GetSettings("StandardIcon");
            }
        }

        /// <summary>
        /// Gets live protect icon path
        /// </summary>
        public static string LiveProtectIcon
        {
            get
            {
                return GetSettings("LiveProtectIcon");
            }
        }

        /// <summary>
        /// Gets local backup icon path
        /// </summary>
        public static string LocalBackupIcon
        {
            get
            {
                return GetSettings("LocalBackupIcon");
            }
        }

        /// <summary>
        /// Value indicating to enable Live Protect
        /// </summary>
        public static bool EnableLiveProtect
        {
            get
            {
                return GetSettingsBoolean("EnableLiveProtect");
            }
        }

        /// <summary>
        /// Value indicating to enable Auto Update
        /// </summary>
        public static bool EnableAutoUpdate
        {
            get
            {
                return GetSettingsBoolean("EnableAutoUpdate");
            }
        }

        /// <summary>
        /// Value indicating to enable PMU feature
        /// </summary>
        public static bool EnablePMU
        {
            get
            {
                return GetSettingsBoolean("EnablePMU");
            }
        }

        /// <summary>
        /// Value indicating if language menu item should be shown in menu
        /// </summary>
        public static bool ShowLanguageMenu
        {
            get
            {
                return GetSettingsBoolean("ShowLanguageMenu");
            }
        }

        /// <summary>
        /// Value indicating if Wizard menu item should be shown in menu
        /// </summary>
        public static bool ShowWizardMenu
        {
            get
            {
                return GetSettingsBoolean("ShowWizardMenu");
            }
        }

        /// <summary>
        /// Value indicating should password be encrypted
        /// </summary>
        public static bool EncryptPassword
        {
            get
            {
                return GetSettingsBoolean("EncryptPassword");
            }
        }

        /// <summary>
        /// Value indicating local backup is enabled
        /// </summary>
        public static bool ShowLocalBackup
        {
            get
            {
                return GetSettingsBoolean("ShowLocalBackup");
            }
        }

        /// <summary>
        /// Value indicating if splash screen is shown
        /// </summary>
        public static bool ShowSplash
        {
            get
            {
                return GetSettingsBoolean("ShowSplash");
            }
        }

        /// <summary>
        /// Gets a value indicating whether [enable trial account creation].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable trial account creation]; otherwise, <c>false</c>.
        /// </value>
        public static bool EnableTrialAccountCreation
        {
            get
            {
                return GetSettingsBoolean("EnableTrialAccountCreation");
            }
        }


        /// <summary>
        /// Gets a value indicating whether [show account expiry date]. 
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show account expiry date]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowAccountExpiryDate
        {
            get
            {
                return GetSettingsBoolean("ShowAccountExpiryDate");
            }
        }

        /// <summary>
        /// Application name
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                return GetSettings("ApplicationName");
            }
        }



        public static bool CreateAccountWithCustomerType
        {
           get
           {
               return true;
           }
        }

        public static string CustomerTypeCode
        {
            get
            {
                return GetSettings("CustomerTypeCode", AppSettings.StringSettingsType.Required);
            }
        }

        /// <summary>
        /// Gets the soap user name.
        /// </summary>
        /// <value>The soap user name.</value>
        public static string SoapUserName
        {
            get
            {
                return GetSettings("SoapUserName", AppSettings.StringSettingsType.Required);
            }
        }

        /// <summary>
        /// Gets the soap password.
        /// </summary>
        /// <value>The soap password.</value>
        public static string SoapPassword
        {
            get
            {
                return GetSettings("SoapPassword", AppSettings.StringSettingsType.Required);
            }
        }

        /// <summary>
        /// Gets the application caption.
        /// </summary>
        /// <value>The application caption.</value>
        public static string ApplicationCaption
        {
            get
            {
                return GetSettings("ApplicationCaption");
            }
        }

        public static string CopyrightCaption
        {
            get
            {
                return GetSettings("Copyright");
            }
        }

        /// <summary>
        /// Gets the type of the configuration.
        /// </summary>
        /// <value>The type of the configuration.</value>
        public static ConfigurationType ConfigurationType
        {
            get
            {
                return ConfigurationType.IxroTix;
            }
        }


        /// <summary>
        /// Url on Users web service
        /// </summary>
        public static string UrlWSUsers
        {
            get
            {
                return GetSettings("UrlWSUsers");
            }
        }

        /// <summary>
        /// Url on Data processing web service
        /// </summary>
        public static string UrlWSDataProcessing
        {
            get
            {
                return GetSettings("UrlWSDataProcessing");
            }
        }

        /// <summary>
        /// Url on RecoverVB web service
        /// </summary>
        public static string UrlWSRecoverVB
        {
            get
            {
                return GetSettings("UrlWSRecoverVB");
            }
        }

        /// <summary>
        /// Url on Config web service
        /// </summary>
        public static string UrlWSConfig
        {
            get
            {
                return GetSettings("UrlWSConfig");
            }
        }

        /// <summary>
        /// Url on Utilities web service
        /// </summary>
        public static string UrlWSUtilities
        {
            get
            {
                return GetSettings("UrlWSUtilities");
            }
        }

        /// <summary>
        /// Url on Authentication web service
        /// </summary>
        public static string UrlWSAuthentication
        {
            get
            {
                return GetSettings("UrlWSAuthentication");
            }
        }

        /// <summary>
        /// Url on ClientService webs service
        /// </summary>
        public static string UrlWSClientService
        {
            get
            {
                return GetSettings("UrlWSClientService");
            }
        }

        /// <summary>
        /// Url on UserService web service
        /// </summary>
        public static string UrlWSUserService
        {
            get
            {
                return GetSettings("UrlWSUserService");
            }
        }

        /// <summary>
        /// Url on Upgrade help page
        /// </summary>
        public static string UrlUpgrade
        {
            get
            {
                return GetSettings("UrlUpgrade");
            }
        }

        /// <summary>
        /// Url on PMU page
        /// </summary>
        public static string UrlPMUOrder
        {
            get
            {
                return GetSettings("UrlPMUOrder");
            }
        }

        /// <summary>
        /// Url on Partner Create Account page
        /// </summary>
        public static string UrlPartnerCreateAccount
        {
            get
            {
                return GetSettings("UrlPartnerCreateAccount");
            }
        }


        /// <summary>
        /// Value indicating to turn off to include the Debug informations
        /// </summary>
        public static bool Debug
        {
            get
            {
                if (!debugProcessed)
                    debugValue = ApplicationConfig.Instance.GetBool("Debug");

                return debugValue;
            }

            set
            {
                debugValue = value;
                debugProcessed = true;
            }
        }

        /// <summary>
        /// Path to images
        /// </summary>
        public static string ImagePath
        {
            get
            {
                return GetSettings("ImagesPath");
            }
        }

        /// <summary>
        /// Url on Online help page
        /// </summary>
        public static string UrlOnlineHelp
        {
            get
            {
                return GetSettings("UrlOnlineHelp");
            }
        }

        /// <summary>
        /// Url to MyAccount page via Single Sign On web server
        /// </summary>
        public static string UrlMyAccountPage
        {
            get
            {
                return GetSettings("UrlMyAccountPage");
            }
        }

        /// <summary>
        /// Url to create an account via Single Sign On web server
        /// </summary>
        public static string UrlWSBCreateAccount
        {
            get
            {
                return GetSettings("UrlWSBCreateAccount");
            }
        }

        public static string UrlBetaFeedback
        {
            get
            {
                return GetSettings("BetaFeedbackURL");
            }
        }

        public static string UrlOnlineSupport
        {
            get
            {
                return GetSettings("UrlOnlineSupport");
            }
        }


        /// <summary>
        /// Value indicating to enable Sound
        /// </summary>
        public static bool EnableSound
        {
            get
            {
                return GetSettingsBoolean("EnableSound");
            }
        }

        /// <summary>
        /// Gets the culture.
        /// </summary>
        /// <value>The culture.</value>
        public static System.Globalization.CultureInfo Culture
        {

            get
            {
                System.Globalization.CultureInfo cci = System.Globalization.CultureInfo.InvariantCulture;

                string cultValue = GetSettings("Language");
                if (cultValue != null)
                {
                    cci = new System.Globalization.CultureInfo(cultValue);

                }

                if (!cci.IsNeutralCulture && cultValue != null)
                {
                    if (cultValue.Length > 2)
                    {
                        cci = new System.Globalization.CultureInfo(cultValue.Substring(0, 2));
                    }
                }
                return cci;
            }
        }

        public static System.Globalization.CultureInfo SpecificCulture
        {

            get
            {
                System.Globalization.CultureInfo cci = System.Globalization.CultureInfo.InvariantCulture;

                string cultValue = GetSettings("Language");
                if (cultValue != null)
                {
                    cci = new System.Globalization.CultureInfo(cultValue);

                }

                if (cci.IsNeutralCulture)
                {
                    cci = System.Globalization.CultureInfo.CreateSpecificCulture(cci.Name);
                }

                return cci;
            }
        }

        public static string TimeFormat
        {
            get
            {
                return @"hh:mm tt";
            }
        }

        public static string ShortDateFormat
        {
            get
            {
                return @"MM/dd/yyyy";
            }
        }

        public static string LongDateFormat
        {
            get
            {
                return @"dddd dd MMMM yyyy";
            }
        }

        public static string TempDir
        {
            get
            {
                return AppSettings.GetSettings("TempDir");
            }
        }

        public static bool SendTestEmailEnabled
        {
            get
            {
                return SOSConfig.Keys.GetBool("SendTestEmailEnabled");
            }
        }
    }
}
