// Example: a program that calls the client's API RenroZo: creates an account and signs in
// through ClientAPI, protects a folder, runs an online backup, refreshes the recovery data and
// reads the account's figures and local backup sets, refreshes through UploadAgentApi and reads
// RightClickProtect's list. It prints every call's result.
//   mono RenroZoExample.exe [login] [password] [folder to protect]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using RenroZo;

namespace RenroZoExample
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string login = args.Length > 0 ? args[0] : "renrozo";
			string password = args.Length > 1 ? args[1] : "secret1";
			string folder = Path.GetFullPath(args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "RenroZoExample"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "note.txt"), "a note, written " + DateTime.Now.ToString("o"));
			Console.WriteLine("Folder to protect: " + folder);

			ClientAPI api = new ClientAPI();
			Console.WriteLine("ProductName: " + ClientAPI.ProductName);
			Console.WriteLine("CreateAccount: " + api.CreateAccount("Example", login, password, login + "@example.com"));
			ResultCode result = api.Authenticate(login, password);
			Console.WriteLine("Authenticate: " + result + ", Authentificated: " + api.Authentificated);
			if (!api.Authentificated)
				return 1;

			StringCollection folders = new StringCollection();
			folders.Add(folder);
			api.ProtectFolders(folders);
			Console.WriteLine("ProtectFolders: done");

			DateTime before;
			Console.WriteLine("GetLastOnlineBackupTime: " + api.GetLastOnlineBackupTime(out before) + ", " + before);
			result = api.BackupNowOnline();
			Console.WriteLine("BackupNowOnline: " + result);
			// the upload agent runs on its own; its finished run shows in the backup history
			DateTime last = before;
			for (int i = 0; result == ResultCode.Success && i < 1200 && last <= before; i++)
			{
				Thread.Sleep(100);
				api.GetLastOnlineBackupTime(out last);
			}
			Console.WriteLine("GetLastOnlineBackupTime: " + api.GetLastOnlineBackupTime(out last) + ", " + last);

			Console.WriteLine("RefreshRecoveryData: " + api.RefreshRecoveryData());
			long bytes;
			Console.WriteLine("GetTotalOnlineStorageInBytes: " + api.GetTotalOnlineStorageInBytes(out bytes) + ", " + bytes);
			DateTime at;
			Console.WriteLine("GetTotalOnlineStorageUsedInBytes: " + api.GetTotalOnlineStorageUsedInBytes(out bytes, out at) + ", " + bytes + " at " + at);

			string[] sets;
			Console.WriteLine("EnumerateLocalBackupSets: " + api.EnumerateLocalBackupSets(out sets) + ", " + string.Join(", ", sets));
			// sets are made with the local backup wizard (LaunchLocalBackupWizard, or the main program)
			if (sets.Length > 0)
				Console.WriteLine("BackupNowLocal(" + sets[0] + "): " + api.BackupNowLocal(sets[0]));
			BackupStatus status;
			Console.WriteLine("GetLocalBackupStatus: " + api.GetLocalBackupStatus(out status) + ", " + status);

			string message;
			Console.WriteLine("GetStatusMessage(1021): " + api.GetStatusMessage(1021, out message) + ", \"" + message + "\"");

			UploadAgentApi agent = new UploadAgentApi();
			Console.WriteLine("UploadAgentApi.RefreshDataFromServer: " + agent.RefreshDataFromServer(login));
			ManualResetEvent finished = new ManualResetEvent(false);
			agent.OnRefreshDataFromServerFinish += delegate(int refreshResult)
			{
				Console.WriteLine("UploadAgentApi.OnRefreshDataFromServerFinish: " + refreshResult);
				finished.Set();
			};
			agent.StartRefreshDataFromServer(login);
			if (!finished.WaitOne(60000))
				Console.WriteLine("The refresh did not finish within a minute.");

			RightClickProtect rightClick = new RightClickProtect();
			Console.WriteLine("RightClickProtect.get_ProtectMenuName: " + rightClick.get_ProtectMenuName());
			Console.WriteLine("RightClickProtect.GetProtectedFilesList: " + rightClick.GetProtectedFilesList());
			return 0;
		}
	}
}
