/*
 * Supplies localized strings for the steps of an online backup flow and an online recovery flow,
 * reading each one by key from a single embedded resource set through a ResourceManager created on
 * first use. The lookup culture is read once, when the type is first used, from
 * LanriVo.AppSettings.Culture, and every string getter passes that stored culture.
 */
namespace CyveTix.Properties
{
	internal class VALSAFENResources
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		/// <summary>
		/// Copies Culture into resourceCulture once at type initialization, so a later change to
		/// AppSettings.Culture does not reach the getters, which read the field and not the
		/// property.
		/// </summary>
		static VALSAFENResources()
		{
			resourceCulture = Culture;
		}

		public VALSAFENResources()
		{
		}

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// Created on first access and reused afterwards; the base name must match the
				// embedded resource name, which differs from this class's name.
				if (object.ReferenceEquals(resourceMan, null))
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("CyveTix.Properties.SOSResources", typeof(VALSAFENResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		internal static System.Globalization.CultureInfo Culture
		{
			// Read live on each access, unlike resourceCulture.
			get { return LanriVo.AppSettings.Culture; }
		}

		internal static string OnlineBackupStep1_Desc
		{
			// GetString returns null when the key is absent for the culture and its fallbacks, so
			// a renamed resource entry shows up here as null.
			get { return ResourceManager.GetString("OnlineBackupStep1.Desc", resourceCulture); }
		}

		internal static string OnlineBackupStep1_Title
		{
			get { return ResourceManager.GetString("OnlineBackupStep1.Title", resourceCulture); }
		}

		internal static string OnlineBackupStep2_Desc
		{
			get { return ResourceManager.GetString("OnlineBackupStep2.Desc", resourceCulture); }
		}

		internal static string OnlineBackupStep2_Title
		{
			get { return ResourceManager.GetString("OnlineBackupStep2.Title", resourceCulture); }
		}

		internal static string OnlineBackupStep3_Desc
		{
			get { return ResourceManager.GetString("OnlineBackupStep3.Desc", resourceCulture); }
		}

		internal static string OnlineBackupStep3_Title
		{
			get { return ResourceManager.GetString("OnlineBackupStep3.Title", resourceCulture); }
		}

		internal static string OnlineBackupStep4_Desc
		{
			get { return ResourceManager.GetString("OnlineBackupStep4.Desc", resourceCulture); }
		}

		internal static string OnlineBackupStep4_Title
		{
			get { return ResourceManager.GetString("OnlineBackupStep4.Title", resourceCulture); }
		}

		internal static string OnlineRecoveryStep1_Details
		{
			get { return ResourceManager.GetString("OnlineRecoveryStep1.Details", resourceCulture); }
		}

		internal static string OnlineRecoveryStep1_Title
		{
			get { return ResourceManager.GetString("OnlineRecoveryStep1.Title", resourceCulture); }
		}

		internal static string OnlineRecoveryStep2_Details
		{
			get { return ResourceManager.GetString("OnlineRecoveryStep2.Details", resourceCulture); }
		}

		internal static string OnlineRecoveryStep2_Title
		{
			get { return ResourceManager.GetString("OnlineRecoveryStep2.Title", resourceCulture); }
		}

		internal static string OnlineRecoveryStep3_Detaits
		{
			// The key must match the resource entry exactly as spelled here.
			get { return ResourceManager.GetString("OnlineRecoveryStep3.Detaits", resourceCulture); }
		}

		internal static string OnlineRecoveryStep3_Title
		{
			get { return ResourceManager.GetString("OnlineRecoveryStep3.Title", resourceCulture); }
		}
	}
}
