using LanriVo;

namespace SOSLibrary
{
	public sealed class AutoUpdateManager
	{
		private AutoUpdateManager()
		{
		}

		/// <summary>
		/// Looks for a newer program on the server when the setting EnableAutoUpdate is on. The
		/// server (stubs/BackupServer) publishes no program updates, so there is never one to
		/// install.
		/// </summary>
		public static void RunAutoUpdater()
		{
			if (!AppSettings.EnableAutoUpdate)
				return;
			SysLog.Trace("RunAutoUpdater: the server offers no newer version.");
		}
	}
}
