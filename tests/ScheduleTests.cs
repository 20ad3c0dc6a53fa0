/*
 * These tests cover the scheduled tasks for local backup sets and accounts, "Run now" of a saved
 * set through ClientAPI, and starting and stopping LiveProtect. Task, set and account names carry
 * GUIDs, so substring checks and cleanup touch only what a test made. Each test deletes its tasks
 * in finally.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;
using TaskScheduler;
using Xunit;

namespace Tests
{
	public class ScheduleTests : SignInSettingsKept
	{
		private static string NewName(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N");
		}

		private static bool Wait(Func<bool> condition)
		{
			// The loop polls up to 100 times, 100 ms apart, which is about ten seconds. It then
			// tests once more, so a condition met after the last sleep still counts. A condition
			// with side effects can therefore run up to 101 times.
			for (int i = 0; i < 100 && !condition(); i++)
				Thread.Sleep(100);
			return condition();
		}

		[Fact]
		public void LocalBackupTasksAreListedAndDeleted()
		{
			string daily = NewName("set");
			string monthly = NewName("set");
			string login = NewName("user");
			// The start is in the future, so an enabled task's NextRunTime equals it. Day 31 tests
			// the last day of a month for the monthly trigger.
			DateTime start = new DateTime(2030, 1, 31, 8, 0, 0);
			TaskService.SaveTaskLocalBackup(new TaskTimeDaily(start, 2), daily, "/bin/true", "full", "/tmp/a.bak");
			// The last argument false saves the set not enabled, which the MinValue check below
			// relies on.
			TaskService.SaveTaskLocalBackup(new TaskTimeMonthly(start, 31), monthly, "/bin/true", "incremental", "/tmp/b.bak", false);
			// An account task is saved too, so the test can show that the local-backup listing
			// leaves it out.
			TaskService.SaveTaskSOSUA(login, new TaskTimeDaily(start, 1), null);
			try
			{
				string names = string.Empty;
				foreach (Task task in TaskService.GetTasksLocalBackup())
					names += task.Name + " ";
				Assert.Contains(daily, names);
				Assert.Contains(monthly, names);
				Assert.DoesNotContain(login, names);

				Task first = ScheduleOperations.GetScheduledTaskByName(daily);
				// Parameters holds the set name, the backup type and the file path, each in double
				// quotes and separated by spaces.
				Assert.Equal("\"" + daily + "\" \"full\" \"/tmp/a.bak\"", first.Parameters);
				Assert.Equal(start, first.NextRunTime);
				// CreateTaskTime turns the stored trigger back into a TaskTime subclass with its
				// interval.
				TaskTimeBase time = TaskTimeBase.CreateTaskTime(first.Triggers[0]);
				Assert.Equal(Frequency.Day, time.TaskFrequency);
				Assert.Equal(2, ((TaskTimeDaily)time).DaysInterval);
				// A set saved not enabled never runs.
				Assert.Equal(DateTime.MinValue, ScheduleOperations.GetScheduledTaskByName(monthly).NextRunTime);

				// Startup writes the program's tasks anew without losing any.
				ScheduleOperations.GetScheduledTasks();
				ScheduleOperations.DeleteSOSScheduledTasks();
				ScheduleOperations.RestoreScheduledTasks();
				// After delete and restore, the monthly trigger still has day 31.
				Assert.Equal(31, ((TaskTimeMonthly)TaskTimeBase.CreateTaskTime(ScheduleOperations.GetScheduledTaskByName(monthly).Triggers[0])).DayOfMonth);

				TaskService.DeleteSOSScheduleTask(daily);
				TaskService.DeleteTasksForAccount(login);
				Assert.False(ScheduleOperations.ScheduledTaskExist(daily));
				// DeleteTasksForAccount removes the account task under the name GetSOSUATaskName
				// gives for the login, while the unrelated monthly set stays.
				Assert.False(ScheduleOperations.ScheduledTaskExist(TaskService.GetSOSUATaskName(login)));
				Assert.True(ScheduleOperations.ScheduledTaskExist(monthly));
			}
			finally
			{
				TaskService.DeleteSOSScheduleTask(daily);
				TaskService.DeleteSOSScheduleTask(monthly);
				TaskService.DeleteTasksForAccount(login);
			}
		}

		// "Run now" of a saved local set through RenroZo's ClientAPI: the task's program starts with its
		// parameters, unless the set's file is busy.
		[Fact]
		public void BackupNowLocalRunsTheSetsTaskUnlessItsFileIsBusy()
		{
			string folder = Path.Combine(Path.GetTempPath(), NewName("run"));
			Directory.CreateDirectory(folder);
			string runner = Path.Combine(folder, "runner.sh");
			// The script writes its arguments to ran.txt beside itself, so the test can see how
			// the task's program was started.
			File.WriteAllText(runner, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/ran.txt\"\n");
			Process.Start("chmod", "+x " + runner).WaitForExit();
			string backupSet = Path.Combine(folder, "set.xml");
			File.WriteAllText(backupSet, "<set/>");
			string name = NewName("set");
			// This gives "ul" plus the first ten hex digits, twelve characters in all.
			string login = NewName("ul").Substring(0, 12);
			RenroZo.ClientAPI api = new RenroZo.ClientAPI();
			Assert.Equal(RenroZo.ResultCode.Success, api.CreateAccount("First", login, "secret", login + "@example.com"));
			Assert.Equal(RenroZo.ResultCode.Success, api.Authenticate(login, "secret"));

			// A one-time trigger a hundred years in the past, not enabled, never fires on its own.
			// Only BackupNowLocal can create ran.txt.
			TaskService.SaveTaskLocalBackup(new TaskTimeOnce(DateTime.Now.AddYears(-100)), name, runner, "full", backupSet, false);
			try
			{
				// While this FileShare.Read handle is open, the set file counts as busy. The
				// handle is closed before the next run.
				using (File.Open(backupSet, FileMode.Open, FileAccess.Read, FileShare.Read))
					Assert.Equal(RenroZo.ResultCode.BackupSetFileIsBusy, api.BackupNowLocal(name));
				string ran = Path.Combine(folder, "ran.txt");
				Assert.False(File.Exists(ran));
				Assert.Equal(RenroZo.ResultCode.Success, api.BackupNowLocal(name));
				// The wait is for non-empty content, because the shell can create the file before
				// it writes the line.
				Assert.True(Wait(delegate { return File.Exists(ran) && File.ReadAllText(ran).Length > 0; }));
				// "$@" echoes the task's parameters with the quotes removed, separated by spaces.
				Assert.Equal(name + " full " + backupSet, File.ReadAllText(ran).Trim());
			}
			finally
			{
				TaskService.DeleteSOSScheduleTask(name);
			}
		}

		// The program's command line holds the text (pgrep -f).
		private static bool Runs(string commandLine)
		{
			// pgrep exits with 0 only when some process's full command line matches the pattern.
			Process pgrep = Process.Start("pgrep", "-f \"" + commandLine + "\"");
			pgrep.WaitForExit();
			return pgrep.ExitCode == 0;
		}

		// Uses bin/LiveProtect.exe (EvriTro): TaskService starts it from the program folder. A
		// change to a live-protected file is queued and handed to the upload agent beside it, which
		// refuses the login (no account) and so leaves the export in place.
		[Fact]
		public void LiveProtectIsStartedHandsChangesToTheAgentAndIsStopped()
		{
			Account account = new Account(NewName("user"));
			string file = Path.Combine(Path.GetTempPath(), NewName("live") + ".txt");
			File.WriteAllText(file, "first");
			StringCollection files = new StringCollection();
			files.Add(file);
			ProtectListsService.AddToLiveProtectLists(account.Login, files, new StringCollection());
			string commandLine = "LiveProtect.exe " + account.Login + " " + LanriVo.AppSettings.ApplicationName;
			// A Failed history row for this login marks an agent run that ended after refusing the
			// login.
			string agentRuns = "SELECT id FROM tbl_historymaster WHERE tUsername = ? AND tStatus = 'Failed'";
			Assert.True(TaskService.RunLiveProtect(null, account, true));
			try
			{
				Assert.True(TaskService.IsLiveProtectActivated);
				Assert.True(Wait(delegate { return Runs(commandLine); }));
				// written again until LiveProtect watches it
				Assert.True(Wait(delegate
				{
					File.WriteAllText(file, "changed");
					return DBManager.GetDataTable(agentRuns, account.Login).Rows.Count > 0;
				}));
				// The agent failed, so the export file is left in place and still holds the
				// changed file in backslash form.
				Assert.Contains(file.Replace(Path.DirectorySeparatorChar, '\\'), File.ReadAllLines(LiveProtect.GetExportFileName(account.Login)));
			}
			finally
			{
				// LiveProtect is stopped in finally so that no process outlives a failed
				// assertion.
				TaskService.StopLiveProtect(null, account);
				File.Delete(file);
				File.Delete(LiveProtect.GetExportFileName(account.Login));
			}
			Assert.False(TaskService.IsLiveProtectActivated);
			// After the stop, the flag is cleared and pgrep finds no LiveProtect process for this
			// login.
			Assert.False(Runs(commandLine));
		}
	}
}
