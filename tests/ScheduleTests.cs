using System;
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
	public class ScheduleTests
	{
		private static string NewName(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N");
		}

		private static bool Wait(Func<bool> condition)
		{
			for (int i = 0; i < 100 && !condition(); i++)
				Thread.Sleep(100);
			return condition();
		}

		[Fact]
		public void OnlineBackupScheduleIsSavedAndReadBackWithItsNextRun()
		{
			string login = NewName("user");
			string name = TaskService.GetSOSUATaskName(login);
			DateTime start = DateTime.Today.AddDays(-30).AddHours(21).AddMinutes(30);
			DaysOfTheWeek days = DaysOfTheWeek.Monday | DaysOfTheWeek.Thursday;

			// The wizard page saves what its editor holds and reads the task back into it.
			BaseSheduleEdit editor = ScheduleFactory.Instance.CreateSheduleEdit();
			editor.Value = new TaskTimeWeekly(start, days, 1);
			Task saved = TaskService.SaveTaskSOSUA(login, editor.Value, null);
			Assert.NotNull(saved);
			try
			{
				Task task = new Scheduler().LoadTask(name);
				Assert.True((task.Flags & TaskFlags.RunOnlyIfLoggedOn) == TaskFlags.RunOnlyIfLoggedOn);
				editor.Value = TaskTimeBase.CreateTaskTime(task.Triggers[0]);
				TaskTimeWeekly weekly = (TaskTimeWeekly)editor.Value;
				Assert.Equal(Frequency.WeeklyOnDayAt, weekly.TaskFrequency);
				Assert.Equal(start, weekly.StartTime);
				Assert.Equal(days, weekly.WeekDays);
				Assert.Equal(1, weekly.WeeksInterval);
				Assert.Contains("every week on Monday, Thursday at", weekly.ToString());

				DateTime next = DateTime.Today.AddHours(21).AddMinutes(30);
				while (next <= DateTime.Now || (next.DayOfWeek != DayOfWeek.Monday && next.DayOfWeek != DayOfWeek.Thursday))
					next = next.AddDays(1);
				Assert.Equal(next, task.NextRunTime);
				// Two runs fall into every week since the start.
				Assert.Equal(2, TaskService.CountShouldOccurred(7));
			}
			finally
			{
				TaskService.DeleteVALSAFENScheduleTask(name);
			}
			Assert.False(ScheduleOperations.ScheduledTaskExist(name));
		}

		[Fact]
		public void LocalBackupTasksAreListedAndDeleted()
		{
			string daily = NewName("set");
			string monthly = NewName("set");
			string login = NewName("user");
			DateTime start = new DateTime(2030, 1, 31, 8, 0, 0);
			TaskService.SaveTaskLocalBackup(new TaskTimeDaily(start, 2), daily, "/bin/true", "full", "/tmp/a.bak");
			TaskService.SaveTaskLocalBackup(new TaskTimeMonthly(start, 31), monthly, "/bin/true", "incremental", "/tmp/b.bak", false);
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
				Assert.Equal("\"" + daily + "\" \"full\" \"/tmp/a.bak\"", first.Parameters);
				Assert.Equal(start, first.NextRunTime);
				TaskTimeBase time = TaskTimeBase.CreateTaskTime(first.Triggers[0]);
				Assert.Equal(Frequency.Day, time.TaskFrequency);
				Assert.Equal(2, ((TaskTimeDaily)time).DaysInterval);
				// A set saved not enabled never runs.
				Assert.Equal(DateTime.MinValue, ScheduleOperations.GetScheduledTaskByName(monthly).NextRunTime);

				// Startup writes the program's tasks anew without losing any.
				ScheduleOperations.GetScheduledTasks();
				ScheduleOperations.DeleteSOSScheduledTasks();
				ScheduleOperations.RestoreScheduledTasks();
				Assert.Equal(31, ((TaskTimeMonthly)TaskTimeBase.CreateTaskTime(ScheduleOperations.GetScheduledTaskByName(monthly).Triggers[0])).DayOfMonth);

				new Scheduler().DeleteTask(daily);
				TaskService.DeleteTasksForAccount(login);
				Assert.False(ScheduleOperations.ScheduledTaskExist(daily));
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

		[Fact]
		public void SavedTaskRunsItsProgramWithItsParametersAndItsFileCanBeBusy()
		{
			string folder = Path.Combine(Path.GetTempPath(), NewName("run"));
			Directory.CreateDirectory(folder);
			string runner = Path.Combine(folder, "runner.sh");
			File.WriteAllText(runner, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/ran.txt\"\n");
			Process.Start("chmod", "+x " + runner).WaitForExit();
			string backupSet = Path.Combine(folder, "set.xml");
			File.WriteAllText(backupSet, "<set/>");
			string name = NewName("set");

			TaskService.SaveTaskLocalBackup(new TaskTimeOnce(DateTime.Now.AddYears(-100)), name, runner, "full", backupSet, false);
			try
			{
				ScheduleOperations.GetScheduledTaskByName(name).Run();
				string ran = Path.Combine(folder, "ran.txt");
				Assert.True(Wait(delegate { return File.Exists(ran) && File.ReadAllText(ran).Length > 0; }));
				Assert.Equal(name + " full " + backupSet, File.ReadAllText(ran).Trim());
			}
			finally
			{
				TaskService.DeleteSOSScheduleTask(name);
			}

			Assert.False(LocalBackupService.IsFileBusy(backupSet));
			using (File.Open(backupSet, FileMode.Open, FileAccess.Read, FileShare.Read))
				Assert.True(LocalBackupService.IsFileBusy(backupSet));
		}

		// The program's command line holds the text (pgrep -f).
		private static bool Runs(string commandLine)
		{
			Process pgrep = Process.Start("pgrep", "-f \"" + commandLine + "\"");
			pgrep.WaitForExit();
			return pgrep.ExitCode == 0;
		}

		// Uses bin/LiveProtect.exe (011_EvriTro): TaskService starts it from the program folder.
		[Fact]
		public void LiveProtectIsStartedAndStopped()
		{
			Account account = new Account(NewName("user"));
			string commandLine = "LiveProtect.exe " + account.Login + " " + LanriVo.AppSettings.ApplicationName;
			Assert.True(TaskService.RunLiveProtect(null, account, true));
			try
			{
				Assert.True(TaskService.IsLiveProtectActivated);
				Assert.True(Wait(delegate { return Runs(commandLine); }));
			}
			finally
			{
				TaskService.StopLiveProtect(null, account);
			}
			Assert.False(TaskService.IsLiveProtectActivated);
			Assert.False(Runs(commandLine));
		}
	}
}
