using System;
using System.Windows.Forms;
using LanriVo;
using NordaRix;

namespace SOSLibrary
{
	public sealed class AutoUpdateManager
	{
		private AutoUpdateManager()
		{
		}

		public static void RunAutoUpdater()
		{
			RunAutoUpdater(null);
		}

		/// <summary>
		/// Looks for a newer program on the server when the setting EnableAutoUpdate is on and logs
		/// what it found; with an owner (the menu's check for updates) it also tells the user.
		/// </summary>
		public static void RunAutoUpdater(IWin32Window owner)
		{
			if (!AppSettings.EnableAutoUpdate)
				return;
			Version newer = GetNewerVersion(new Version(Application.ProductVersion));
			string found = newer == null ? "No newer version of the program is available."
				: string.Format("Version {0} of the program is available (this is version {1}).", newer, Application.ProductVersion);
			SysLog.Trace("RunAutoUpdater: " + found);
			if (owner != null)
				SOSMessageBox.Show(owner, found, AppSettings.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// The newest client version that the server (stubs/BackupServer) publishes when it is
		/// higher than the running one, else null.
		/// </summary>
		public static Version GetNewerVersion(Version running)
		{
			Version published = ServerClient.Open().GetClientVersion();
			return published != null && published > running ? published : null;
		}
	}
}
