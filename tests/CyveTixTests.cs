/*
 * Drives the online backup and recovery wizards on the UI thread, then checks what they save, show
 * and recover, along with the search filter of the recovery step. A wizard test first creates and
 * signs in a fresh account with SignedIn and builds a temporary folder of zero-filled files with
 * NewFolder. It then hands the wizard and a script of clicks to Drive, which shows the wizard
 * modally, answers every other window and collects the message box texts for the test to compare
 * afterwards. WaitFor pumps the message loop, so timers and results can reach the controls while a
 * script waits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BackupServer;
using CyveTix;
using CyveTix.Backup;
using CyveTix.Recovery;
using Mono.Data.Sqlite;
using NordaRix;
using PrinoVik;
using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;
using SOSLibrary.WSUserServices;
using TaskScheduler;
using Xunit;

namespace Tests
{
	public class CyveTixTests
	{
		/// <summary>
		/// A new account on the server stand-in, signed in on this client, with the quota given in KB.
		/// </summary>
		private static Account SignedIn(long quotaKb)
		{
			DBFileManager.CheckExistDBFile();
			// A random suffix of ten hex characters keeps each login distinct, so repeated runs
			// and loop iterations do not meet an account that already exists.
			string login = "wiz" + Guid.NewGuid().ToString("N").Substring(0, 10);
			Assert.Equal(ReturnCode.Ok, new UserService().CreateAccount("Wiz", login, "secret", "wiz@example.com"));
			// The quota is written directly into the accounts table of server.db in the store's
			// folder, bound by name to the new login.
			using (SqliteConnection db = new SqliteConnection("Data Source=" + Path.Combine(ServerStore.Open().Folder, "server.db")))
			{
				db.Open();
				SqliteCommand command = new SqliteCommand("UPDATE accounts SET quota_kb = @q WHERE login = @l", db);
				command.Parameters.AddWithValue("@q", quotaKb);
				command.Parameters.AddWithValue("@l", login);
				command.ExecuteNonQuery();
			}
			string error;
			// Signing in through Proxy must succeed before the Account object is returned.
			Assert.Equal(AuthenticationResult.Authenticated, new Proxy().AuthenticationUser(login, "secret", null, out error));
			return new Account(login, "secret");
		}

		/// <summary>
		/// Each argument has the form "relative/path:size". For example, "sub/photo.jpg:20000"
		/// creates the sub folder and then sub/photo.jpg holding 20000 zero bytes. With no
		/// arguments the folder is left empty, which the recovery test uses as its target.
		/// </summary>
		private static string NewFolder(params string[] files)
		{
			string folder = Path.Combine(Path.GetTempPath(), "cyvetix" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			foreach (string file in files)
			{
				string[] nameAndSize = file.Split(':');
				string path = Path.Combine(folder, nameAndSize[0]);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				// int.Parse throws if the part after the colon is missing or is not a number.
				File.WriteAllBytes(path, new byte[int.Parse(nameAndSize[1])]);
			}
			return folder;
		}

		/// <summary>
		/// Polls every 20 ms for up to 30 s and pumps the message loop between polls, so UI work on
		/// this same thread keeps going while the test waits.
		/// </summary>
		private static void WaitFor(Func<bool> condition, string what)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// The condition is evaluated once more, so one met right at the deadline still passes;
			// otherwise the test fails with the given text.
			Assert.True(condition(), what);
		}

		private static Control Find(Control parent, string name)
		{
			// Searches the whole control tree by name and takes the first match; a name that
			// matches nothing throws IndexOutOfRangeException.
			return parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Shows the wizard and runs the script once it is shown. Other windows that open (message
		/// boxes, the quota dialog) are closed as if answered, and their texts are kept in boxes;
		/// whatever is still open after 90 s is closed, so no dialog can hang the test. After the
		/// wizard has closed, windows are still answered until done (when given) is true.
		/// </summary>
		private static void Drive(Form wizard, List<string> boxes, Action script, Func<bool> done = null)
		{
			// Forms already recorded are skipped, so a form still listed in OpenForms while it
			// closes is not counted twice.
			List<Form> answered = new List<Form>();
			// A Windows Forms timer ticks on the UI thread, so it keeps firing inside ShowDialog's
			// loop and inside the nested loops of message boxes.
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 100;
			closer.Tick += delegate
			{
				// The loop walks backwards because Close can remove a form from OpenForms during
				// the loop.
				for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
				{
					Form open = Application.OpenForms[i];
					if (open == wizard || answered.Contains(open))
						continue;
					answered.Add(open);
					// A message box's text is read from its private msgbox_text field; any other
					// window, such as the quota dialog, is recorded by its type name.
					FieldInfo field = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					lock (boxes)
						boxes.Add(field != null ? (string)field.GetValue(open) : open.GetType().Name);
					open.Close();
				}
			};
			Exception failure = null;
			// The script runs from Shown, so its clicks happen while the dialog's message loop is
			// live. An exception is kept and the wizard closed so that ShowDialog returns; the
			// exception is rethrown only after the cleanup below.
			wizard.Shown += delegate
			{
				try
				{
					script();
				}
				catch (Exception ex)
				{
					failure = ex;
					wizard.Close();
				}
			};
			// This timer fires once on a thread-pool thread after 90 s and uses BeginInvoke to
			// close every open form, the wizard included, on the UI thread.
			System.Threading.Timer watchdog = new System.Threading.Timer(delegate
			{
				wizard.BeginInvoke((MethodInvoker)delegate
				{
					for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
						Application.OpenForms[i].Close();
				});
			}, null, 90000, Timeout.Infinite);
			closer.Start();
			wizard.ShowDialog();
			// Disposing the watchdog once ShowDialog returns keeps it from closing forms of a
			// later test.
			watchdog.Dispose();
			// The closer keeps answering boxes here, so work that goes on after the wizard closes,
			// such as a recovery copy, can show its final message.
			if (done != null)
				WaitFor(done, "the wizard's work did not end");
			closer.Stop();
			if (failure != null)
				throw new Exception("wizard script failed", failure);
		}

		[Fact]
		public void OnlineBackupWizardSavesWhatWasChosen()
		{
			// 2 * 1024 * 1024 KB is a 2 GB quota, far above the test files.
			Account account = SignedIn(2L * 1024 * 1024);
			// The two files hold 1500 + 20000 = 21500 bytes, which the summary shows as "21 Kb (21
			// 500 b)".
			string folder = NewFolder("report.txt:1500", "sub/photo.jpg:20000");
			List<string> boxes = new List<string>();

			WizardForm form = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
			OnlineBackupContainer container = (OnlineBackupContainer)form.WizardContainer;
			container.Account = account;
			container.RefreshButtonsState();
			container.FillTreeView();
			string schedule = null, summary = null;
			Drive(form, boxes, delegate
			{
				OnlineBackupStep1 step1 = (OnlineBackupStep1)container.ContainerPanel.Controls[0];
				Assert.False(container.BackButton.Visible);
				// the size is then calculated when Next is pressed
				step1.chkAuto.Checked = false;

				// nothing chosen: the wizard says so and stays on the file tree
				container.NextButton.PerformClick();
				// The first recorded box is the one for the empty selection.
				WaitFor(delegate { return boxes.Count == 1; }, "no message about the empty selection");
				Assert.Same(step1, container.ContainerPanel.Controls[0]);

				// Forward slashes are turned into backslashes, the form that GetProtectFolders is
				// expected to return below.
				step1.ProtectFileManager.AddProtectDir(folder.Replace('/', '\\'));
				// loaded again unchanged, the list is not reported as changed
				step1.SaveProtectedList();
				step1.FillProtectedList();
				Assert.False(step1.WasChanged);
				container.NextButton.PerformClick();
				OnlineBackupStep2 step2 = (OnlineBackupStep2)container.ContainerPanel.Controls[0];
				Assert.True(container.BackButton.Visible);

				((BaseSheduleEdit)Find(step2, "ucSheduleEdit")).Value = new TaskTimeDaily(DateTime.Today.AddHours(22).AddMinutes(15), 1);
				((CheckBox)Find(step2, "chkAllowToRun")).Checked = false;
				// The schedule text is kept as RTF so it can be compared after the dialog has
				// closed.
				schedule = step2.ToString();
				container.NextButton.PerformClick();

				OnlineBackupStep3 step3 = (OnlineBackupStep3)container.ContainerPanel.Controls[0];
				((RadioButton)Find(step3, "rdoCable")).Checked = true;
				// reports off, as a new account has them: Next goes on
				container.NextButton.PerformClick();
				// With reports off, Next reaches the summary; Back then returns to step3 so the
				// e-mail checks can run.
				Assert.IsAssignableFrom<OnlineBackupStep4>(container.ContainerPanel.Controls[0]);
				container.BackButton.PerformClick();
				((CheckBox)Find(step3, "chkAutomatic")).Checked = true;
				Find(step3, "txtEmail").Text = "not-an-address";
				// A badly formed address is refused and adds the second box, and the wizard stays
				// on step3.
				container.NextButton.PerformClick();
				Assert.Same(step3, container.ContainerPanel.Controls[0]);
				Find(step3, "txtEmail").Text = "me@example.com";
				container.NextButton.PerformClick();

				OnlineBackupStep4 step4 = (OnlineBackupStep4)container.ContainerPanel.Controls[0];
				Assert.Equal("Finish", container.NextButton.Text);
				// Finish is enabled only once the summary's sizes are in, so the test waits before
				// reading the details.
				WaitFor(delegate { return container.NextButton.Enabled; }, "Finish was not enabled after the summary's sizes");
				summary = ((InfoBox)Find(step4, "lblDetails")).Rtf;
				((CheckBox)Find(step4, "chkRunNow")).Checked = false;
				container.NextButton.PerformClick();
			});

			// Exactly two boxes are expected: the empty selection and the bad e-mail address.
			Assert.Equal(new string[] { "No files or folders are selected. Please select what you want to back up.",
				"E-mail address has a wrong format." + Environment.NewLine }, boxes.ToArray());
			Assert.Equal(@"{\rtf1 \b Run my backup\par every day at 10:15 PM. \b0 }", schedule);
			Assert.Equal(@"{\rtf1 \b Summary of your backup:\b0 \par 21 Kb (21 500 b) of data selected.\par Run my backup every day at 10:15 PM. \par " +
				Environment.NewLine + "Backup reports are e-mailed to me@example.com.}", summary);
			Assert.Equal(FinishResult.GoToHomePage, form.FinishResult);

			System.Collections.Specialized.StringCollection folders = ProtectListsService.GetProtectFolders(account.Login);
			Assert.Equal(1, folders.Count);
			Assert.Equal(folder.Replace('/', '\\'), folders[0]);
			// The schedule task is looked up by the name derived from the login.
			Task task = new Scheduler().LoadTask(TaskService.GetSOSUATaskName(account.Login));
			Assert.Equal("every day at 10:15 PM", TaskTimeBase.CreateTaskTime(task.Triggers[0]).ToString());
			Account saved = new Account(account.Login);
			Assert.True(saved.EmailReport);
			Assert.Equal("me@example.com", saved.EmailAddress);
			Assert.False(saved.IsFirstLaunchBackupWizard);
			// The saved number of asynchronous threads for the account is expected to be 15 after
			// the connection choice on step 3.
			Assert.Equal(15, SOSLibrary.Global.ReadNumberOfAsyncThreads(account.Login));
			// Deleting the task keeps the scheduled job from staying on the machine after the
			// test.
			TaskService.DeleteVALSAFENScheduleTask(task.Name);
		}

		[Fact]
		public void SelectionOverTheQuotaStaysOnTheFileTree()
		{
			// 20 KB fits a quota of 20 KB exactly; one more byte is over it
			foreach (int extra in new int[] { 1, 0 })
			{
				Account account = SignedIn(20);
				// The quota is 20 * 1024 = 20480 bytes. With extra = 1 the file is 20481 bytes,
				// one byte over; with extra = 0 it fits exactly.
				string folder = NewFolder("big.bin:" + (20 * 1024 + extra));
				List<string> boxes = new List<string>();
				WizardForm form = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
				OnlineBackupContainer container = (OnlineBackupContainer)form.WizardContainer;
				container.Account = account;
				container.RefreshButtonsState();
				container.FillTreeView();
				Type onStep = null;
				bool automatic = false;
				Drive(form, boxes, delegate
				{
					OnlineBackupStep1 step1 = (OnlineBackupStep1)container.ContainerPanel.Controls[0];
					step1.chkAuto.Checked = false;
					step1.ProtectFileManager.AddProtectDir(folder.Replace('/', '\\'));
					container.NextButton.PerformClick();
					// The current step and the checkbox are read before Close, because form.Close
					// from the script ends the wizard with FinishResult.Cancel.
					onStep = container.ContainerPanel.Controls[0].GetType();
					automatic = step1.chkAuto.Checked;
					form.Close();
				});
				// over the quota the wizard stays and calculates the size from then on
				Assert.Equal(extra == 1 ? typeof(IxroTixOnlineBackupStep1) : typeof(IxroTixOnlineBackupStep2), onStep);
				Assert.Equal(extra == 1, automatic);
				Assert.Equal(FinishResult.Cancel, form.FinishResult);
			}
		}

		[Fact]
		public void OnlineRecoveryWizardFindsAndRecoversFiles()
		{
			Account account = SignedIn(2L * 1024 * 1024);
			string folder = NewFolder("report.txt:100", "sub/report2.doc:200", "photo.jpg:300");
			string recoverTo = NewFolder();
			// Each file is added directly to the store as a version for machine "pc", under its
			// backslash path and last write time, so the catalogue has something to list.
			ServerStore store = ServerStore.Open();
			AccountRecord record = store.SignIn(account.Login, "secret");
			foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				store.AddVersion(record, "pc", file.Replace('/', '\\'), file, File.GetLastWriteTime(file));
			List<string> boxes = new List<string>();

			WizardForm form = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(account);
			BaseWizardContainer container = form.WizardContainer;
			int byDate = 0, bySearch = 0, noMatchBoxes = 0;
			Drive(form, boxes, delegate
			{
				OnlineRecoveryStep1 step1 = (OnlineRecoveryStep1)form.Steps[0];
				OnlineRecoveryStep2 step2 = (OnlineRecoveryStep2)form.Steps[1];
				OnlineRecoveryStep3 step3 = (OnlineRecoveryStep3)form.Steps[2];
				// the first step refreshes the catalogue; Next waits for it
				MonthCalendar calendar = (MonthCalendar)Find(step1, "mcBackups");
				// All three versions share one day, so exactly one bolded date is expected once
				// the refresh ends.
				WaitFor(delegate { return calendar.Enabled && calendar.BoldedDates.Length == 1; }, "the catalogue was not refreshed");

				// by date: the day picked in the calendar
				calendar.SetDate(DateTime.Today);
				// SetDate alone does not raise DateSelected, so the protected OnDateSelected is
				// invoked by reflection to act like a user's click.
				MethodInfo dateSelected = typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.Instance | BindingFlags.NonPublic);
				dateSelected.Invoke(calendar, new object[] { new DateRangeEventArgs(DateTime.Today, DateTime.Today) });
				container.NextButton.PerformClick();
				Assert.Same(step2, container.ContainerPanel.Controls[0]);
				// nothing ticked yet: Next is refused
				container.NextButton.PerformClick();
				Assert.Same(step2, container.ContainerPanel.Controls[0]);
				DirsAndFilesProtect tree = (DirsAndFilesProtect)Find(step2, "ucDirsAndFilesProtect");
				// Ticking the tree's first root node by its Tag path selects all three files, so
				// byDate becomes 3.
				tree.ProtectManager.AddProtectDir((string)tree.TreeViewControl.Nodes[0].Tag);
				byDate = step2.RecoverList.Count;

				// by search: a name nothing has (the wizard stays), then one two files have
				container.BackButton.PerformClick();
				SearchFiles search = (SearchFiles)Find(step1, "ucSearchFile");
				Find(search, "txtFilename").Text = "nomatch";
				search.SelectedDate = DateTime.Today;
				container.NextButton.PerformClick();
				// Two boxes exist at this point: the refused empty selection and the no-match
				// search.
				noMatchBoxes = boxes.Count;
				Assert.Same(step1, container.ContainerPanel.Controls[0]);
				// "report" matches report.txt and report2.doc but not photo.jpg, so bySearch
				// becomes 2.
				Find(search, "txtFilename").Text = "report";
				search.SelectedDate = DateTime.Today;
				container.NextButton.PerformClick();
				Assert.Same(step2, container.ContainerPanel.Controls[0]);
				bySearch = step2.RecoverList.Count;
				container.NextButton.PerformClick();

				Assert.Same(step3, container.ContainerPanel.Controls[0]);
				Assert.Equal("Finish", container.NextButton.Text);
				((RadioButton)Find(step3, "rdoUsersLocation")).Checked = true;
				Find(step3, "txtLocationNew").Text = recoverTo;
				((CheckBox)Find(step3, "chkIncludePath")).Checked = false;
				// Finish starts the recovery. With the path not included, both files land directly
				// in recoverTo, and the done condition waits for them and the third box.
				container.NextButton.PerformClick();
			}, delegate { return Directory.GetFiles(recoverTo).Length == 2 && boxes.Count == 3; });

			Assert.Equal(3, byDate);
			Assert.Equal(2, bySearch);
			Assert.Equal(2, noMatchBoxes);
			Assert.Equal(new string[] {
				"Please select at least one file to recover.",
				"No backed-up files match your search. Choose another date or change the filters and try again.",
				"2 file(s) were recovered to " + recoverTo + ".",
			}, boxes.ToArray());
			Assert.Equal(FinishResult.GoToHomePage, form.FinishResult);
			Assert.True(File.Exists(Path.Combine(recoverTo, "report.txt")));
			Assert.True(File.Exists(Path.Combine(recoverTo, "report2.doc")));

			// opened again twice and closed on its first step: the second refresh also reaches the
			// first step of the wizard closed before, which has no handle any more
			for (int i = 0; i < 2; i++)
			{
				// The reopened wizards are closed on their first step; the unchanged count of 3
				// afterwards shows that they added no boxes.
				WizardForm again = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(account);
				Drive(again, boxes, delegate
				{
					MonthCalendar calendar = (MonthCalendar)Find(again.Steps[0], "mcBackups");
					WaitFor(delegate { return calendar.Enabled; }, "the catalogue was not refreshed again");
					again.Close();
				});
			}
			Assert.Equal(3, boxes.Count);
		}

		[Fact]
		public void SearchFilterFollowsTheChosenSizeNameAndDate()
		{
			SearchFiles search = new SearchFiles();
			Filter filter = search.SearchFilter;
			Assert.Equal(".*", filter.FileType);
			Assert.Equal(0, filter.MinSize);
			Assert.Equal(8223372036854775807L, filter.MaxSize);
			Assert.Equal(new DateTime(2999, 12, 31), filter.LastDate);
			Assert.Contains("files with any name, of any type, of any size, backed up on any date.", search.FilterDescription);

			ComboBox compare = (ComboBox)Find(search, "cmbCompare");
			Find(search, "txtSize").Text = "100";
			Find(search, "txtFilename").Text = "  rep ";
			// Holds a min/max pair for each comparison index 0, 1 and 2.
			long[] bounds = new long[6];
			for (int i = 0; i < 3; i++)
			{
				compare.SelectedIndex = i;
				search.SelectedDate = new DateTime(2020, 5, 10);
				bounds[2 * i] = search.SearchFilter.MinSize;
				bounds[2 * i + 1] = search.SearchFilter.MaxSize;
			}
			// "=", ">" and "<" in the combo's order
			Assert.Equal(new long[] { 100, 100, 100, 8223372036854775807L, 0, 99 }, bounds);
			// The filter trims the name, while the description quotes it untrimmed.
			Assert.Equal("rep", search.SearchFilter.FileNamePart);
			Assert.Equal(new DateTime(2020, 5, 10), search.SearchFilter.LastDate);
			Assert.Contains("files whose name contains \"  rep \", of any type, smaller than 100 KB, backed up on or before 10 May 2020.", search.FilterDescription);

			// the size box takes at most 7 digits, so the size always fits the filter's int
			Find(search, "txtSize").Text = "99999999999";
			search.SelectedDate = DateTime.Today;
			// The box keeps 9999999, and with "<" still selected the maximum is one below it,
			// 9999998, just as 100 gave 99.
			Assert.Equal(9999998, search.SearchFilter.MaxSize);
		}
	}
}
