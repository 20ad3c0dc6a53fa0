/*
 * Loads key/value settings and an optional server-override map from the application's XML config
 * file once, in the static constructor, and serves them through typed static properties. The
 * constructor parses the file, fills _appSettings from the first appSettings element and, if an
 * enabled ForceUseBackupServerOverride element exists, fills _overrideServer; any failure is
 * logged and keeps whatever was loaded so far. String properties read through GetSettings. Boolean
 * ones read through GetSettingsBoolean, which fetches the string and converts it. Each property
 * picks how a missing key is handled: default null, empty, false or true, or a
 * CorruptedConfigurationException. GetServerOverride maps a server address through the override
 * table when that table exists.
 */
using System;
using System.Collections;
using System.Xml;
using System.Globalization;

namespace LanriVo
{
	public sealed class AppSettings
	{
		/// <summary>
		/// Setting values by key, filled once by the static constructor and only read afterwards.
		/// </summary>
		static private Hashtable _appSettings;
		/// <summary>
		/// Maps fromServer to toServer. It stays null when the override element is missing or
		/// disabled, which GetServerOverride treats as overrides off; an empty table instead means
		/// overrides are on with no entries.
		/// </summary>
		static private Hashtable _overrideServer;

		/// <summary>
		/// Runs once, before the class is first used. Every exception is caught here, so the type
		/// never fails to initialise. An unreadable file leaves the tables empty or null, so
		/// optional settings read as their defaults and Required ones throw later.
		/// </summary>
		static AppSettings()
		{
			_appSettings = new Hashtable();
			_overrideServer = null;

			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(AppSettingsFile);

				// LoadAppSettings runs first; if it throws, LoadOverrideServer is skipped and
				// overrides stay off.
				LoadAppSettings(xmlDoc);
				LoadOverrideServer(xmlDoc);					
			}
			catch (Exception e)
			{
				SysLog.LogError(e, "AppSettings.ctor");
			}
		}

		/// <summary>
		/// Reduces a node to an element that counts as enabled. It returns null for a null or
		/// non-element node (text, comments) and null when enable is "false" in any letter case. It
		/// returns the element when enable is absent or has any other value, so enable="no" still
		/// counts as enabled.
		/// </summary>
		static private XmlElement GetEnabledElement(XmlNode node)
		{
			if (node == null)
			{
				return null;
			}

			XmlElement element = node as XmlElement;
			if (element == null)
			{
				return null;
			}

			if (!element.HasAttribute("enable"))
			{
				return element;
			}

			string enabledValue = element.Attributes.GetNamedItem("enable").Value;
			if (enabledValue.ToLower() == "false")
			{
				return null;
			}

			return element;
		}
	
		static private void LoadAppSettings(XmlDocument xmlDoc)
		{
			// get the appsettings node list
			XmlNode appsnode = xmlDoc.GetElementsByTagName("appSettings").Item(0);

			XmlElement enablednode;
			// append each one to the hashtable
			foreach (XmlNode asnode in appsnode)
			{
				enablednode = GetEnabledElement(asnode);
				if (enablednode == null)
				{
					continue;
				}

				// Entries lacking either attribute are skipped without notice.
				if (enablednode.HasAttribute("key") && enablednode.HasAttribute("value"))
				{
					string newKey = asnode.Attributes.GetNamedItem("key").Value;
					string newVal = asnode.Attributes.GetNamedItem("value").Value;
					// A repeated key overwrites the earlier value, so the last enabled entry wins.
					_appSettings[newKey] = newVal;
				}
			}
		}

