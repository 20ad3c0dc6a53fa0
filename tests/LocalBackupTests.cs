using System;
using System.IO;
using System.Reflection;
using AxLocalBackupLib;
using CyveTix;
using LocalBackup;
using SOSLibrary.TaskSheduler;
using TaskScheduler;
using Xunit;

namespace Tests
{
	public class LocalBackupTests
	{
		/// <summary>
		/// Opens the protected details template of the summary the container shows.
		/// </summary>
		private class SummaryProbe : LocalWizardSummary
		{
			public string Article;

			protected override string GetDetailsFormat(int isIncremental, TaskTimeBase scheduleTime, string article, string backupName)
			{
				Article = article;
				return base.GetDetailsFormat(isIncremental, scheduleTime, article, backupName);
			}

			public string Details(int isIncremental, TaskTimeBase scheduleTime, string backupName)
			{
				return GetDetailsFormat(isIncremental, scheduleTime, "A ", backupName);
			}
		}

		private static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>
		/// Calls the container's handler of one of the engine control's events.
		/// </summary>
		private static void Raise(LocalBackupContainer c, string handler, object e)
		{
			typeof(LocalBackupContainer).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(c, new object[] { Field(c, "ucAxAxLocalBackup"), e });
		}

		private static void SetChosen(LocalBackupContainer c, string setFile)
		{
			Raise(c, "LocalBackup_DoShowSchedule", new _DAxLocalBackupEvents_DoShowScheduleEvent("\"incremental\" \"" + setFile + "\""));
		}

		private static BackupTime Schedule(LocalBackupContainer c)
		{
			return (BackupTime)Field(c, "ucBackupTime");
		}

		[Fact]
		public void SchedulerArgumentsGiveModeAndSetFile()
		{
			string mode, file;
			LocalBackupContainer.ParseSchedulerArguments(TaskService.GetParametersForLocalBackup("Docs", "incremental", "/b/Docs.xml"), out mode, out file);
			Assert.Equal("incremental|/b/Docs.xml", mode + "|" + file);
			LocalBackupContainer.ParseSchedulerArguments("\"full\" \"/b/x.xml\"", out mode, out file);
			Assert.Equal("full|/b/x.xml", mode + "|" + file);
			LocalBackupContainer.ParseSchedulerArguments("\"/b/x.xml\"", out mode, out file);
			Assert.Equal("default|/b/x.xml", mode + "|" + file);
			LocalBackupContainer.ParseSchedulerArguments("", out mode, out file);
			Assert.Equal("default|", mode + "|" + file);
			// with more fields the mode is everything between the first and the last separator
			LocalBackupContainer.ParseSchedulerArguments("\"k\" \"m\" \"n\" \"f.xml\"", out mode, out file);
			Assert.Equal("m\" \"n|f.xml", mode + "|" + file);
		}

		[Fact]
		public void ScheduleIsNamedAfterTheSetFileUnlessNamed()
		{
			LocalBackupContainer c = new LocalBackupContainer();
			foreach (string[] item in new string[][] { new string[] { "/data/x.bak", "x" }, new string[] { "/data/Docs", "Docs" }, new string[] { "/data/a.b.xml", "a.b" } })
			{
				c.LoadBackupUI();
				SetChosen(c, item[0]);
				Assert.Equal(item[1], Schedule(c).ScheduleName);
			}
			// a name already on the schedule page stays when the engine reports the set again
			SetChosen(c, "/data/other.xml");
			Assert.Equal("a.b", Schedule(c).ScheduleName);
		}

