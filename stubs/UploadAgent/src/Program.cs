// Stand-in for the upload agent sosuploadagent.exe. The client starts it as
//   sosuploadagent.exe backupnow <login>               (back up now, a scheduled backup)
//   sosuploadagent.exe backupnow <login> pmu           (a PMU backup: the account stays locked
//                                                       until one has finished)
//   sosuploadagent.exe backupnow <login> liveprotect   (the files that LiveProtect queued)
// It uploads the account's protected files that are new or changed to the backup server
// (stubs/BackupServer) as new versions for this computer, writes the run into the backup history
// (tbl_historymaster), reports progress and state on the pipe that ClientApi.OnlineBackup.UAApi
// reads, and obeys the commands that UAApi sends on the agent's pipe.
// Exit code: 0 complete, 1 failed, 2 cancelled or closed, 3 wrong arguments.
using System;
using LanriVo;

namespace UploadAgent
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2 || string.Compare(args[0], "backupnow", true) != 0)
			{
				Console.Error.WriteLine("Usage: sosuploadagent backupnow <login> [pmu|liveprotect]");
				return 3;
			}
			string mode = args.Length > 2 ? args[2].ToLower() : string.Empty;
			try
			{
				return (int)new UploadSession(args[1], mode == "pmu", mode == "liveprotect").Run();
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.VALSAFENUploadAgent, ex, "sosuploadagent {0}", string.Join(" ", args));
				return 1;
			}
		}
	}
}