		static private void LoadOverrideServer(XmlDocument xmlDoc)
		{
			// Only the first override element is used. Its enable attribute switches the whole map
			// on or off, and each child can also be switched off on its own.
			XmlNodeList list = xmlDoc.GetElementsByTagName("ForceUseBackupServerOverride");
			if (list.Count < 1)
			{
				return;
			}

			XmlNode serverNode = list.Item(0);
			XmlElement serverelement = GetEnabledElement(serverNode);
			if (serverelement == null)
			{
				return;
			}

			// The table is created only after the element passes the enable check, so an enabled
			// element with no usable children still turns overrides on.
			_overrideServer = new Hashtable();
			XmlElement element;
			foreach (XmlNode node in serverelement.ChildNodes)
			{
				element = GetEnabledElement(node);
				if (element == null)
				{
					continue;
				}

				if (element.HasAttribute("fromServer") && element.HasAttribute("toServer"))
				{
					string fromServer = element.Attributes.GetNamedItem("fromServer").Value;
					string toServer = element.Attributes.GetNamedItem("toServer").Value;
					// A repeated fromServer overwrites the earlier mapping.
					_overrideServer[fromServer] = toServer;
				}
			}
		}
		
		private AppSettings() {}

		static private string AppSettingsFile
		{
			get
			{
				// The config file sits in the application folder, and the path is joined with a
				// backslash.
				return @Services.VALSAFENApplicationPath + @"\SStorage.exe.config";
			}
		}

		/// <summary>
		/// The Hashtable indexer returns null for a missing key, so settingsType then decides:
		/// throw, null or empty string. A value that is present is returned unchanged. An enum
		/// value outside the three reaches the default case and throws NotSupportedException.
		/// </summary>
		public static string GetSettings(string nameSection, StringSettingsType settingsType)
		{
			string val = (string)_appSettings[nameSection];
			if (val == null)
			{
				switch (settingsType)
				{
					case StringSettingsType.Required:
						throw new CorruptedConfigurationException(nameSection);
					case StringSettingsType.DefaultValueNull:
						return null;
					case StringSettingsType.DefaultValueEmpty:
						return string.Empty;
					default:
						throw new NotSupportedException();
				}				
			}

			return val;
		}

		public static string GetSettings(string nameSection)
		{
			return GetSettings(nameSection, StringSettingsType.DefaultValueNull);
		}
		
		/// <summary>
		/// Reads the string with the null default, so a missing key falls to settingsType. A
		/// present value goes through Convert.ToBoolean, which accepts "true" or "false" in any
		/// letter case and throws FormatException for text such as "1" or "yes".
		/// </summary>
		private static bool GetSettingsBoolean(string nameSection, BooleanSettingsType settingsType)
		{
			object val = GetSettings(nameSection);
			if (val == null)
			{
				switch (settingsType)
				{
					case BooleanSettingsType.Required:
						throw new CorruptedConfigurationException(nameSection);
					case BooleanSettingsType.DefaultValueFalse:
						return false;
					case BooleanSettingsType.DefaultValueTrue:
						return true;
					default:
						throw new NotSupportedException();
				}								
			}

			return Convert.ToBoolean(val);
		}

		/// <summary>
		/// A missing key reads as false.
		/// </summary>
		private static bool GetSettingsBoolean(string nameSection)
		{
			return GetSettingsBoolean(nameSection, BooleanSettingsType.DefaultValueFalse);
		}

		public static string LocalBackupDefaultFolder
		{	
			get 
			{
				// With the setting "Backups" this gives "<Documents>\Backups\". A missing setting
				// concatenates as empty, leaving two backslashes at the end.
				string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				return myDocuments + @"\" + GetSettings("LocalBackupDefaultFolder") + @"\";
			}
		}

		public static string DefaultRecoveryFolder
		{	
			get 
			{
				// Built the same way as LocalBackupDefaultFolder.
				string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				return myDocuments + @"\" + GetSettings("DefaultRecoveryFolder") + @"\";
			}
		}

		public static string StandardIcon
		{
			get { return GetSettings("StandardIcon"); }
		}
		public static string LiveProtectIcon
		{
			get { return GetSettings("LiveProtectIcon"); }
		}
		public static string LocalBackupIcon
		{
			get { return GetSettings("LocalBackupIcon"); }
		}