		[Fact]
		public void SummaryDetailsFollowTheKindAndTheSchedule()
		{
			SummaryProbe summary = new SummaryProbe();
			TaskTimeBase weekly = new TaskTimeWeekly(DateTime.Today, DaysOfTheWeek.Monday, 1);
			Assert.Equal("The backup set Docs makes a full backup of the files below.", summary.Details(0, null, "Docs"));
			Assert.Equal("A weekly full backup of the files below is made as the backup set Docs.", summary.Details(0, weekly, "Docs"));
			Assert.StartsWith("The incremental backup set Docs backs up all the files", summary.Details(1, null, "Docs"));
			Assert.StartsWith("A weekly incremental backup of the files below is set up as the backup set Docs:", summary.Details(1, weekly, "Docs"));
			Assert.Equal("The next incremental backup of the backup set {1}x backs up the files below that have changed.", summary.Details(2, null, "{1}x"));
			Assert.Equal("A weekly incremental backup of the backup set Docs backs up the files below that have changed.", summary.Details(2, weekly, "Docs"));
			Assert.Equal("", summary.Details(3, weekly, "Docs"));

			// the article that LoadData puts before the schedule: "An" only for a daily one
			string folder = Path.Combine(Path.GetTempPath(), "lbsummary" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				summary.LoadData(folder, "", 1, "Docs", new TaskTimeDaily(DateTime.Today, 1));
				Assert.Equal("An ", summary.Article);
				summary.LoadData(folder, "", 1, "Docs", weekly);
				Assert.Equal("A ", summary.Article);
			}
			finally
			{
				summary.Dispose();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void ContainerMovesBetweenItsStepsAndTheEngineWizard()
		{
			LocalBackupContainer c = new LocalBackupContainer();
			WizardPages page = WizardPages.Undefined;
			ChangeButtonEventArgs next = null, back = null;
			bool exit = false;
			c.WizardPageChanged += delegate(object s, WizardPageChangedEventArgs e) { page = e.NewPageId; };
			c.ChangeNextButton += delegate(object s, ChangeButtonEventArgs e) { next = e; };
			c.ChangeBackButton += delegate(object s, ChangeButtonEventArgs e) { back = e; };
			c.Exit += delegate { exit = true; };

			// a new backup: the engine's first page has no Back; its chosen set leads to the
			// schedule, then the summary, and Back walks the same way back out of the wizard
			c.LoadBackupUI();
			Assert.Equal(WizardPages.BackupTypePage, page);
			Assert.False(back.Visible);
			SetChosen(c, "/data/Docs.xml");
			Assert.Equal(WizardPages.BackupSchedulePage, page);
			Assert.Equal("Next", next.Name);
			c.Next();
			Assert.Equal(WizardPages.SummaryPage, page);
			Assert.Equal("Finish", next.Name);
			Assert.Equal(LocalWizardSummary.ResultType.GoToHomePage, c.GetResultType);
			c.Back();
			Assert.Equal(WizardPages.BackupSchedulePage, page);
			c.Back();
			Assert.Equal(WizardPages.BackupTypePage, page);
			Assert.False(exit);
			c.Back();
			Assert.True(exit);

			// from the schedule list: New asks for the schedule first, the engine's set goes
			// straight to the summary, which returns to the list; Back from the engine's first
			// page returns to the schedule
			exit = false;
			Raise(c, "LocalBackup_DoShowManageSchedule", EventArgs.Empty);
			Assert.Equal(WizardPages.BackupManageSchedules, page);
			Assert.False(next.Visible);
			typeof(LocalBackupContainer).GetMethod("ucScheduleSet_PressButton", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(c, new object[] { null, new ScheduleSet.ButtonEventArgs(ScheduleSet.TypeButton.New, null) });
			Assert.Equal(WizardPages.BackupSchedulePage, page);
			Assert.Equal("", Schedule(c).ScheduleName);
			c.Next();
			Assert.Equal(WizardPages.BackupSchedulePage, page);
			Schedule(c).ScheduleName = "LocalBackupTests" + Guid.NewGuid().ToString("N");
			c.Next();
			Assert.Equal(WizardPages.BackupTypePage, page);
			SetChosen(c, "/data/Docs.xml");
			Assert.Equal(WizardPages.SummaryPage, page);
			Assert.Equal(LocalWizardSummary.ResultType.GoToManageShedule, c.GetResultType);
			c.Back();
			Assert.Equal(WizardPages.BackupTypePage, page);
			c.Back();
			Assert.Equal(WizardPages.BackupSchedulePage, page);
			Assert.False(exit);

			// a schedule edited from outside: Finish on the edit page, Back leaves the wizard;
			// a trigger the page cannot show is refused
			LocalBackupContainer edit = new LocalBackupContainer();
			edit.WizardPageChanged += delegate(object s, WizardPageChangedEventArgs e) { page = e.NewPageId; };
			edit.ChangeNextButton += delegate(object s, ChangeButtonEventArgs e) { next = e; };
			edit.Exit += delegate { exit = true; };
			TaskScheduler.Task task = new TaskScheduler.Task("Docs");
			task.Triggers.Add(new WeeklyTrigger(DateTime.Today, DaysOfTheWeek.Friday, 2));
			edit.LoadEditSchedule(task);
			Assert.Equal(WizardPages.EditScedulePage, page);
			Assert.Equal("Finish", next.Name);
			Assert.Equal("Docs", Schedule(edit).ScheduleName);
			edit.Back();
			Assert.True(exit);
			TaskScheduler.Task atLogon = new TaskScheduler.Task("Logon");
			atLogon.Triggers.Add(new OnLogonTrigger());
			Assert.Throws<NotSupportedException>(delegate { edit.LoadEditSchedule(atLogon); });
		}
	}
}
