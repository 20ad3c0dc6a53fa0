/*
 * Drives the ClientApi and RenroZo calls as a calling program would. Local backup sets are
 * created, edited, run and recovered. Online backups run through the upload agent API and its
 * events, followed by search and recovery. Internal ClientApi classes, the tree builder and the
 * converters, are reached by reflection through ClientApiType. Tests share one lazily made server
 * account through Login and one UAApi through Agent, and otherwise each works in fresh folders
 * from NewFolder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using ClientApi;
using ClientApi.LocalBackup;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.TOs;
using ClientApi.Online;
using ClientApi.OnlineBackup;
using LocalBackupAPILib;
using SOSInterProcessComm;
using SOSNamedPipes;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The API parts ClientApi and RenroZo as a calling program uses them, against the
	/// local backup engine, backup server and upload agent stand-ins.
	/// </summary>
	public class ClientApiTests : SignInSettingsKept
	{
		/// <summary>
		/// Used by the shared account and by the accounts CreateAccountMapsServerCodesToResultCodes
		/// makes, so every sign-in in this class uses it.
		/// </summary>
		const string Password = "secret1";
		/// <summary>
		/// Static and null until Login is first read, so only the first reader in the process
		/// creates an account and later tests reuse it.
		/// </summary>
		static string login;

		/// <summary>One account on the server stand-in for the whole class, made through RenroZo.</summary>
		static string Login
		{
			get
			{
				// If CreateAccount does not succeed, the Assert throws before login is set, so the
				// next reader tries again with a new name.
				if (login == null)
				{
					// Twelve hex characters of a new Guid keep each run's login unused on the
					// server, e.g. "api" plus "3f2a9c01b7de" gives a 15-character name, which also
					// forms the mail address.
					string name = "api" + Guid.NewGuid().ToString("N").Substring(0, 12);
					Assert.Equal(RenroZo.ResultCode.Success, new RenroZo.ClientAPI().CreateAccount("Test", name, Password, name + "@example.com"));
					login = name;
				}
				return login;
			}
		}

		static string NewFolder()
		{
			// A new Guid folder under the temp path's ClientApiTests directory for each call, so
			// tests never share data or target folders.
			string folder = Path.Combine(Path.GetTempPath(), "ClientApiTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// Polls done every 50 ms until it is true, failing the test with "timed out" once the
		/// local clock passes the deadline.
		/// </summary>
		static void WaitFor(Func<bool> done, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				// The deadline is checked only after done returns false, so a condition that turns
				// true on the last poll still passes.
				Assert.True(DateTime.Now < end, "timed out");
				Thread.Sleep(50);
			}
		}

		static Type ClientApiType(string name)
		{
			// Searches the assembly that defines LocalBackupApi; the true argument makes a
			// mistyped name throw at once instead of returning null.
			return typeof(LocalBackupApi).Assembly.GetType(name, true);
		}

		/// <summary>
		/// A full local cycle: sign-in is required, a full set over one folder is backed up, then
		/// one chosen file is recovered with its time and attributes.
		/// </summary>
		[Fact]
		public void LocalBackupSetIsCreatedRunAndRecovered()
		{
			string work = NewFolder();
			string data = Path.Combine(work, "Data");
			Directory.CreateDirectory(Path.Combine(data, "Sub"));
			File.WriteAllText(Path.Combine(data, "a.txt"), "alpha");
			File.WriteAllText(Path.Combine(data, "Sub", "b.txt"), "beta");
			// A fixed UTC time and the ReadOnly attribute give the recovery, asked to set file
			// system privileges, something to restore and the test something exact to compare.
			File.SetLastWriteTimeUtc(Path.Combine(data, "Sub", "b.txt"), new DateTime(2020, 1, 2, 3, 4, 6, DateTimeKind.Utc));
			File.SetAttributes(Path.Combine(data, "Sub", "b.txt"), FileAttributes.ReadOnly);
			string set = Path.Combine(work, "Set.xml");

			LocalBackupApi backup = new LocalBackupApi();
			// Called before Login, so it must answer UserNotAuthenticated rather than start
			// anything.
			Assert.Equal(ResultCode.UserNotAuthenticated, backup.RunBackup(set));
			Assert.Equal(ResultCode.Success, backup.Login(Login, Password));
			// The file list comes before the folder list; here the set names no single files and
			// only the Data folder.
			Assert.Equal(ResultCode.Success, backup.CreateBackupSet(set, LocalBackupType.BackupFull, new string[0], new string[] { data }));
			Assert.Equal(ResultCode.Success, backup.RunBackup(set));
			LocalBackupStatusProperty status = null;
			WaitFor(delegate
			{
				backup.GetBackupStatus(set, out status);
				// The null check keeps polling while no status is given yet; any state other than
				// the three pending ones ends the wait, so a failed backup fails the next Assert
				// instead of running to the timeout.
				return status != null && status.Status != LocalBackupStatus.BackupStarted && status.Status != LocalBackupStatus.ProgressStarted && status.Status != LocalBackupStatus.BackupNotStarted;
			}, 60);
			Assert.Equal(LocalBackupStatus.BackupFinished, status.Status);
			Assert.True(File.Exists(status.CreatedBackupFileName));

			LocalRecoveryApi recovery = new LocalRecoveryApi();
			Assert.Equal(ResultCode.Success, recovery.Login(Login, Password));
			string target = Path.Combine(work, "Restored");
			LocalRecoveryProperty properties = new LocalRecoveryProperty();
			properties.RecoveryPath = target;
			properties.OverwriteMode = LocalOverwriteMode.OverwriteAll;
			properties.SetFileSystemPrivileges = true;
			string file = Path.Combine(data, "Sub", "b.txt");
			// Only b.txt is named among the files and no folder is named, so a.txt must not be
			// recovered.
			Assert.Equal(ResultCode.Success, recovery.RunExtendedRecovery(set, new string[] { file }, new string[0], properties));
			LocalRecoveryStatusProperty recoveryStatus = null;
			WaitFor(delegate
			{
				recovery.GetRecoveryStatus(set, out recoveryStatus);
				return recoveryStatus.Status == LocalRecoveryStatus.RecoveryFinished || recoveryStatus.Status == LocalRecoveryStatus.RecoveryFailed;
			}, 60);
			// Path.Combine drops its first argument when the second is rooted, so the checks trim
			// the leading '/': with target /tmp/w/Restored, the file
			// /tmp/ClientApiTests/ab/Data/Sub/b.txt is expected at
			// /tmp/w/Restored/tmp/ClientApiTests/ab/Data/Sub/b.txt.
			Assert.Equal(LocalRecoveryStatus.RecoveryFinished, recoveryStatus.Status);
			// only the chosen file, below the recovery path under its whole path
			Assert.Equal("beta", File.ReadAllText(Path.Combine(target, file.TrimStart('/'))));
			// with its stored time and, as asked, its stored attributes
			Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 6, DateTimeKind.Utc), File.GetLastWriteTimeUtc(Path.Combine(target, file.TrimStart('/'))));
			// Compared with equality, so ReadOnly must be the only attribute the recovered file
			// gets.
			Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(Path.Combine(target, file.TrimStart('/'))));
			Assert.False(File.Exists(Path.Combine(target, Path.Combine(data, "a.txt").TrimStart('/'))));
		}

		/// <summary>
		/// Checks the node tree the builder makes from a drive path and a Unix path, and that the
		/// paths read back from it match.
		/// </summary>
		[Fact]
		public void BackupTreeBuilderKeepsDrivesAndUnixRootsAsOneNode()
		{
			string work = NewFolder();
			string file = Path.Combine(work, "f.txt");
			File.WriteAllText(file, "x");
			FileSetNode root = null;
			ErrorCode e = ErrorCode.NO_ERROR;
			((CreateBackupSet)new CreateBackupSetClass()).GetRootFileSetNode(ref root, ref e);
			// The NonPublic flag lets Activator reach a constructor that is not public; the
			// builder works on the root node taken from the backup set just made.
			object builder = Activator.CreateInstance(ClientApiType("ClientApi.LocalBackup.HelperFunctionality.BackupTreeBuilder"),
				BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { root }, null);

			// One drive-letter path and one Unix path, so both ways of rooting a path are put into
			// the same tree.
			ArrayList folders = new ArrayList(new string[] { @"C:\Data\Docs", "/home/u/music" });
			ArrayList files = new ArrayList(new string[] { file });
			Assert.Equal(ResultCode.Success, builder.GetType().GetMethod("SetItemsToBackup").Invoke(builder, new object[] { folders, files, false }));

			// "C:" stays one name with its colon; "/home" is the node "home"
			FileSetNode drive = null, data = null, home = null;
			// Each GetChild reports through the ref error code, so the code is checked after every
			// step down the tree.
			root.GetChild("C:", ref drive, ref e);
			Assert.Equal(ErrorCode.NO_ERROR, e);
			drive.GetChild("Data", ref data, ref e);
			Assert.Equal(ErrorCode.NO_ERROR, e);
			root.GetChild("home", ref home, ref e);
			Assert.Equal(ErrorCode.NO_ERROR, e);
			Assert.Equal(FileSetNodeType.FileSetNodeType_Directory, home.get_Type(ref e));

			// Invoke writes the two out values of GetItemsToBackup back into this array, which is
			// how the lists are read below.
			object[] args = new object[] { null, null };
			Assert.Equal(ResultCode.Success, builder.GetType().GetMethod("GetItemsToBackup").Invoke(builder, args));
			ArrayList readFolders = (ArrayList)args[0], readFiles = (ArrayList)args[1];
			// off Windows the paths come back absolute, as they went in
			Assert.Contains("/home/u/music", readFolders.ToArray());
			// C:\Data\Docs was stored as the nodes C:, Data and Docs under the root, so it reads
			// back joined with '/' from the root as /C:/Data/Docs.
			Assert.Contains("/C:/Data/Docs", readFolders.ToArray());
			Assert.Equal(new object[] { file }, readFiles.ToArray());
		}

		/// <summary>
		/// Checks the converter overloads: engine codes grouped into result codes, backup states
		/// into backup types, and a compression level with no case.
		/// </summary>
		[Fact]
		public void ConvertersMapEngineCodesAndRejectUnknownValues()
		{
			Type converter = ClientApiType("ClientApi.LocalBackup.Converters.Converter");
			// Converter has several static Convert overloads, so each is picked by its parameter
			// type and invoked with a null target.
			MethodInfo code = converter.GetMethod("Convert", new Type[] { typeof(ErrorCode) });
			Func<ErrorCode, object> convert = delegate(ErrorCode c) { return code.Invoke(null, new object[] { c }); };
			Assert.Equal(ResultCode.Success, convert(ErrorCode.NO_ERROR));
			Assert.Equal(ResultCode.Success, convert(ErrorCode.ERROR_SUCCESS));
			foreach (ErrorCode c in new ErrorCode[] { ErrorCode.ERROR_CANNOT_MAP_DRIVE, ErrorCode.ERROR_CANNOT_SET_VALUE, ErrorCode.ERROR_NETWORK_FILE_OPEN, ErrorCode.ERROR_NETWORK_FILE_READ, ErrorCode.ERROR_NO_OBJECTS_WERE_FOUND })
				Assert.Equal(ResultCode.LBAPI_BackupFilesAndFoldersProcessingError, convert(c));
			// ERRORS_NUMBER and the undefined value 999 both fall to LBAPI_UnknownError, while the
			// compression level overload below throws on an undefined value.
			foreach (ErrorCode c in new ErrorCode[] { ErrorCode.ERROR_GENERAL_ERROR, ErrorCode.ERROR_UNAVAILABLE, ErrorCode.ERRORS_NUMBER, (ErrorCode)999 })
				Assert.Equal(ResultCode.LBAPI_UnknownError, convert(c));
			Assert.Equal(ResultCode.LBAPI_CannotCreateCOMObject, convert(ErrorCode.ERROR_INIT_FAILED));
			Assert.Equal(ResultCode.LBAPI_OperationIsAbortedByUser, convert(ErrorCode.ERROR_OPERATION_IS_ABORTED_BY_USER));

			MethodInfo state = converter.GetMethod("Convert", new Type[] { typeof(BackupState) });
			// Both the error and the warning state of a full backup give BackupFull.
			Assert.Equal(LocalBackupType.BackupFull, state.Invoke(null, new object[] { BackupState.BackupStateFullError }));
			Assert.Equal(LocalBackupType.BackupFull, state.Invoke(null, new object[] { BackupState.BackupStateFullWarning }));

			// a value with no case throws, with the text of ClientApi.LocalBackup's resource
			MethodInfo level = converter.GetMethod("Convert", new Type[] { typeof(LocalCompressionLevel) });
			Assert.Equal(LocalBackupAPILib.CompressionLevel.CompressionLevelHigh, level.Invoke(null, new object[] { LocalCompressionLevel.CompressionHigh }));
			// Reflection wraps the thrown exception in TargetInvocationException, so the real
			// exception is checked through InnerException.
			TargetInvocationException error = Assert.Throws<TargetInvocationException>(delegate { level.Invoke(null, new object[] { (LocalCompressionLevel)42 }); });
			Assert.IsType<NotImplementedException>(error.InnerException);
			Assert.Contains("42", error.InnerException.Message);
			Assert.Contains("LocalCompressionLevel", error.InnerException.Message);
		}

		/// <summary>
		/// Checks that creating a set fails without writing when an item is missing, that all
		/// settings read back, and that an edit naming a password is refused.
		/// </summary>
		[Fact]
		public void SetCreatorAndEditorApplyOnlyAllowedEdits()
		{
			string work = NewFolder();
			string data = Path.Combine(work, "Data");
			Directory.CreateDirectory(data);
			File.WriteAllText(Path.Combine(data, "a.txt"), "alpha");
			LocalBackupApi api = new LocalBackupApi();
			Assert.Equal(ResultCode.Success, api.Login(Login, Password));

			// every item must exist; nothing is written otherwise
			string missing = Path.Combine(work, "Missing.xml");
			Assert.Equal(ResultCode.LBAPI_FileOrFolderNotExistOnDrive, api.CreateBackupSet(missing, LocalBackupType.BackupFull, new string[] { Path.Combine(work, "nothing.txt") }, new string[] { data }));
			Assert.False(File.Exists(missing));

			string set = Path.Combine(work, "Set.xml");
			LocalBackupProperty property = new LocalBackupProperty();
			property.CompressionLevel = LocalCompressionLevel.CompressionHigh;
			property.ExcludeHiddenFilesAndFolders = true;
			property.Password = "pw";
			property.ExludeByCustomFilterCriteria = true;
			property.CustomFilterCriteria = new string[] { "*.tmp" };
			// The set starts incremental and password protected, with high compression, hidden
			// items excluded and one custom filter.
			Assert.Equal(ResultCode.Success, api.CreateExtendedBackupWithAllSettings(set, LocalBackupType.BackupIncremental, new string[0], new string[] { data }, property));

			LocalBackupType type;
			string[] files, folders;
			LocalBackupProperty read;
			Assert.Equal(ResultCode.Success, api.GetBackupSetProperties(set, out type, out files, out folders, out read));
			Assert.Equal(LocalBackupType.BackupIncremental, type);
			Assert.Equal(new string[] { data }, folders);
			Assert.Equal(LocalCompressionLevel.CompressionHigh, read.CompressionLevel);
			Assert.True(read.ExcludeHiddenFilesAndFolders);
			// Never set on the property, so it reads back false.
			Assert.False(read.ExcludeSystemFilesAndFolders);
			Assert.Equal(new string[] { "*.tmp" }, read.CustomFilterCriteria);

			// an edit that names a password cannot change the protection, and nothing is saved
			string newName;
			LocalBackupProperty edit = new LocalBackupProperty();
			edit.CompressionLevel = LocalCompressionLevel.CompressionLow;
			edit.Password = "other";
			Assert.Equal(ResultCode.LBAPI_CannotChangePasswordProtectionMode, api.EditBackupSet(set, LocalBackupType.BackupIncremental, new string[0], new string[] { data }, edit, out newName));
			api.GetBackupSetProperties(set, out type, out files, out folders, out read);
			// Still high compression, which shows the refused edit saved nothing.
			Assert.Equal(LocalCompressionLevel.CompressionHigh, read.CompressionLevel);

			// With no password named, the edit leaves the protection alone and is accepted.
			edit.Password = null;
			Assert.Equal(ResultCode.Success, api.EditBackupSet(set, LocalBackupType.BackupIncremental, new string[0], new string[] { data }, edit, out newName));
			// The edit hands back the set's name through newName, and the set is read again under
			// that name.
			Assert.Equal(ResultCode.Success, api.GetBackupSetProperties(newName, out type, out files, out folders, out read));
			Assert.Equal(LocalCompressionLevel.CompressionLow, read.CompressionLevel);
			// The edit's property never set ExcludeHiddenFilesAndFolders, and the stored value is
			// now false, so an edit replaces the stored settings rather than merging with them.
			Assert.False(read.ExcludeHiddenFilesAndFolders);
		}

		/// <summary>
		/// Protects a folder, runs an online backup watched through the shared agent's events, then
		/// searches the stored files by filter and recovers two of them.
		/// </summary>
		[Fact]
		public void OnlineBackupThroughUAApiThenSearchAndRecover()
		{
			string folder = NewFolder();
			string small = Path.Combine(folder, "small.txt");
			string big = Path.Combine(folder, "big.log");
			File.WriteAllText(small, "small file");
			// small.txt holds 10 bytes and big.log 5000, so a 2 KB bound splits them in the size
			// searches below.
			File.WriteAllText(big, new string('x', 5000));
			// the lists and the store keep the backslash form
			small = small.Replace(Path.DirectorySeparatorChar, '\\');
			big = big.Replace(Path.DirectorySeparatorChar, '\\');

			OnlineBackupApi backup = new OnlineBackupApi();
			Assert.Equal(ResultCode.Success, backup.Login(Login, Password));
			string[] errorFiles, errorFolders;
			Assert.Equal(ResultCode.Success, backup.ProtectFilesOrFolders(new string[0], new string[] { folder }, out errorFiles, out errorFolders));

			List<string> events = new List<string>();
			ManualResetEvent finished = new ManualResetEvent(false);
			// The handler can run on another thread, so events is locked; finished is set on ERROR
			// or EXIT too, so a failed run ends the wait and fails on the checks below instead of
			// waiting 60 s.
			UAApi.SessionStatusChangedEventHandler onStatus = delegate(SessionStatus status)
			{
				lock (events)
					events.Add("Session " + status);
				if (status == SessionStatus.FINISHED || status == SessionStatus.ERROR || status == SessionStatus.EXIT)
					finished.Set();
			};
			UAApi.FilesConfirmedCountChangedEventHandler onConfirmed = delegate(long count) { lock (events) events.Add("Confirmed " + count); };
			// Attached before RunOnlineBackup so no early event is missed, and removed in finally
			// so later users of the shared Agent don't get these handlers.
			Agent.SessionStatusChanged += onStatus;
			Agent.FilesConfirmedCountChanged += onConfirmed;
			try
			{
				Assert.Equal(ResultCode.Success, backup.RunOnlineBackup());
				Assert.True(finished.WaitOne(60000), "the upload agent did not finish");
			}
			finally
			{
				Agent.SessionStatusChanged -= onStatus;
				Agent.FilesConfirmedCountChanged -= onConfirmed;
			}
			lock (events)
			{
				Assert.Contains("Session RUNNING", events);
				// Both files in the folder must have been confirmed.
				Assert.Contains("Confirmed 2", events);
				// FINISHED must be the last event, so a run that ended with ERROR or EXIT fails
				// here.
				Assert.Equal("Session FINISHED", events[events.Count - 1]);
			}

			OnlineRecoveryApi recovery = new OnlineRecoveryApi();
			Assert.Equal(ResultCode.Success, recovery.Login(Login, Password));
			Assert.Equal(ResultCode.Success, recovery.RefreshRecoveryCache());
			string[] systems;
			Assert.Equal(ResultCode.Success, recovery.GetSystems(out systems));
			// The account holds only this test's backups, so the first system listed is taken as
			// this machine.
			string system = systems[0];

			// the search filter: extension, size in KB with its condition, unknown conditions
			Func<string, string, int, string[]> search = delegate(string extension, string condition, int sizeKB)
			{
				OnlineRecoveryProperties filter = new OnlineRecoveryProperties();
				filter.Extension = extension;
				filter.Condition = condition;
				filter.SizeKB = sizeKB;
				filter.FileNameTemplate = Path.GetFileName(folder);
				filter.BackupDate = DateTime.Today;
				string[] items;
				ResultCode result = recovery.GetRecoveryItemsForSystem(system, true, out items, filter);
				// A failed search comes back as a one-element array with the ResultCode name, so
				// one Assert.Equal covers found files and errors alike, e.g. "doc" gives {
				// "NoFilesFound" }.
				return result == ResultCode.Success ? items : new string[] { result.ToString() };
			};
			// The extension works with or without its dot, and a null or empty condition leaves
			// the size out of the search.
			Assert.Equal(new string[] { small }, search("txt", null, 0));
			Assert.Equal(new string[] { big }, search(".log", "", 0));
			Assert.Equal(new string[] { big }, search(null, ">", 2));
			Assert.Equal(new string[] { small }, search(null, "<", 2));
			// The 10-byte file is the one expected for "=" with 1 KB.
			Assert.Equal(new string[] { small }, search(null, "=", 1));
			// A condition other than the ones above is refused as invalid input.
			Assert.Equal(new string[] { "InvalidInputParameters" }, search(null, "!", 1));
			Assert.Equal(new string[] { "NoFilesFound" }, search("doc", null, 0));
			string[] none;
			// An unknown system name fails before the filter is used, so null is passed for it.
			Assert.Equal(ResultCode.SystemDoesNotExist, recovery.GetRecoveryItemsForSystem("NoSuchSystem", false, out none, null));

			// a caller names the file in its own path form
			FileVersion[] versions;
			Assert.Equal(ResultCode.Success, recovery.GetFileVersionInfo(Path.Combine(folder, "big.log"), system, out versions));
			RecoveryFileInfo info = new RecoveryFileInfo();
			info.FilePath = Path.Combine(folder, "big.log");
			info.SystemName = system;
			// The last entry in the version list is recovered.
			info.FileVersionID = versions[versions.Length - 1].FileVersionID;
			string target = NewFolder();
			int recovered = 0;
			// The handler stays attached across both recoveries, so the count of 2 checked at the
			// end means one report for each call.
			recovery.RecoveryItemSuccess += delegate { recovered++; };
			Assert.Equal(ResultCode.Success, recovery.RecoverFilesOrFolders(new RecoveryFileInfo[] { info }, new string[0], target, false));
			Assert.Equal(File.ReadAllText(big), File.ReadAllText(Path.Combine(target, "big.log")));

			// a second call recovers its own file into its own folder, reported once
			info.FilePath = Path.Combine(folder, "small.txt");
			string second = NewFolder();
			Assert.Equal(ResultCode.Success, recovery.RecoverFilesOrFolders(new RecoveryFileInfo[] { info }, new string[0], second, false));
			Assert.Equal("small file", File.ReadAllText(Path.Combine(second, "small.txt")));
			Assert.Equal(2, recovered);
		}

		static UAApi agent;

		/// <summary>One UAApi per process: each one listens on the same pipe.</summary>
		static UAApi Agent
		{
			get
			{
				if (agent == null)
					agent = new UAApi();
				return agent;
			}
		}

		/// <summary>
		/// Writes agent messages to UAApi's pipe, well-formed and malformed, and checks which of
		/// them become events and in what order.
		/// </summary>
		[Fact]
		public void UAApiParsesTheAgentsMessages()
		{
			List<string> events = new List<string>();
			ManualResetEvent done = new ManualResetEvent(false);
			UAApi.StatusChangedEventHandler onStatus = delegate(string value) { events.Add("Status " + value); };
			UAApi.FilesConfirmedCountChangedEventHandler onConfirmed = delegate(long count) { events.Add("Confirmed " + count); };
			UAApi.ProcessingFileProgressChangedEventHandler onProgress = delegate(string caption, string label, int value, int max) { events.Add(string.Format("Progress {0} {1} {2}/{3}", caption, label, value, max)); };
			UAApi.BackupFinishedChangedEventHandler onFinished = delegate(bool value) { events.Add("Finished " + value); };
			UAApi.SessionStatusChangedEventHandler onSession = delegate(SessionStatus status) { events.Add("Session " + status); };
			// ShowGUI is written last, so its handler signals that the messages before it have
			// been handled; no event is recorded for it.
			UAApi.ShowGUIEventHandler onShow = delegate { done.Set(); };
			UAApi ua = Agent;
			ua.StatusChanged += onStatus;
			ua.FilesConfirmedCountChanged += onConfirmed;
			ua.ProcessingFileProgressChanged += onProgress;
			ua.BackupFinishedChanged += onFinished;
			ua.SessionStatusChanged += onSession;
			ua.ShowGUI += onShow;
			try
			{
				// as the upload agent writes them: one connection, one message a line
				using (IInterProcessConnection pipe = new ClientPipeConnection("{A15DBFAD-635B-432b-BF34-B5F0751E7F1D}", "."))
				{
					pipe.Connect();
					// The list mixes valid messages with broken ones: a short progress line, a
					// count that is not a number, a 1 for a bool, a lowercase status and an
					// unknown command.
					foreach (string message in new string[] { "StatusChanged|Uploading", "FilesConfirmedCountChanged|12",
						"ProcessingFileProgressChanged|Files|a.txt|3|7", "ProcessingFileProgressChanged|too few",
						"FilesConfirmedCountChanged|many", "BackupFinishedChanged|1", "BackupFinishedChanged|True",
						"SessionStatusChanged|PAUSED", "SessionStatusChanged|paused", "NoSuchCommand|x", "ShowGUI" })
						pipe.Write(message);
					pipe.Close();
				}
				Assert.True(done.WaitOne(10000), "the messages did not arrive");
			}
			finally
			{
				ua.StatusChanged -= onStatus;
				ua.FilesConfirmedCountChanged -= onConfirmed;
				ua.ProcessingFileProgressChanged -= onProgress;
				ua.BackupFinishedChanged -= onFinished;
				ua.SessionStatusChanged -= onSession;
				ua.ShowGUI -= onShow;
			}
			// Every broken message drops silently, so "Finished True" comes only from "True" and
			// only PAUSED from the two status lines; no message names EXIT, so UAApi raises the
			// final "Session EXIT" by itself.
			Assert.Equal(new string[] { "Status Uploading", "Confirmed 12", "Progress Files a.txt 3/7", "Finished True", "Session PAUSED", "Session EXIT" }, events.ToArray());

			// commands go to the agent only while it runs
			Assert.Equal(ResultCode.UploadAgentIsNotRunning, ua.PauseResumeSOSUA());
		}

		/// <summary>
		/// Checks the result codes CreateAccount and Authenticate give, and that GetStatusMessage
		/// has a text for every code.
		/// </summary>
		[Fact]
		public void CreateAccountMapsServerCodesToResultCodes()
		{
			RenroZo.ClientAPI api = new RenroZo.ClientAPI();
			string name = "new" + Guid.NewGuid().ToString("N").Substring(0, 12);
			Assert.Equal(RenroZo.ResultCode.Success, api.CreateAccount("New", name, Password, name + "@example.com"));
			// the login is taken (AccountExists), or the server finds the input invalid
			Assert.Equal(RenroZo.ResultCode.InvalidInputParameters, api.CreateAccount("New", name, Password, name + "@example.com"));
			// An empty password gives the create-specific code, unlike the repeated login just
			// above.
			Assert.Equal(RenroZo.ResultCode.CreateAccount_InvalidInputParameters, api.CreateAccount("New", "other" + name, "", name + "@example.com"));

			Assert.Equal(RenroZo.ResultCode.Success, api.Authenticate(name, Password));
			Assert.True(api.Authentificated);
			// A fresh client is used for the wrong password, so api stays signed in.
			Assert.Equal(RenroZo.ResultCode.WrongLoginOrPassword, new RenroZo.ClientAPI().Authenticate(name, "wrong"));

			// every code has its message; a number without a code has none
			string message;
			Assert.Equal(RenroZo.ResultCode.Success, api.GetStatusMessage((long)RenroZo.ResultCode.CreateAccount_InvalidInputParameters, out message));
			Assert.False(string.IsNullOrEmpty(message));
			// Every ResultCode member must have a non-empty message, and the failing code's name
			// goes into the Assert text.
			foreach (RenroZo.ResultCode code in Enum.GetValues(typeof(RenroZo.ResultCode)))
			{
				api.GetStatusMessage((long)code, out message);
				Assert.False(string.IsNullOrEmpty(message), code.ToString());
			}
			Assert.Equal(RenroZo.ResultCode.ErrorCodeNotFound, api.GetStatusMessage(1180, out message));
		}

		/// <summary>
		/// Checks that RefreshDataFromServer answers Busy while the upload agent API holds a
		/// client.
		/// </summary>
		[Fact]
		public void UploadAgentRefreshIsBusyAsLongAsOneRuns()
		{
			RenroZo.UploadAgentApi api = new RenroZo.UploadAgentApi();
			// a refresh that runs holds the client
			typeof(RenroZo.UploadAgentApi).GetField("_clientApi", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(api, new RenroZo.ClientAPI());
			// With _clientApi already set, even the first call answers Busy, and a second call
			// still does.
			Assert.Equal((int)SOSLibrary.RecoveryInfo.RefreshDataResult.Busy, api.RefreshDataFromServer(Login));
			Assert.Equal((int)SOSLibrary.RecoveryInfo.RefreshDataResult.Busy, api.RefreshDataFromServer(Login));
		}
	}
}