		public static bool EnableLiveProtect
		{
			get { return GetSettingsBoolean("EnableLiveProtect"); }
		}
		public static bool EnableAutoUpdate
		{
			get { return GetSettingsBoolean("EnableAutoUpdate"); }
		}
		public static bool EnablePMU
		{
			get { return GetSettingsBoolean("EnablePMU"); }
		}
		public static bool ShowLanguageMenu
		{
			get { return GetSettingsBoolean("ShowLanguageMenu"); }
		}
		public static bool ShowWizardMenu
		{
			get { return GetSettingsBoolean("ShowWizardMenu"); }
		}
		public static bool EncryptPassword
		{
			get { return GetSettingsBoolean("EncryptPassword"); }
		}

		public static bool ShowLocalBackup
		{
			get
			{				
				return false;
			}
		}

		public static bool ShowSplash
		{
			get
			{
				return GetSettingsBoolean("ShowSplash");
			}
		}

		public static bool EnableTrialAccountCreation
		{
			get { return GetSettingsBoolean("EnableTrialAccountCreation"); }
		}

		public static bool ShowAccountExpiryDate
		{
			get { return GetSettingsBoolean("ShowAccountExpiryDate"); }
		}

		public static string ApplicationName
		{
			get { return GetSettings("ApplicationName"); }
		}

		/// <summary>
		/// Required: a missing key throws CorruptedConfigurationException instead of defaulting to
		/// false.
		/// </summary>
		public static bool CreateAccountWithCustomerType
		{
			get { return GetSettingsBoolean("CreateAccountWithCustomerType", BooleanSettingsType.Required); }
		}

		public static string CustomerTypeCode
		{
			get { return GetSettings("CustomerTypeCode", StringSettingsType.Required); }
		}

		/// <summary>
		/// Required: a missing key throws CorruptedConfigurationException on every read.
		/// </summary>
		public static string SoapUserName
		{
			get { return GetSettings("SoapUserName", StringSettingsType.Required); }
		}

		public static string SoapPassword
		{
			get { return GetSettings("SoapPassword", StringSettingsType.Required); }
		}

		public static string ApplicationCaption
		{
			get { return GetSettings("ApplicationCaption"); }
		}

		public static string CopyrightCaption
		{
			get { return GetSettings("Copyright"); }
		}
		
		/// <summary>
		/// Fixed value, not read from the file.
		/// </summary>
		public static ConfigurationType ConfigurationType
		{
			get { return ConfigurationType.VALSAFEN; }
		}

		public static string UrlWSUsers
		{
			get { return GetSettings("UrlWSUsers"); }
		}
		public static string UrlWSDataProcessing
		{
			get { return GetSettings("UrlWSDataProcessing"); }
		}
		public static string UrlWSRecoverVB
		{
			get { return GetSettings("UrlWSRecoverVB"); }
		}
		public static string UrlWSConfig
		{
			get { return GetSettings("UrlWSConfig"); }
		}
		public static string UrlWSUtilities
		{
			get { return GetSettings("UrlWSUtilities"); }
		}
		public static string UrlWSAuthentication
		{
			get { return GetSettings("UrlWSAuthentication"); }
		}
		public static string UrlWSUserService
		{
			get { return GetSettings("UrlWSUserService"); }
		}
		public static string UrlUpgrade
		{
			get { return GetSettings("UrlUpgrade"); }
		}
		public static string UrlPMUOrder
		{
			get { return GetSettings("UrlPMUOrder"); }
		}
		public static string UrlPartnerCreateAccount
		{
			get { return GetSettings("UrlPartnerCreateAccount"); }
		}

		public static bool Debug
		{
			// Unlike the other flags, an absent Debug key reads as true.
			get { return GetSettingsBoolean("Debug", BooleanSettingsType.DefaultValueTrue); }
		}

		public static string ImagePath
		{
			// Reads the key "ImagesPath".
			get { return GetSettings("ImagesPath"); }
		}

