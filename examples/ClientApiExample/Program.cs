// Example: a program that calls the client's API ClientApi: signs in, protects a folder,
// runs an online backup while UAApi reports the upload agent's events, lists and recovers a file
// online, then creates, runs and recovers a local backup set. It prints every call's result.
//   mono ClientApiExample.exe [login] [password] [work folder]
// The account is made first through RenroZo's CreateAccount (InvalidInputParameters when it exists).
using System;
using System.IO;
using System.Threading;
using ClientApi;
using ClientApi.LocalBackup;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.TOs;
using ClientApi.Online;
using ClientApi.OnlineBackup;

namespace ClientApiExample
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string login = args.Length > 0 ? args[0] : "example";
			string password = args.Length > 1 ? args[1] : "secret1";
			// GetFullPath makes the work folder absolute, which the recovered-file paths built
			// later from fileA and fileB depend on.
			string work = Path.GetFullPath(args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "ClientApiExample"));

			// the folder to protect: two small files
			string folder = Path.Combine(work, "Documents");
			Directory.CreateDirectory(folder);
			string fileA = Path.Combine(folder, "a.txt");
			string fileB = Path.Combine(folder, "b.txt");
			// The round-trip timestamp makes each run's content differ, so the later content
			// comparisons fail on a copy left by an earlier run.
			File.WriteAllText(fileA, "first file, written " + DateTime.Now.ToString("o"));
			File.WriteAllText(fileB, "second file, written " + DateTime.Now.ToString("o"));
			Console.WriteLine("Folder to protect: " + folder);

			// Its result is only printed; the run continues either way, and the Login calls show
			// whether the account can be used.
			Console.WriteLine("CreateAccount: " + new RenroZo.ClientAPI().CreateAccount("Example", login, password, login + "@example.com"));
			bool ok = Online(login, password, work, folder, fileA);
			// &= evaluates Local even after Online fails, so both parts always run and any failure
			// gives exit code 1.
			ok &= Local(login, password, work, folder, fileA, fileB);
			Console.WriteLine(ok ? "All done." : "Some calls failed.");
			return ok ? 0 : 1;
		}

		/// <summary>
		/// Returns true only when the recovered online copy matches fileA; earlier results are
		/// printed but do not decide it, except that no systems or no versions return false.
		/// </summary>
		static bool Online(string login, string password, string work, string folder, string fileA)
		{
			OnlineBackupApi backup = new OnlineBackupApi();
			Console.WriteLine("OnlineBackupApi.Login: " + backup.Login(login, password));

			string[] errorFiles, errorFolders;
			// Protects one folder and no single files; errorFiles and errorFolders are not
			// examined.
			Console.WriteLine("ProtectFilesOrFolders: " + backup.ProtectFilesOrFolders(new string[0], new string[] { folder }, out errorFiles, out errorFolders));
			string[] files, folders;
			Console.WriteLine("GetProtectedFilesOrFolders: " + backup.GetProtectedFilesOrFolders(out files, out folders) + ", folders: " + string.Join(", ", folders));

			// the upload agent's events, as UAApi hands them on
			UAApi agent = new UAApi();
			// Set by the SessionStatusChanged handler below, so the caller can block until the
			// agent's session ends.
			ManualResetEvent ended = new ManualResetEvent(false);
			agent.StatusChanged += delegate(string value) { Console.WriteLine("  UAApi StatusChanged: " + value); };
			agent.UsernameChanged += delegate(string value) { Console.WriteLine("  UAApi UsernameChanged: " + value); };
			agent.FilesConfirmedCountChanged += delegate(long count) { Console.WriteLine("  UAApi FilesConfirmedCountChanged: " + count); };
			agent.FilesUnchangeCountChanged += delegate(long count) { Console.WriteLine("  UAApi FilesUnchangeCountChanged: " + count); };
			agent.TransferingFileProgressChanged += delegate(string caption, string label, int value, int max) { Console.WriteLine("  UAApi TransferingFileProgressChanged: {0} {1} {2}/{3}", caption, label, value, max); };
			agent.BackupFinishedChanged += delegate(bool value) { Console.WriteLine("  UAApi BackupFinishedChanged: " + value); };
			agent.SessionStatusChanged += delegate(SessionStatus status)
			{
				Console.WriteLine("  UAApi SessionStatusChanged: " + status);
				// Any status other than RUNNING, PAUSED or CANCELLING counts as the end of the
				// session.
				if (status != SessionStatus.RUNNING && status != SessionStatus.PAUSED && status != SessionStatus.CANCELLING)
					ended.Set();
			};
			ResultCode result = backup.RunOnlineBackup();
			Console.WriteLine("RunOnlineBackup: " + result);
			// Waits at most 120000 ms, and only when the backup started; a timeout is reported but
			// does not fail the run.
			if (result == ResultCode.Success && !ended.WaitOne(120000))
				Console.WriteLine("The upload agent did not finish within two minutes.");
			// the agent's process ends soon after its last message
			OnlineBackupStatus backupStatus;
			// Polls every 100 ms for at most 100 rounds, about 10 seconds, while the status reads
			// RunningBackup; an error result also ends the loop.
			for (int i = 0; i < 100 && backup.GetOnlineBackupStatus(out backupStatus) == ResultCode.Success && backupStatus == OnlineBackupStatus.RunningBackup; i++)
				Thread.Sleep(100);
			Console.WriteLine("GetOnlineBackupStatus: " + backup.GetOnlineBackupStatus(out backupStatus) + ", " + backupStatus);
			DateTime last;
			Console.WriteLine("GetLastOnlineBackupTime: " + backup.GetLastOnlineBackupTime(out last) + ", " + last);

			OnlineRecoveryApi recovery = new OnlineRecoveryApi();
			Console.WriteLine("OnlineRecoveryApi.Login: " + recovery.Login(login, password));
			Console.WriteLine("RefreshRecoveryCache: " + recovery.RefreshRecoveryCache());
			string[] systems;
			Console.WriteLine("GetSystems: " + recovery.GetSystems(out systems) + ", " + (systems == null ? "" : string.Join(", ", systems)));
			// Without a system there is nothing to recover, so the online part fails.
			if (systems == null || systems.Length == 0)
				return false;
			string system = Environment.MachineName;
			// Prefers this machine's name, otherwise the first listed system.
			if (Array.IndexOf(systems, system) < 0)
				system = systems[0];
			string[] items;
			Console.WriteLine("GetRecoveryItemsForSystem(" + system + "): " + recovery.GetRecoveryItemsForSystem(system, false, out items, null));
			// A null list is treated as empty.
			foreach (string item in items == null ? new string[0] : items)
				Console.WriteLine("  " + item);
			FileVersion[] versions;
			Console.WriteLine("GetFileVersionInfo(" + fileA + "): " + recovery.GetFileVersionInfo(fileA, system, out versions));
			if (versions == null || versions.Length == 0)
				return false;
			foreach (FileVersion version in versions)
				Console.WriteLine("  version {0}, {1}, size {2}", version.FileVersionID, version.VersionDate, version.Size);

			string target = Path.Combine(work, "RecoveredOnline");
			Directory.CreateDirectory(target);
			RecoveryFileInfo info = new RecoveryFileInfo();
			info.FilePath = fileA;
			info.SystemName = system;
			// Recovers the version in the last array slot.
			info.FileVersionID = versions[versions.Length - 1].FileVersionID;
			// Handlers are attached before RecoverFilesOrFolders, so events raised during the call
			// are printed.
			recovery.RecoveryItemSuccess += delegate(string key, string fileName, int version, long size, string designationFolder, int processed, int total)
			{
				Console.WriteLine("  recovered {0} (version {1}) into {2}", fileName, version, designationFolder);
			};
			recovery.RecoveryError += delegate(RecoveryErrorType type, string message) { Console.WriteLine("  recovery error {0}: {1}", type, message); };
			Console.WriteLine("RecoverFilesOrFolders: " + recovery.RecoverFilesOrFolders(new RecoveryFileInfo[] { info }, new string[0], target, false));
			// This check expects the file directly under target by its bare name, unlike the local
			// check below, which adds the original path.
			string recovered = Path.Combine(target, Path.GetFileName(fileA));
			// Counts as success only when the file exists and its text equals the source's.
			bool same = File.Exists(recovered) && File.ReadAllText(recovered) == File.ReadAllText(fileA);
			Console.WriteLine("Recovered online file " + recovered + (same ? " matches the original." : " is missing or differs."));
			return same;
		}

		/// <summary>
		/// Returns true only when both backup and recovery finish and both files come back with
		/// identical text.
		/// </summary>
		static bool Local(string login, string password, string work, string folder, string fileA, string fileB)
		{
			LocalBackupApi backup = new LocalBackupApi();
			Console.WriteLine("LocalBackupApi.Login: " + backup.Login(login, password));
			string set = Path.Combine(work, "ExampleSet.xml");
			// A full backup set stored at ExampleSet.xml, with one folder and no single files.
			Console.WriteLine("CreateBackupSet: " + backup.CreateBackupSet(set, LocalBackupType.BackupFull, new string[0], new string[] { folder }));
			LocalBackupType type;
			string[] files, folders;
			LocalBackupProperty property;
			Console.WriteLine("GetBackupSetProperties: " + backup.GetBackupSetProperties(set, out type, out files, out folders, out property)
				+ ", " + type + ", folders: " + string.Join(", ", folders) + ", files: " + string.Join(", ", files));

			Console.WriteLine("RunBackup: " + backup.RunBackup(set));
			LocalBackupStatusProperty backupStatus = null;
			// Polls up to 600 times at 100 ms, about a minute, until the set's status is finished,
			// failed or canceled.
			for (int i = 0; i < 600; i++)
			{
				backup.GetBackupStatus(set, out backupStatus);
				if (backupStatus != null && (backupStatus.Status == LocalBackupStatus.BackupFinished || backupStatus.Status == LocalBackupStatus.BackupFailed || backupStatus.Status == LocalBackupStatus.BackupCanceled))
					break;
				Thread.Sleep(100);
			}
			Console.WriteLine("GetBackupStatus: " + (backupStatus == null ? "none" : backupStatus.Status + ", backup file " + backupStatus.CreatedBackupFileName));
			// Recovery is tried only after a finished backup; a failed, canceled, timed-out or
			// missing status ends the local part with false.
			if (backupStatus == null || backupStatus.Status != LocalBackupStatus.BackupFinished)
				return false;

			LocalRecoveryApi recovery = new LocalRecoveryApi();
			Console.WriteLine("LocalRecoveryApi.Login: " + recovery.Login(login, password));
			string target = Path.Combine(work, "RecoveredLocal");
			LocalRecoveryProperty properties = new LocalRecoveryProperty();
			properties.RecoveryPath = target;
			// OverwriteAll lets a rerun replace files recovered into the same target before.
			properties.OverwriteMode = LocalOverwriteMode.OverwriteAll;
			Console.WriteLine("RunExtendedRecovery: " + recovery.RunExtendedRecovery(set, new string[0], new string[] { folder }, properties));
			LocalRecoveryStatusProperty recoveryStatus = null;
			// Same one-minute poll, on the set's recovery status.
			for (int i = 0; i < 600; i++)
			{
				recovery.GetRecoveryStatus(set, out recoveryStatus);
				if (recoveryStatus.Status == LocalRecoveryStatus.RecoveryFinished || recoveryStatus.Status == LocalRecoveryStatus.RecoveryFailed || recoveryStatus.Status == LocalRecoveryStatus.RecoveryCanceled)
					break;
				Thread.Sleep(100);
			}
			Console.WriteLine("GetRecoveryStatus: " + recoveryStatus.Status);
			// Starts from the recovery status; each file comparison below can only turn it false.
			bool ok = recoveryStatus.Status == LocalRecoveryStatus.RecoveryFinished;
			foreach (string file in new string[] { fileA, fileB })
			{
				// the engine restores below the chosen folder under the whole original path
				string recovered = Path.Combine(target, file.TrimStart('/', '\\').Replace(":", ""));
				bool same = File.Exists(recovered) && File.ReadAllText(recovered) == File.ReadAllText(file);
				Console.WriteLine("Recovered local file " + recovered + (same ? " matches the original." : " is missing or differs."));
				ok &= same;
			}
			return ok;
		}
	}
}
