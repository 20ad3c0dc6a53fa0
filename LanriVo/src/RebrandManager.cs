/*
 * Exposes the wizard text colours as static properties; each getter asks SOSConfig.Keys.GetColor
 * on every read for the key named like the property, and this class keeps nothing.
 */
using System;
using System.Drawing;

namespace LanriVo
{
	/// <summary>
	/// Text colours of the wizards, read from the settings file (TextColor_* keys).
	/// </summary>
	public sealed class RebrandManager
	{
		/// <summary>
		/// The only constructor is private, so the class is never instantiated and all its members
		/// are static.
		/// </summary>
		private RebrandManager()
		{
		}

		public static Color TextColor_OnlineBackupWizard_Header
		{
			get { return SOSConfig.Keys.GetColor("TextColor_OnlineBackupWizard_Header"); }
		}

		public static Color TextColor_OnlineBackupWizard_LeftPanel
		{
			get { return SOSConfig.Keys.GetColor("TextColor_OnlineBackupWizard_LeftPanel"); }
		}

		public static Color TextColor_LocalBackupWizard_Header
		{
			get { return SOSConfig.Keys.GetColor("TextColor_LocalBackupWizard_Header"); }
		}

		public static Color TextColor_LocalBackupWizard_LeftPanel
		{
			get { return SOSConfig.Keys.GetColor("TextColor_LocalBackupWizard_LeftPanel"); }
		}

		/// <summary>
		/// Only the local backup wizard has a container colour; the online backup and local restore
		/// wizards have just a header and a left panel colour.
		/// </summary>
		public static Color TextColor_LocalBackupWizard_Container
		{
			get { return SOSConfig.Keys.GetColor("TextColor_LocalBackupWizard_Container"); }
		}

		public static Color TextColor_LocalRestoreWizard_Header
		{
			get { return SOSConfig.Keys.GetColor("TextColor_LocalRestoreWizard_Header"); }
		}

		public static Color TextColor_LocalRestoreWizard_LeftPanel
		{
			get { return SOSConfig.Keys.GetColor("TextColor_LocalRestoreWizard_LeftPanel"); }
		}
	}
}