		/// <summary>
		/// Returns null for null. Otherwise it returns the mapped address when the override table
		/// exists and holds an exact, case-sensitive match. In every other case it returns
		/// fromServer unchanged. Each branch traces which case applied.
		/// </summary>
		public static string GetServerOverride(string fromServer)
		{
			if (fromServer == null)
			{
				return null;
			}

			if (_overrideServer == null)
			{
				SysLog.Trace("ServerOverride disabled. Using url {0}.", fromServer);
				return fromServer;
			}

			Object overrideObj = _overrideServer[fromServer];
			if (overrideObj == null)
			{
				SysLog.Trace("ServerOverride enabled. Url {0} not override.", fromServer);
				return fromServer;
			}

			SysLog.Trace("Override UserIp from {0} to {1}.", fromServer, overrideObj);
			return (string)overrideObj;
		}

		public enum BooleanSettingsType
		{
			Required,
			DefaultValueFalse,
			DefaultValueTrue,
		}

		public enum StringSettingsType
		{
			Required,
			DefaultValueNull,
			DefaultValueEmpty,
		}

		public static string UrlOnlineHelp
		{
			get { return GetSettings("UrlOnlineHelp"); }
		}

		public static string UrlMyAccountPage
		{
			get { return GetSettings("UrlMyAccountPage"); }
		}

		public static string UrlWSBCreateAccount
		{
			get { return GetSettings("UrlWSBCreateAccount"); }
		}

		public static string UrlBetaFeedback
		{
			// Reads the key "BetaFeedbackURL".
			get { return GetSettings("BetaFeedbackURL"); }
		}

		public static string UrlOnlineSupport
		{
			get { return GetSettings("UrlOnlineSupport"); }
		}

		public static bool EnableSound
		{
			get { return GetSettingsBoolean("EnableSound"); }
		}

		// Get the culture for the application (maybe specific or neutral).
		// Note: to configure the wanted culture edit the file SStorage.exe.config
		// and look for the appSettings key "Language".
        public static CultureInfo Culture
		{
			get
			{
				// Traces: "en-US" is specific and longer than two characters, so it becomes
				// neutral "en". "en" is neutral and is kept. Unset stays invariant. An
				// unrecognised name throws from the CultureInfo constructor and is not caught
				// here.
				CultureInfo wantedCulture = CultureInfo.InvariantCulture;

				string language = GetSettings("Language");
				if (language != null)
				{
					wantedCulture = new CultureInfo(language);
				}

				// The null check also keeps the invariant culture when Language is unset.
				if (!wantedCulture.IsNeutralCulture && language != null && language.Length > 2)
				{
					wantedCulture = new CultureInfo(language.Substring(0, 2));
				}

				return wantedCulture;
			}
		}

		// Get the culture for the formatting in current application (specific).
		public static CultureInfo SpecificCulture
		{
			get
			{
				// A neutral name such as "fr" is turned into a specific culture by
				// CreateSpecificCulture. A specific name such as "fr-CA" is kept as given. Unset
				// returns the invariant culture.
				CultureInfo wantedCulture = CultureInfo.InvariantCulture;

				string language = GetSettings("Language");
				if (language != null)
				{
					wantedCulture = new CultureInfo(language);
				}

				if (wantedCulture.IsNeutralCulture)
				{
					wantedCulture = CultureInfo.CreateSpecificCulture(wantedCulture.Name);
				}

				return wantedCulture;
			}
		}
		
		/// <summary>
		/// The time and date formats are fixed and do not follow Culture or SpecificCulture.
		/// </summary>
		static public string TimeFormat
		{
			get 
			{
				string format = "hh:mm tt";
				return format;
			}
		}
		
		static public string ShortDateFormat
		{
			get 
			{
				string format = "MM/dd/yyyy";
				return format;
			}
		}

		static public string LongDateFormat
		{
			get 
			{
				string format = "dddd dd MMMM yyyy";
				return format;
			}
		}

		public static string TempDir
		{
			// Null when the key is missing.
			get { return GetSettings("TempDir"); }
		}
	
	}
}
