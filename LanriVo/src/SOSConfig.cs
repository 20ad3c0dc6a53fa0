using System;
using System.Collections;
using System.Collections.Generic;

namespace LanriVo
{
	/// <summary>
	/// SOSConfig provides configuration via restriction of key type and pattern. It supports predefined keys that cannot be changed
	/// or removed from configuration. Read only access to the functions of SOSConfig. 
	/// Usage to get a key
	/// bool flag = SOSConfig.Keys.GetKeyValueAsBool("applicationname");
	/// string key = SOSConfig.Keys.GetKeyValueAsString (applicationname);
	/// </summary>
	public sealed class SOSConfig : ApplicationConfig
	{
		/// <summary>
		/// Cached result of the last Validate call; meaningful only while validated is true.
		/// </summary>
		private bool isValid;
		private bool validated;
		/// <summary>
		/// Property IsValid for whole configuration(validation of each predefined key)
		/// </summary>
		public bool IsValid
		{
			get
			{
				// Validation runs at most once per load; Load clears the flag so a new file is
				// checked again on the next read.
				if (!validated)
				{
					string sText;
					// The error text is discarded here; callers that need it must call Validate
					// directly.
					isValid = Validate (out sText);
				}
				return isValid;
			}
		}

		public override bool Load(string path)
		{
			// Reset before loading so IsValid does not report the result for the previous file.
			validated = false;
			return base.Load (path);
		}

