/*
 * Loads the skin images and icons used by the forms and keeps each one in memory once it has been
 * loaded. Most properties pass a settings key to GetImageFromSettings or GetIconFromSettings. That
 * method gets a file name from AppSettings and passes it to GetImageFromFile or GetIconFromFile.
 * The IxroTix properties skip the settings step and pass a fixed relative name. Both routes end in
 * LoadImageFile or LoadIconFile, which prefix ImagesPath. The three static fields hold state for
 * all callers: the resolved folder, the set of names already tried and the loaded objects.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.IO.IsolatedStorage;

namespace LanriVo
{
	/// <summary>
	/// Static access to skin images and icons. Files are found under ImagesPath and cached by file
	/// name for the life of the process.
	/// </summary>
	public sealed class ImageResource
	{
		#region constructor
		/// <summary>
		/// Every member is static, so the private constructor only stops callers from creating
		/// instances.
		/// </summary>
		private ImageResource()
		{
		}
		#endregion

		#region images access

		/// <summary>
		/// The null value is what marks the folder as not yet resolved, so ImagesPath computes it
		/// on its first read.
		/// </summary>
		private static string _ImagesPath = null;

        /// <summary>
        /// Computed once and then reused, so a later change to AppSettings.ImagePath has no effect.
        /// A null or blank setting falls back to the "Images" folder under the application path.
        /// </summary>
        public static string ImagesPath
        {
            get
            {
                // For example, a setting of "Skins" gives the application path followed by \Skins.
                // A null, empty or all-space setting gives the application path followed by
                // \Images.
                if (_ImagesPath == null)
                {
                    string relativePath = AppSettings.ImagePath;
                    // The trimmed value is only tested, not kept. A setting of " Skins" therefore
                    // gives a folder name that starts with a space.
                    if (relativePath == null || relativePath.Trim().Length == 0)
                    {
                        // use the image path relative to main program
                        relativePath = "Images";
                    }
                    // The relative path is joined with a backslash, so it should not start with
                    // one.
                    _ImagesPath = LanriVo.Services.VALSAFENApplicationPath + @"\" + relativePath;
                }
                // Every loader prefixes this value, and every cache key is relative to it, so the
                // cache stays valid because the folder never changes.
                return _ImagesPath;
            }
        }

		/// <summary>
		/// Each settings-backed property maps a settings key to a file name. It returns null when
		/// the key, file or image is missing or unreadable, so callers must allow null.
		/// </summary>
		public static Image LocalBackupBackground
		{
			get
			{
				// The settings lookup runs on every read. Only the file load is cached. If the
				// setting for this key later names a file not yet tried, that new file is loaded.
				return GetImageFromSettings("LB.FinishScreen");
			}
		}

		public static Image ClassicViewLogo
		{
			get
			{
				return GetImageFromSettings("ClassicView_Logo");
			}
		}

		public static Image SplashImage
		{
			get
			{
				return GetImageFromSettings("SplashScreen");
			}
		}

		public static Image MessageImage
		{
			get
			{
				return GetImageFromSettings("MessageScreen");
			}
		}

		#region Wizard

		public static Icon AppIcon
		{
            get
            {
                // This goes through the icon route, so the named file must be readable by the Icon
                // constructor and not just by Image.FromFile.
                return GetIconFromSettings("AppIcon");
            }
		}

		public static Image WizardLogo
		{
			get
			{
				return GetImageFromSettings("Wizards.Logo");
			}
		}

		public static Image WizardBackground
		{
			get
			{
				return GetImageFromSettings("Wizards.Background");
			}
		}

		public static Image WizardClassicViewButtonActive
		{
			get
			{
				// The cache is keyed by file name, not by settings key. Two keys that name the
				// same file get the same Image instance.
				return GetImageFromSettings("Wizards.ClassicViewButton_Active");
			}
		}

		public static Image WizardClassicViewButtonNormal
		{
			get
			{
				return GetImageFromSettings("Wizards.ClassicViewButton_Normal");
			}
		}

		public static Image WizardCancelButtonNormal
		{
			get
			{
				return GetImageFromSettings("Wizards.CancelButton_Normal");
			}
		}

		public static Image WizardCancelButtonActive
		{
			get
			{
				return GetImageFromSettings("Wizards.CancelButton_Active");
			}
		}

		public static Image WizardNextButtonNormal
		{
			get
			{
				return GetImageFromSettings("Wizards.NextButton_Normal");
			}
		}

		public static Image WizardNextButtonActive
		{
			get
			{
				return GetImageFromSettings("Wizards.NextButton_Active");
			}
		}

		public static Image WizardPrevButtonNormal
		{
			get
			{
				return GetImageFromSettings("Wizards.PrevButton_Normal");
			}
		}

		public static Image WizardPrevButtonActive
		{
			get
			{
				return GetImageFromSettings("Wizards.PrevButton_Active");
			}
		}

		public static Image WizardPrevButtonDisabled
		{
			get
			{
				return GetImageFromSettings("Wizards.PrevButton_Disabled");
			}
		}

		public static Image WizardFinishButtonNormal
		{
			get
			{
				return GetImageFromSettings("Wizards.FinishButton_Normal");
			}
		}

		public static Image WizardFinishButtonActive
		{
			get
			{
				return GetImageFromSettings("Wizards.FinishButton_Active");
			}
		}

		#endregion

		#region LaunchForm

		public static Image LaunchFormBackground
		{
			get
			{
				// The LaunchForm images follow the Normal/Active pairing. Each state is a separate
				// key and a separate file, and each is loaded on its first read.
				return GetImageFromSettings("LaunchForm.Background");
			}
		}
	
		public static Image LaunchFormLogo
		{
			get
			{
				return GetImageFromSettings("LaunchForm.Logo");
			}
		}

		public static Image LaunchFormOnlineBackupNormal
		{
			get
			{
				return GetImageFromSettings("LaunchForm.OnlineBackup_Normal");
			}
		}
	
		public static Image LaunchFormOnlineBackupActive
		{
			get
			{
				return GetImageFromSettings("LaunchForm.OnlineBackup_Active");
			}
		}

		public static Image LaunchFormOnlineRecoverNormal
		{
			get
			{
				return GetImageFromSettings("LaunchForm.OnlineRecover_Normal");
			}
		}
	
		public static Image LaunchFormOnlineRecoverActive
		{
			get
			{
				return GetImageFromSettings("LaunchForm.OnlineRecover_Active");
			}
		}

		public static Image LaunchFormLocalBackupNormal
		{
			get
			{
				return GetImageFromSettings("LaunchForm.LocalBackup_Normal");
			}
		}
	
		public static Image LaunchFormLocalBackupActive
		{
			get
			{
				return GetImageFromSettings("LaunchForm.LocalBackup_Active");
			}
		}

		public static Image LaunchFormLocalRecoverNormal
		{
			get
			{
				return GetImageFromSettings("LaunchForm.LocalRecover_Normal");
			}
		}
	
		public static Image LaunchFormLocalRecoverActive
		{
			get
			{
				return GetImageFromSettings("LaunchForm.LocalRecover_Active");
			}
		}

		public static Image LaunchFormMessageAreaNormal
		{
			get
			{
				return GetImageFromSettings("LaunchForm.MessageArea_Normal");
			}
		}
	
		public static Image LaunchFormMessageAreaActive
		{
			get
			{
				return GetImageFromSettings("LaunchForm.MessageArea_Active");
			}
		}
		
		public static Image LaunchFormAdvancedButtonNormal
		{
			get
			{
				return GetImageFromSettings("LaunchForm.AdvancedButton_Normal");
			}
		}
	
		public static Image LaunchFormAdvancedButtonActive
		{
			get
			{
				return GetImageFromSettings("LaunchForm.AdvancedButton_Active");
			}
		}

		public static Image LaunchFormCloseActive
		{
			get
			{
				return GetImageFromSettings("LaunchForm.Close_Active");
			}
		}
	
		public static Image LaunchFormCloseNormal
		{
			get
			{
				return GetImageFromSettings("LaunchForm.Close_Normal");
			}
		}
	
		#endregion

		public static Image WaitAjaxBig
		{
			get
			{
				// The object returned is the shared cached one. Anything a caller changes on it is
				// seen by every other caller.
				return GetImageFromSettings("WaitAjaxBig");
			}
		}		

		/// <summary>
		/// These images use fixed file names under ImagesPath, not settings keys. They share the
		/// same cache as the settings-backed images.
		/// </summary>
		public struct IxroTix
		{
			#region Wizard IxroTix
			/// <summary>
			/// The struct has no instance fields, so it only groups these static names. Each name
			/// is relative to ImagesPath and includes the IxroTix_Wizard subfolder.
			/// </summary>
			public static Image Background
			{
				get
				{
					// The doubled backslash is one backslash in a normal C# string. The cache key
					// is this relative text, so this file is loaded only once.
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_Backgroundforsteps_w_name.gif");
				}
			}

			public static Image BackupStep1Stripe
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_BackupStep1Stripe.gif");
				}
			}

			public static Image BackupStep2Stripe
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_BackupStep2Stripe.gif");
				}
			}

			public static Image BackupStep3Stripe
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_BackupStep3Stripe.gif");
				}
			}

			public static Image BackupStep4Stripe
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_BackupStep4Stripe.gif");
				}
			}

			public static Image RecoveryStep1Stripe
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_RecoveryStep1Stripe.gif");
				}
			}

			public static Image RecoveryStep2Stripe
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_RecoveryStep2Stripe.gif");
				}
			}

			public static Image RecoveryStep3Stripe
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_RecoveryStep3Stripe.gif");
				}
			}
			
			public static Image Logo
			{
				get
				{
					// Image.FromFile picks the decoder from the file content, so this JPEG goes
					// through the same loader as the GIF and PNG files.
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_logo.jpg");
				}
			}

			public static Image Clock
			{	
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_IconClock.png");
				}
			}

			public static Image Info
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_IconInfo.png");
				}
			}

            public static Image ButtonClose
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_Close.gif");
				}
			}

            public static Image ButtonMinimize
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_Minimize.gif");
				}
			}

			public static Image ButtonExitActive
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonExit_Active.gif");
				}
			}

			public static Image ButtonExitDisabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonExit_Disabled.gif");
				}
			}

			public static Image ButtonExitNormal
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonExit_Normal.gif");
				}
			}

			public static Image ButtonBackActive
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonBack_Active.gif");
				}
			}

			public static Image ButtonBackDisabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonBack_Disabled.gif");
				}
			}

			public static Image ButtonBackNormal
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonBack_Normal.gif");
				}
			}

			public static Image ButtonNext_Active
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonNext_Active.gif");
				}
			}

			public static Image ButtonNext_Disabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonNext_Disabled.gif");
				}
			}

			public static Image ButtonNext_Normal
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonNext_Normal.gif");
				}
			}

			public static Image ButtonFinish_Active
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonFinish_Active.gif");
				}
			}

			public static Image ButtonFinish_Disabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonFinish_Disabled.gif");
				}
			}

			public static Image ButtonFinish_Normal
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_ButtonFinish_Normal.gif");
				}
			}

			/// <summary>
			/// The checkbox and radio images are separate files, one for each checked and enabled
			/// state. Each is loaded only when it is first drawn.
			/// </summary>
			public static Image CheckBox_CheckedDisabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbox_on_disabled.png");
				}
			}

			public static Image CheckBox_Checked
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbox_on.png");
				}
			}

			public static Image CheckBox_NoCheckedDisabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbox_off_disabled.png");
				}
			}

			public static Image CheckBox_NoChecked
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbox_off.png");
				}
			}

			public static Image RadioButton_CheckedDisabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbullet_on_disabled.png");
				}
			}

			public static Image RadioButton_Checked
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbullet_on.png");
				}
			}

			public static Image RadioButton_NoCheckedDisabled
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbullet_off_disabled.png");
				}
			}

			public static Image RadioButton_NoChecked
			{
				get
				{
					return ImageResource.GetImageFromFile("IxroTix_Wizard\\BT_checkbullet_off.png");
				}
			}

			#endregion
		}

        public static Image WaitAjaxSmall
		{
			get
			{
				return GetImageFromSettings("WaitAjaxSmall");
			}
		}		

        public static Image Refresh
        {
            get
            {
                return GetImageFromSettings("Refresh");
            }
        }

        public static Image NordaRixTrack
        {
            get
            {
                // The key name ends in Icon, but this property uses the image route. The file is
                // decoded with Image.FromFile and an Image is returned.
                return GetImageFromSettings("NordaRixTrackIcon");
            }
        }

        public static Icon LiveProtectIcon
        {
            get
            {
                // LoadIconFile reads the file with the Icon constructor. A file that it cannot
                // read is logged there and gives null.
                return GetIconFromSettings("LiveProtectIcon");
            }
        }

        public static Icon LocalBackupIcon
        {
            get
            {
                return GetIconFromSettings("LocalBackupIcon");
            }
        }

        public static Icon MenuAbout
        {
            get
            {
                // The menu icons also come from the shared cache, so every menu that asks for one
                // gets the same Icon instance.
                return GetIconFromSettings("MenuAbout");
            }
        }
        
        public static Icon MenuBackupNow
        {
            get
            {
                return GetIconFromSettings("MenuBackupNow");
            }
        }

        public static Icon MenuDelete
        {
            get
            {
                return GetIconFromSettings("MenuDelete");
            }
        }

        public static Icon MenuRecover
        {
            get
            {
                return GetIconFromSettings("MenuRecover");
            }
        }

        
        public static Icon MenuRefresh
        {
            get
            {
                return GetIconFromSettings("MenuRefresh");
            }
        }

        public static Icon MenuReserve
        {
            get
            {
                return GetIconFromSettings("MenuReserve");
            }
        }

        public static Icon MenuUpgrade
        {
            get
            {
                return GetIconFromSettings("MenuUpgrade");
            }
        }

        public static Icon MenuWizard
        {
            get
            {
                return GetIconFromSettings("MenuWizard");
            }
        }

        public static Icon AutoUpdaterIcon
        {
            get
            {
                // As with the other icon properties, this file name must not also be requested
                // through the image route, or one of the two routes returns null.
                return GetIconFromSettings("AutoUpdaterIcon");
            }
        }

		public static Image HomePageBackground
		{
			get
			{
				return GetImageFromSettings("HomePage.Background");
			}
		}

		/// <summary>
		/// Images of the Belnetia skin.
		/// </summary>
		public sealed class Belnetia
		{
			/// <summary>
			/// Belnetia has only static members, and the private constructor stops it from being
			/// created.
			/// </summary>
			private Belnetia()
			{
			}

			public static Image Background
			{
				get
				{
					// The Belnetia prefix is written into the key text. Renaming the nested
					// classes does not change which setting is read.
					return GetImageFromSettings("Belnetia.Background");
				}
			}

			public sealed class HomePage
			{
				private HomePage()
				{
				}

				public static Image Close_Active
				{
					get
					{
						// The key joins the skin, page and element names with dots. The setting of
						// that exact name must exist, or the result is null.
						return GetImageFromSettings("Belnetia.HomePage.Close_Active");
					}
				}

				public static Image Close_Normal
				{
					get
					{
						return GetImageFromSettings("Belnetia.HomePage.Close_Normal");
					}
				}
			}
		}

		#region methods
        /// <summary>
        /// Never throws. Any failure is logged with the key and the resolved file name, and the
        /// method returns null.
        /// </summary>
        public static Image GetImageFromSettings(string keyName)
        {
			// This is declared before the try so that the catch can report the name, if the
			// settings lookup got that far.
			string fileName = null;

			try
			{
				// A null result is passed on as it is. In GetImageFromFile the Hashtable indexer
				// throws ArgumentNullException for it, which is caught and logged there, so null
				// comes back without reaching the catch below.
				fileName   = AppSettings.GetSettings(keyName);

				Image image = GetImageFromFile(fileName);

                // The trace shows only whether an image came back. A missing file and a name that
                // was already tried and failed look the same here.
                SysLog.Trace("Load image keyName = \"{0}\" ; image = {1}", keyName, ((image == null)? "(null)" : "(not null)"));
                return image;
			}
			catch (Exception ex)
			{
				// String.Format prints null as empty text. The placeholder makes a failed settings
				// lookup visible in the log.
				if (fileName == null) { fileName = "(null)"; }
				// The log text says ImageService.GetImage, so log searches must use that text and
				// not this class name.
				SysLog.LogError(ex, String.Format("ImageService.GetImage(key = {0}); filename = {1}", keyName, fileName));
                return null;
			}
        }

        /// <summary>
        /// Same rules as GetImageFromSettings, but for icons.
        /// </summary>
        public static Icon GetIconFromSettings(string keyName)
        {
			string fileName = null;

			try
			{
				// As in the image route, a null file name comes back as null through the catch in
				// GetIconFromFile.
				fileName   = AppSettings.GetSettings(keyName);

                Icon icon = GetIconFromFile(fileName);

                SysLog.Trace("Load icon keyName = \"{0}\" ; icon = {1}", keyName, ((icon == null)? "(null)" : "(not null)"));
                return icon;
			}
			catch (Exception ex)
			{
				if (fileName == null) { fileName = "(null)"; }
				// This log text names ImageService.GetIconFromSettings.
				SysLog.LogError(ex, String.Format("ImageService.GetIconFromSettings(key = {0}); filename = {1}", keyName, fileName));
                return null;
			}
        }

		/// <summary>
		/// Records every file name already tried, including those whose load gave null. A missing
		/// or broken file is therefore tried only once and stays null until restart.
		/// </summary>
		private static Hashtable tbl_key_Called = new System.Collections.Hashtable();

        /// <summary>
        /// Images and icons share this table and tbl_key_Called. If one file name is asked for as
        /// an image and later as an icon, the cast fails and null is returned.
        /// </summary>
        private static Hashtable tbl_key_Image = new System.Collections.Hashtable();

        /// <summary>
        /// The returned image is the cached, shared instance. Disposing it would break every later
        /// user. A null file name makes the Hashtable throw, which is caught here and gives null.
        /// </summary>
        public static Image GetImageFromFile(string fileName)
        {
            // The try covers the Hashtable lookup for a null name and the cast below. The load
            // failures that LoadImageFile catches are not seen here.
            try
            {
                // These two steps are separate and not locked, so concurrent first calls may both
                // load the same file.
                if (tbl_key_Called[fileName] == null)
                {
                    // The name is marked before loading. If LoadImageFile throws, for example when
                    // FileInfo rejects a path, the catch logs the error. Later calls find the
                    // mark, read no stored entry, and return null without logging again.
                    tbl_key_Called[fileName] = true;
                    // ImagesPath is first computed inside this call, the first time any file is
                    // loaded.
                    Image image = LoadImageFile(fileName);
                    SysLog.Trace("Load image file = \"{0}\" to cache = {1}", fileName, ((image == null)? "(null)" : "(not null)"));
                    // Null is stored as well, so the cast below reads null for both a failed load
                    // and a missing entry.
                    tbl_key_Image[fileName] = image;
                }
                // If this name was first loaded as an icon, this cast throws InvalidCastException.
                // The catch turns that into a logged null on every such call.
                return (Image)tbl_key_Image[fileName];
            }
            catch (Exception ex)
            {
                // The log text names ImageService.GetImageFromFile.
                SysLog.LogError(ex, String.Format("ImageService.GetImageFromFile({0})", fileName));
                return null;
            }
        }

        public static Icon GetIconFromFile(string fileName)
        {
            try
            {
                // This shares both tables with the image route, so the first route used for a file
                // name decides which type is stored under it.
                if (tbl_key_Called[fileName] == null)
                {
                    tbl_key_Called[fileName] = true;
                    Icon image = LoadIconFile(fileName);
                    SysLog.Trace("Load image file = \"{0}\" to cache = {1}", fileName, ((image == null)? "(null)" : "(not null)"));
                    tbl_key_Image[fileName] = image;
                }
                // If this name was first loaded as an image, the cast to Icon throws, and the
                // catch below returns null.
                return (Icon)tbl_key_Image[fileName];
            }
            catch (Exception ex)
            {
                // The log text is the same as in the image route and names GetImageFromFile, even
                // for icons.
                SysLog.LogError(ex, String.Format("ImageService.GetImageFromFile({0})", fileName));
                return null;
            }
        }

        /// <summary>
        /// Image.FromFile keeps the file open while the image lives, and cached images live for the
        /// whole process. A missing file gives null without logging, while a file that fails to
        /// decode is logged.
        /// </summary>
        private static Image LoadImageFile(string fileName)
        {
            // The path is built by string joining, not Path.Combine. A rooted name such as
            // C:\a.png still gets ImagesPath in front of it, and a name with a leading backslash
            // gives a doubled separator.
            System.IO.FileInfo fi = new FileInfo(ImagesPath + @"\" + fileName);

            // FileInfo.Exists is false when the file is missing and also when a directory has this
            // name. Both cases take the quiet null branch.
            if (fi.Exists)
            {
                try
                {
                    // GDI+ reports an unsupported or corrupt format as an exception. It is caught
                    // below, logged with the relative name and turned into null.
                    Image image = Image.FromFile (fi.FullName);
                    return image;
                }
                catch (Exception e)
                {
                    SysLog.LogError (e, String.Format ("Cannot load image from file {0}", fileName));
                    return null;
                }
            }
            else
            {
                // Nothing is logged here. A missing file shows only as "(null)" in the trace line
                // of the caller, and only on the first try.
                return null;
            }
        }

        /// <summary>
        /// Same rules as LoadImageFile, for .ico files.
        /// </summary>
        private static Icon LoadIconFile(string fileName)
        {
            // The same relative path rules apply as for images, with the same folder prefix.
            System.IO.FileInfo fi = new FileInfo(ImagesPath + @"\" + fileName);

            if (fi.Exists)
            {
                try
                {
                    // The Icon constructor needs a readable icon file. Any other format throws and
                    // goes to the catch below.
                    Icon image = new Icon(fi.FullName);
                    return image;
                }
                catch (Exception e)
                {
                    // Only the relative name is logged. The full path is ImagesPath joined with
                    // it.
                    SysLog.LogError (e, String.Format ("Cannot load icon from file {0}", fileName));
                    return null;
                }
            }
            else
            {
                // As with images, a missing icon file gives null without logging. The name is
                // already marked as tried, so it is not looked for again.
                return null;
            }
        }

		#endregion

		#endregion
	}
}
