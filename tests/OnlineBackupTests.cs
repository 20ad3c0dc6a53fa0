/*
 * Runs one end-to-end check against the backup server: it creates and authenticates an account,
 * protects two files, runs the upload agent twice with a change to a.txt in between, and checks
 * the stored versions, the used space and the search. It then restores both versions of a.txt,
 * deletes b.txt through the delete dialog, which a timer confirms, and deletes the account.
 * BackUpNow and Refresh both poll with deadlines, so a stuck agent or refresh fails the test
 * instead of hanging it. Status messages from the agent arrive over a named pipe into the static
 * _agentMessages list. The finally block clears the protect lists, the server store's account and
 * the temp folder even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SOSLibrary;
using SOSLibrary.Delete;
using SOSLibrary.Recovery;
using SOSLibrary.RecoveryInfo;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;
using SOSLibrary.WSUserServices;
using SOSNamedPipes;
using Xunit;

namespace Tests
{
	public class OnlineBackupTests
	{
		/// <summary>
		/// The list is static so the static Request handler can write to it; the handler and the
		/// assertions lock it.
		/// </summary>
		private static readonly List<string> _agentMessages = new List<string>();

		private static StringCollection List(params string[] items)
		{
			StringCollection list = new StringCollection();
			list.AddRange(items);
			return list;
		}

		/// <summary>
		/// Starts the upload agent as the program does and waits until its run is in the history.
		/// </summary>
		private static void BackUpNow(Proxy proxy, string login)
		{
			// The last backup time is read first, so the loop below can tell when a new run has
			// been recorded.
			DateTime before = proxy.GetLastOnlineBackupTime(login);
			Assert.Equal(TaskService.SOSUARunResult.Success, TaskService.StartSOSUA(login, TaskService.SOSUARunMode.Normal));
			DateTime end = DateTime.Now.AddSeconds(60);
			// The loop waits for both a new history time and the agent process to exit, since the
			// time can change while the agent is still running; the 60 s deadline turns a hang
			// into a failed assertion.
			while (proxy.GetLastOnlineBackupTime(login) == before || ProcessManager.IsSOSUARunning())
			{
				Assert.True(DateTime.Now < end, "the upload agent did not finish in time");
				Thread.Sleep(200);
			}
		}

		private static void Refresh(Account account)
		{
			// Start runs the refresh, IsRuning is polled for up to 30 s, and WaitFinish then gives
			// the result; LastError must come back empty.
			LoadRecoveryDataService service = LoadRecoveryDataService.GetService(account);
			service.Start(null);
			DateTime end = DateTime.Now.AddSeconds(30);
			while (service.IsRuning)
			{
				Assert.True(DateTime.Now < end, "the refresh did not finish in time");
				Thread.Sleep(50);
			}
			Assert.Equal(RefreshDataResult.Success, service.WaitFinish());
			Assert.Equal("", service.LastError);
		}

		private static _File FindFile(_File[] files, string name)
		{
			return Array.Find(files, delegate(_File f) { return f.FileName == name; });
		}

		[Fact]
		public void BackupRestoreAndDeleteThroughTheServer()
		{
			// "ob" plus 10 hex digits of a GUID gives a unique login, which is also the name of
			// the temp folder.
			string login = "ob" + Guid.NewGuid().ToString("N").Substring(0, 10);
			string folder = Path.Combine(Path.GetTempPath(), login);
			string restored = Path.Combine(folder, "restored");
			Directory.CreateDirectory(restored);
			string a = Path.Combine(folder, "a.txt");
			string b = Path.Combine(folder, "b.txt");
			File.WriteAllText(a, "first");
			File.WriteAllText(b, "other");
			// the lists and the store keep the backslash form
			folder = folder.Replace(Path.DirectorySeparatorChar, '\\');
			// a is rebuilt from the backslash folder, while b keeps its native form.
			a = Path.Combine(folder, "a.txt").Replace(Path.DirectorySeparatorChar, '\\');

			PipeManager gui = new PipeManager();
			// This opens the fixed pipe name on which the agent's status messages are expected;
			// Request is static, so the handler below receives the messages from this pipe.
			gui.PipeName = "{A15DBFAD-635B-432b-BF34-B5F0751E7F1D}";
			gui.Initialize();
			PipeManager.Request += delegate(string message) { lock (_agentMessages) _agentMessages.Add(message); };

			Proxy proxy = new Proxy();
			try
			{
				Assert.Equal(ReturnCode.Ok, new UserService().CreateAccount("Test", login, "secret", "test@example.com"));
				// A second account with the same login is refused as AccountExists, whatever its
				// password.
				Assert.Equal(ReturnCode.AccountExists, new UserService().CreateAccount("Test", login, "other", "test@example.com"));
				string error;
				Assert.Equal(AuthenticationResult.InvalidUser, proxy.AuthenticationUser(login, "wrong", null, out error));
				Assert.Equal(AuthenticationResult.Authenticated, proxy.AuthenticationUser(login, "secret", null, out error));
				Account account = new Account(login, "secret");
				Assert.Equal(AccountStatus.Active, account.ConvertAccountStatus(account.GetAccountStatus()));

				ProtectListsService.AddToProtectLists(login, List(a, b), new StringCollection());
				BackUpNow(proxy, login);
				lock (_agentMessages)
				{
					// After the first run the agent reports two confirmed files, a.txt and b.txt,
					// and a finished session.
					Assert.Contains("FilesConfirmedCountChanged|2", _agentMessages);
					Assert.Contains("SessionStatusChanged|FINISHED", _agentMessages);
				}

				// New content makes the second backup store version 2 of a.txt.
				File.WriteAllText(a, "second");
				BackUpNow(proxy, login);
				Refresh(account);

				string machine = Environment.MachineName;
				Assert.Contains(machine, proxy.GetComputersList(account.id));
				_File[] files = proxy.GetFilesList(account, folder, machine);
				Assert.Equal(2, files.Length);
				Assert.Equal(new int[] { 1, 2 }, Array.ConvertAll(FindFile(files, "a.txt").FileVersions, delegate(FileVersion v) { return v.VersionNumber; }));
				Assert.Single(FindFile(files, "b.txt").FileVersions);
				// The used space counts every stored version: 5 ("first") + 6 ("second") + 5
				// ("other") = 16 bytes.
				Assert.Equal((long)("first".Length + "second".Length + "other".Length), account.UsedSpace);
				// the main window's search with "Don't remember" (a new Filter) finds today's files
				Filter filter = new Filter();
				filter.FileNamePart = "a.txt";
				Assert.Single(proxy.GetBackupList(account, filter));
				filter.FileNamePart = "nomatch";
				Assert.Empty(proxy.GetBackupList(account, filter));

				// version 1, then version 2 over it: the second asks whether to overwrite
				List<string> asked = new List<string>();
				// The callback records each path it is asked about and always answers Overwrite.
				OverrideCallback callback = delegate(string name) { asked.Add(name); return OverrideAction.Overwrite; };
				// The restore key is looked up by login, machine, backslash path and version
				// number.
				string key = proxy.GetFileMetadataFromDatabase(login, machine, a, 1);
				Assert.Equal(RecoverResult.Successfully, new RecoveryProcessor(account, List(key), restored, false, callback).Run());
				Assert.Equal("first", File.ReadAllText(Path.Combine(restored, "a.txt")));
				key = proxy.GetFileMetadataFromDatabase(login, machine, a, 2);
				Assert.Equal(RecoverResult.Successfully, new RecoveryProcessor(account, List(key), restored, false, callback).Run());
				Assert.Equal("second", File.ReadAllText(Path.Combine(restored, "a.txt")));
				// Only the second restore finds a.txt already there, so exactly one question is
				// asked.
				Assert.Equal(new string[] { Path.Combine(restored, "a.txt") }, asked.ToArray());

				// the confirmation is answered Yes; any other dialog (an error) is closed
				System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer();
				yes.Interval = 200;
				yes.Tick += delegate
				{
					List<Form> open = new List<Form>();
					// OpenForms is copied to a list first, because closing a form changes the
					// collection during the enumeration.
					foreach (Form form in Application.OpenForms)
						open.Add(form);
					foreach (Form form in open)
					{
						// The delete confirmation is answered by clicking its AcceptButton; any
						// other form is closed.
						if (form is DeleteForm)
							((Button)form.AcceptButton).PerformClick();
						else
							form.Close();
					}
				};
				yes.Start();
				FileVersion bVersion = FindFile(files, "b.txt").FileVersions[0];
				// The item is given as VlistPK|VersionNumber, taken from the file list that was
				// read before the delete.
				Assert.True(DeleteForm.DeleteFiles(null, account, List(bVersion.VlistPK + "|" + bVersion.VersionNumber)));
				// The timer is stopped once DeleteFiles returns, so it no longer closes forms.
				yes.Stop();
				Refresh(account);
				// After the refresh, the server list holds only a.txt.
				files = proxy.GetFilesList(account, folder, machine);
				Assert.Single(files);
				Assert.Equal("a.txt", files[0].FileName);
				Assert.True(proxy.DeleteAccount(null, login, "secret"));
				// the account's saved data on this computer (its tbl_account row, with the password) goes too
				Assert.Equal(0, DBManager.GetDataTable("SELECT tPassword FROM tbl_account WHERE tUserName = ?", login).Rows.Count);
			}
			finally
			{
				// The protect lists are removed using the same a and b entries as those added at
				// 769.
				ProtectListsService.RemoveFromProtectLists(login, List(a, b), new StringCollection());
				// The account is also deleted straight from the server store, which covers runs
				// that failed before DeleteAccount was reached.
				BackupServer.ServerStore.Open().DeleteAccount(login, "secret");
				Directory.Delete(folder, true);
			}
		}
	}
}