		/// <summary>
		/// Compare config file perception of each key with set of defined predefined keys. 
		/// </summary>
		/// <param name="summaryErrorText">Return text with type of error for Client</param>
		/// <returns></returns>
		public bool Validate(out string summaryErrorText)
		{
			bool result = true;
			summaryErrorText = "";
			// First pass: every key present in the file must have a predefined entry, otherwise it
			// has no type or requirement rules to check against.
			foreach(DictionaryEntry keyPair in keys)
			{
				// Lookup is by exact key name, so a key that differs only in case from a
				// predefined one is reported as new.
				if (!predefinedKeys.ContainsKey((string)keyPair.Key))
				{
					summaryErrorText += String.Format ("\nKey '{0}' is new and requirements aren't set.",keyPair.Key);
					result = false;
				}
			}
			TValidateResult validResult;
			string errorText;
			// Second pass: each predefined key is checked for presence, emptiness and type, so one
			// call reports every problem rather than stopping at the first.
			foreach (KeyValuePair<string,Key> pair in predefinedKeys)
			{
				validResult = Keys.KeyIsValid(pair.Value.Name, pair.Value.KeyType, pair.Value.Required, pair.Value.CanBeEmpty);
				errorText = "";
				// Any other result leaves errorText empty and the key counts as valid.
				switch (validResult)
				{
					case TValidateResult.Empty:
						errorText = "\nKey '{0}' is empty.";
						break;
					case TValidateResult.Required:
						errorText = "\nKey '{0}' is required.";
						break;
					case TValidateResult.WrongFormat:
						errorText = "\nKey '{0}' has wrong format.";
						break;
				}
				// Each message starts with a newline, so the summary begins with one, e.g. "\nKey
				// 'Debug' has wrong format."
				if (errorText != "")
				{
					summaryErrorText += String.Format (errorText, pair.Value.Name);
					result = false;
				}
			}
			// Set even when validation fails, so IsValid returns the cached false until the next
			// Load.
			validated = true;
			return result;
		}
		/// <summary>
		/// Requirement rules for one predefined key; RegExpression is stored but Validate does not
		/// pass it on.
		/// </summary>
		public struct Key
		{
			private readonly string name;
			private readonly Type keyType;
			private readonly bool required;
			private readonly string regExp;
			private readonly bool canBeEmpty;
			public string Name { get { return name; } }
			public string RegExpression { get { return regExp; } }
			public Type KeyType { get { return keyType; } }
			public bool Required { get { return required; } }
			public bool CanBeEmpty { get { return canBeEmpty; } }
			/// <summary>
			/// Defaults: string type, required, must not be empty, no pattern.
			/// </summary>
			public Key(string name) : this(name, typeof(string)){}
			/// <summary>
			/// Required string key; only emptiness is configurable.
			/// </summary>
			public Key(string name, bool canBeEmpty) : this (name, typeof(string), true, canBeEmpty){}
			public Key(string name, string regExp) : this(name, typeof(string), true, false, regExp){}
			public Key(string name, Type keyType) : this(name, keyType, true) {}
			/// <summary>
			/// Keys built through this overload may never be empty.
			/// </summary>
			public Key(string name, Type keyType, bool required) : this(name, keyType, required, false) {}
			public Key(string name, Type keyType, bool required, bool canBeEmpty) : this(name, keyType, required, canBeEmpty, "") {}
			public Key(string name, Type keyType, bool required, bool canBeEmpty, string regExp)
			{
				this.name = name;
				this.keyType = keyType;
				this.required = required;
				this.regExp = regExp;
				this.canBeEmpty = canBeEmpty;
			}
		}
		private readonly Dictionary<string,Key> predefinedKeys;
		/// <summary>
		/// Private so that instances come only from the Keys singleton accessor.
		/// </summary>
		private SOSConfig()
		{
			predefinedKeys = new Dictionary<string,Key>();
			Key[] predefs = {
								// Debugging
								new Key("Debug",typeof(bool)),

								// Application Name
								new Key("ApplicationName"),
								// Which type of customer are we?
								new Key("CustomerTypeCode"),
								// The caption shown at the top of the log in screen
								new Key("ApplicationCaption"),

								new Key("Language",typeof(string),false,true), // which lang file to use.
								new Key ("ShowLanguageMenu",typeof(bool)),
								new Key ("ShowWizardMenu",typeof(bool)),
								
								// Should the SOSUA encyrpt and decrypt the password in the registry and sent to the server.
								new Key ("EncryptPassword",typeof(bool)),
								// Should we enable free trial account creation from the login screen
								new Key ("EnableTrialAccountCreation",typeof(bool)),
								new Key ("ShowAccountExpiryDate",typeof(bool)),
								// This setting allow us to change the default destination of the recovery
								//	plus overide the automatic populate base on what is available on the server
								new Key ("DefaultRecoveryFolder"),	// Use special symbol [all] for all disk
								new Key ("EnablePMU",typeof(bool)),		// If I set this key to false then it will be no attempt to download the pmus.
								new Key("FileCountSize", typeof(int)), // number of files and there total size
								
								// Web Service URLS
								new Key("UrlWSUsers"),
								new Key("UrlWSClientService"),
								new Key("UrlWSDataProcessing"),
								new Key("UrlWSConfig"),
								new Key("UrlWSRecoverVB"),
								new Key("UrlWSUtilities"),
								new Key("UrlWSUserService"),

								// Client HTML pages URLS
								new Key ("UrlUpgrade"),
								new Key ("UrlPMUOrder"),
								new Key ("UrlOnlineHelp"),
								new Key ("UrlOnlineSupport"),
								new Key ("UrlMyAccountPage"),

								// Also direct to iSeries used by Server Management wizards
								new Key ("UrlWSRecoverServer"),
								
								// Images URLS
								new Key ("StandardIcon"),	
								new Key ("SchedProgressIcon"),
								new Key ("TrayIconBlue"),
								new Key ("TrayIconNoBold"),
								new Key ("TrayIconGrey"),
								new Key ("PMUDialogueIcon"),
								new Key ("AutoUpdaterIcon"),
								
								// Custom application media image path
								new Key ("ImagesPath"),

								// Custom application media relative to the ImagesPath element
								new Key("AppIcon"),
								new Key("ClassicView_Logo"),
								new Key("MessageScreen"),
								new Key("WaitAjaxBig"),
								new Key("WaitAjaxSmall"),
								new Key("Refresh"),
								new Key("MenuAbout"),
								new Key("MenuBackupNow"),
								new Key("MenuDelete"),
								new Key("MenuRecover"),
								new Key("MenuRefresh"),
								new Key("MenuReserve"),
								new Key("MenuUpgrade"),
								new Key("MenuWizard"),
								new Key ("Wizards.Logo"),
								new Key ("Wizards.ClassicViewButton_Active"),
								new Key ("Wizards.ClassicViewButton_Normal"),
								new Key ("Wizards.Background"),
								new Key ("Wizards.CancelButton_Normal"),
								new Key ("Wizards.CancelButton_Active"),
								new Key ("Wizards.NextButton_Normal"),
								new Key ("Wizards.NextButton_Active"),
								new Key ("Wizards.PrevButton_Normal"),
								new Key ("Wizards.PrevButton_Active"),
								new Key ("Wizards.PrevButton_Disabled"),
								new Key ("Wizards.FinishButton_Normal"),
								new Key ("Wizards.FinishButton_Active"),	
								new Key ("LaunchForm.Background"),
								new Key ("LaunchForm.Logo"),
								new Key ("LaunchForm.OnlineBackup_Normal"),
								new Key ("LaunchForm.OnlineBackup_Active"),
								new Key ("LaunchForm.OnlineRecover_Normal"),
								new Key ("LaunchForm.OnlineRecover_Active"),
								new Key ("LaunchForm.LocalBackup_Normal"),
								new Key ("LaunchForm.LocalBackup_Active"),
								new Key ("LaunchForm.LocalRecover_Normal"),
								new Key ("LaunchForm.LocalRecover_Active"),
								new Key ("LaunchForm.MessageArea_Normal"),
								new Key ("LaunchForm.MessageArea_Active"),
								new Key ("LaunchForm.AdvancedButton_Active"),
								new Key ("LaunchForm.AdvancedButton_Normal"),
								new Key ("LaunchForm.Close_Active"),
								new Key ("LaunchForm.Close_Normal"),

								new Key ("PackagesPath",true),

								new Key ("UseFreeCap",typeof(bool)),
								
								// If this is set to false then it take data from xfile
								new Key ("UseSoapAndXfileSettings", typeof(bool)),

								new Key("SchedProgressPicture"),
								new Key("MessageScreenPicture"),
								new Key ("SOSUAUseDotNetCopySystem",typeof(bool)),
								new Key ("ReportsEmailDomain"),
								new Key ("gbLocalisationDebuggingOn",typeof(bool)),
								new Key("SOSUALocalizedMode",typeof(bool)),
								new Key("SOSUA_PmuSizeOfFileToIgnoreInKB",typeof(int)),
								new Key("SOSUA_transfer_portionSize"),
								new Key("SOSUA_GUI_disablePauseButton",typeof(bool)),
								new Key("SOSUA_email_address_for_verbose_logs"),
								new Key("SOSUA_Debug2_On",typeof(bool)),

								new Key ("EnableLiveProtect",typeof(bool)),
								new Key ("LiveProtectIcon"),
								new Key ("ShowLocalBackup",typeof(bool)),
								new Key ("LocalBackupDefaultFolder"),
								new Key ("LB.FinishScreen"),
								new Key ("LocalBackupMainIcon"),
								new Key ("LocalBackupNormalTrayIcon"),
								new Key ("LocalBackupGrayedTrayIcon"),
								new Key ("LocalBackupFailIcon"),
								new Key ("EnableAutoUpdate",typeof(bool)),
								new Key ("UpdateServiceURL"),
								new Key ("EnableCtxMenu",typeof(bool)),
								new Key ("CtxMenuBitmap"),
								new Key ("TextColor_OnlineBackupWizard_LeftPanel"),
								new Key ("TextColor_OnlineBackupWizard_Header"),
								new Key ("TextColor_OnlineBackupWizard_Container"),
								new Key ("TextColor_OnlineRestoreWizard_LeftPanel"),
								new Key ("TextColor_OnlineRestoreWizard_Header"),
								new Key ("TextColor_OnlineRestoreWizard_Container"),
								new Key ("TextColor_LocalBackupWizard_LeftPanel"),
								new Key ("TextColor_LocalBackupWizard_Header"),
								new Key ("TextColor_LocalBackupWizard_Container"),
								new Key ("TextColor_LocalRestoreWizard_LeftPanel"),
								new Key ("TextColor_LocalRestoreWizard_Header"),
								new Key ("TextColor_LocalRestoreWizard_Container"),
								new Key("Parameter",typeof(bool)),

								new Key("LiveProtectedOverlayIconIndex",typeof(int), false),
								new Key("SharedOverlayIconIndex",typeof(int), false),

								new Key("LiveProtectedOverlayIcon", typeof(string), false),
								new Key("EnableSound", typeof(bool), false),
								new Key("NordaRixTrackIcon", typeof(string), false),
								new Key("EnableProtectedOverlayIcon", typeof(bool), false),
								new Key("ProtectedOverlayIconIndex", typeof(int), false),
								new Key("ProtectedOverlayIcon", typeof(string), false),

								new Key("CreateAccountWithCustomerType", typeof(bool), false),
								new Key("EnableLiveProtectedOverlayIcon", typeof(bool), false),
								new Key("BackedupOverlayIconIndex", typeof(int), false),
								new Key("SharedOverlayIcon", typeof(string), false),
								new Key("EnableSharedOverlayIcon", typeof(bool), false),
								new Key("TempDir", typeof(string), false),
								new Key("TextColor_WizardHomePages", typeof(string), false),
								new Key("BackedupOverlayIcon", typeof(string), false),
								new Key("EnableBackedupOverlayIcon", typeof(bool), false),
								new Key("CachePath", typeof(string), true, true),

								new Key("TempPath", typeof(string), true, true),
								new Key("bTetherMode", typeof(bool), true, false),
								new Key("VendorIDProductID", typeof(string), true, true),
								
								new Key("SOSUA_IntelliCacheThresholdInKB",typeof(int), true, false),
								new Key("SplashScreen",typeof(string), true, false),
								new Key("SendTestEmailEnabled",typeof(bool), true, false),
								new Key ("TextColor_ManageMyAccount"),
								new Key("SOSUA_transfer_max_portionSize",typeof(int), true, false),
								new Key ("TextColor_LoginScreen_Text"),
								new Key ("TextColor_AboutScreen_Text")
							};
			// Dictionary.Add throws on a duplicate name, so adding a key twice to the list above
			// makes construction fail.
			foreach (Key key in predefs)
			{
				predefinedKeys.Add(key.Name, key);
			}
		}

		/// <summary>
		/// Hides the base accessor so callers get the SOSConfig type with its predefined-key rules.
		/// </summary>
		public static new SOSConfig Keys
		{
			get
			{
				// Double-checked locking: the outer test avoids taking the lock once the instance
				// exists.
				if ( instance == null ) 
				{
					//only one thread can be inside this locked section at a time
					lock(syncRoot)
					{
						//check again, because a second thread may get through the first if
						//before the first thread enters this locked block
						if ( instance == null ) instance = new SOSConfig();
					}
				}
				// The shared instance field is typed by the base class, hence the cast.
				return (SOSConfig)((object)instance);
			}
		}
	}
}
