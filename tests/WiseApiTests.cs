/*
 * Exercises the ClientAPI entry points in three areas: account creation through WiseApi against a
 * local partner endpoint, online-backup scheduling through WiseApi, and backup status through
 * ObnoVel. Each test makes a unique login with NewLogin and creates the accounts, schedule tasks,
 * history rows or protect-list entries it needs. It removes the task, rows and list entries in
 * finally blocks, and SignInSettingsKept restores the sign-in settings when xUnit disposes the
 * test instance.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BackupServer;
using LanriVo;
using ObnoVel = RenroZo.ObnoVel;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;
using SOSLibrary.WSUserServices;
using TaskScheduler;
using WiseApi;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Signing in through ClientAPI turns on AutoLogin for that login (Config, beside the program);
	/// these tests put the settings back so that the program's own start still asks for a login.
	/// </summary>
	public abstract class SignInSettingsKept : IDisposable
	{
		/// <summary>
		/// Field initialisers run before any test body, so these capture the values from before the
		/// test signs in.
		/// </summary>
		private readonly bool _autoLogin = Config.AutoLogin;
		private readonly string _lastLogin = Config.LastLogin;

		public void Dispose()
		{
			Config.AutoLogin = _autoLogin;
			Config.LastLogin = _lastLogin;
			Config.Save();
		}
	}

	public class WiseApiTests : SignInSettingsKept
	{
		internal static string NewLogin(string prefix)
		{
			// The prefix is followed by the first ten hex digits of a new GUID, so "wa" gives a
			// 12-character login that differs on every call.
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		/// <summary>
		/// The stand-in's partner account service at the URL of the settings, taking the given
		/// partner credentials.
		/// </summary>
		private static PartnerEndpoint StartPartnerService(string soapUserName, string soapPassword)
		{
			// The endpoint listens at the URL the account calls use and accepts only the two given
			// credentials. Each caller stops it in a finally block, so it is stopped even when an
			// assert fails.
			PartnerEndpoint endpoint = new PartnerEndpoint(AppSettings.UrlPartnerCreateAccount, soapUserName, soapPassword);
			endpoint.Start();
			return endpoint;
		}

		[Fact]
		public void PartnerLicenceKeyIsRefusedOverSoap()
		{
			string login = NewLogin("wa");
			WiseApi.WiseApi api = new WiseApi.WiseApi();
			// Starting with the configured credentials means they match, so these two results come
			// from the licence key arguments.
			PartnerEndpoint endpoint = StartPartnerService(AppSettings.SoapUserName, AppSettings.SoapPassword);
			try
			{
				// the server's LicenseKeyIsEmpty (4) is 1103, UnableToValidateLicenseKeyIntegration (70) is 1168
				Assert.Equal(ResultCode.CreateAccount_LicenseKeyIsEmpty, api.CreateUltraSafeAccount("First", login, "secret", login + "@example.com", "PARTNER", 1, ""));
				Assert.Equal(ResultCode.CreateAccount_UnableToValidateLicenseKeyIntegration, api.CreateInternationalNonUltraSafeAccount("First", login, "secret", login + "@example.com", "PARTNER", 1, "q", "a", "KEY", "en-US"));
			}
			finally
			{
				endpoint.Stop();
			}
			// Neither refused call leaves a usable account: signing in with the login and password
			// just tried fails.
			Assert.Equal(ResultCode.LoginWrongLoginOrPassword, api.Login(login, "secret"));

			// partner credentials that the service refuses: InvalidSoapCredentials (3) is 1102
			endpoint = StartPartnerService("someone", "else");
			try
			{
				Assert.Equal(ResultCode.CreateAccount_InvalidSoapCredentials, api.CreateNonUltraSafeAccount("First", NewLogin("wa"), "secret", "x@example.com", "PARTNER", 1, "q", "a", "KEY"));
			}
			finally
			{
				endpoint.Stop();
			}

			// codes the stand-in never answers: the shift by two from 16 on, and a code with no name
			MethodInfo map = typeof(WiseApi.WiseApi).GetMethod("ReturnCodeToResultCode", BindingFlags.NonPublic | BindingFlags.Instance);
			// Casts each int to the service's ReturnCode enum, invokes the non-public mapper on
			// this api instance, and unboxes the result.
			Func<int, ResultCode> mapped = delegate(int code) { return (ResultCode)map.Invoke(api, new object[] { (WiseApi.WSCreateAccount.ReturnCode)code }); };
			Assert.Equal(ResultCode.GeneralError, mapped(15));
			Assert.Equal(ResultCode.CreateAccount_BackupServerIDNotFound, mapped(16));
			Assert.Equal(ResultCode.CreateAccount_UMSAlreadyCanceled, mapped(41));
			// 73 is three past 70, so with the offset that turns 70 into 1168 it lands at 1171.
			// GetStatusMessage then reports ErrorCodeNotFound for that unnamed code.
			Assert.Equal(1171L, (long)mapped(73));
			string message;
			Assert.Equal(ResultCode.ErrorCodeNotFound, api.GetStatusMessage(1171, out message));
			Assert.Equal(ResultCode.Success, api.GetStatusMessage((long)ResultCode.CreateAccount_UserNameAlreadyTaken, out message));
			// A named code gives Success and fills message with its text.
			Assert.Contains("already taken", message);
		}

		[Fact]
		public void OnlineScheduleIsCheckedSavedReadBackAndRemoved()
		{
			string login = NewLogin("ws");
			Assert.Equal(SOSLibrary.WSUserServices.ReturnCode.Ok, new UserService().CreateAccount("First", login, "secret", login + "@example.com"));
			WiseApi.WiseApi api = new WiseApi.WiseApi();
			// Before Login, both scheduling calls are refused with UserNotAuthenticated.
			Assert.Equal(ResultCode.UserNotAuthenticated, api.ScheduleOnlineBackup(Frequency.DailyAt, 1, DateTime.Now, DaysOfTheWeek.Monday, 1));
			Assert.Equal(ResultCode.UserNotAuthenticated, api.UnScheduleOnlineBackup());
			Assert.Equal(ResultCode.Success, api.Login(login, "secret"));

			// The start is today at 21:30:00, and the read-back start time must equal it exactly.
			DateTime start = DateTime.Today.AddHours(21).AddMinutes(30);
			try
			{
				// Each refused call breaks one rule: OnceOnlyAt is not supported, and the daily
				// interval 0, the weekly interval 53, the empty weekday set, day of month 32 and
				// the frequency cast from 9 are all rejected.
				Assert.Equal(ResultCode.ScheduleNotSupported, api.ScheduleOnlineBackup(Frequency.OnceOnlyAt, 1, start, DaysOfTheWeek.Monday, 1));
				Assert.Equal(ResultCode.InvalidInputParameters, api.ScheduleOnlineBackup(Frequency.DailyAt, 0, start, DaysOfTheWeek.Monday, 1));
				Assert.Equal(ResultCode.InvalidInputParameters, api.ScheduleOnlineBackup(Frequency.WeeklyOnDayAt, 53, start, DaysOfTheWeek.Monday, 1));
				Assert.Equal(ResultCode.InvalidInputParameters, api.ScheduleOnlineBackup(Frequency.WeeklyOnDayAt, 1, start, (DaysOfTheWeek)0, 1));
				Assert.Equal(ResultCode.InvalidInputParameters, api.ScheduleOnlineBackup(Frequency.MonthlyOnDayAt, 1, start, DaysOfTheWeek.Monday, 32));
				Assert.Equal(ResultCode.InvalidInputParameters, api.ScheduleOnlineBackup((Frequency)9, 1, start, DaysOfTheWeek.Monday, 1));

				Frequency frequency;
				int interval, dayOfMonth;
				DateTime startTime;
				DaysOfTheWeek days;
				// nothing was saved by the refused calls
				Assert.Equal(ResultCode.ScheduleNotExist, api.GetOnlineBackupSchedule(out frequency, out interval, out startTime, out days, out dayOfMonth));

				// An interval of 52 passes where 53 failed. The day of month 0 is not kept for a
				// weekly schedule and reads back as -1.
				Assert.Equal(ResultCode.Success, api.ScheduleOnlineBackup(Frequency.WeeklyOnDayAt, 52, start, DaysOfTheWeek.Monday | DaysOfTheWeek.Friday, 0));
				Assert.Equal(ResultCode.Success, api.GetOnlineBackupSchedule(out frequency, out interval, out startTime, out days, out dayOfMonth));
				Assert.Equal(Frequency.WeeklyOnDayAt, frequency);
				Assert.Equal(52, interval);
				Assert.Equal(start, startTime);
				Assert.Equal(DaysOfTheWeek.Monday | DaysOfTheWeek.Friday, days);
				Assert.Equal(-1, dayOfMonth);

				// For a monthly schedule, the interval 0 and the empty weekday set are accepted,
				// day 31 passes, and the interval reads back as -1.
				Assert.Equal(ResultCode.Success, api.ScheduleOnlineBackup(Frequency.MonthlyOnDayAt, 0, start, (DaysOfTheWeek)0, 31));
				Assert.Equal(ResultCode.Success, api.GetOnlineBackupSchedule(out frequency, out interval, out startTime, out days, out dayOfMonth));
				Assert.Equal(Frequency.MonthlyOnDayAt, frequency);
				Assert.Equal(31, dayOfMonth);
				Assert.Equal(-1, interval);

				Assert.Equal(ResultCode.Success, api.UnScheduleOnlineBackup());
				Assert.Equal(ResultCode.ScheduleNotExist, api.GetOnlineBackupSchedule(out frequency, out interval, out startTime, out days, out dayOfMonth));
			}
			finally
			{
				// Deletes the task by its per-login name even when an assert fails, so no schedule
				// outlives the test.
				TaskService.DeleteSOSScheduleTask(TaskService.GetSOSUATaskName(login));
			}
		}
	}

	/// <summary>
	/// Checks that GetBackupStatus counts Complete history rows inside the requested number of
	/// days, adds the runs a daily task would have had in that window, and reports configured once
	/// the login has a protect list.
	/// </summary>
	public class ObnoVelTests : SignInSettingsKept
	{
		[Fact]
		public void BackupStatusCountsSuccessfulBackupsAndScheduledRunsOfTheLastDays()
		{
			string login = WiseApiTests.NewLogin("ov");
			Assert.Equal(SOSLibrary.WSUserServices.ReturnCode.Ok, new UserService().CreateAccount("First", login, "secret", login + "@example.com"));
			ObnoVel api = new ObnoVel();
			api.Initialize();
			// Login answers 1 for a wrong password and 0 once signed in.
			Assert.Equal(1, api.Login(login, "wrong"));
			Assert.Equal(0, api.Login(login, "secret"));

			bool configured;
			int successful, scheduled, successfulBefore, scheduledBefore;
			// These counts are a baseline, so the expected totals are stated as increases over
			// whatever the login already had.
			Assert.Equal(0, api.GetBackupStatus(7, out configured, out successfulBefore, out scheduledBefore));
			StringCollection files = new StringCollection();
			// The test assembly's own path is an existing file to put on the protect list.
			files.Add(typeof(ObnoVelTests).Assembly.Location);
			try
			{
				// two complete runs in the last 7 days; a failed one, and a complete one before
				DateTime now = DateTime.Now;
				// The four ? markers take the following arguments in order: user name, status,
				// start and completion.
				string insert = "INSERT INTO tbl_historymaster (tUsername, tStatus, dStarted, dCompleted) VALUES (?, ?, ?, ?)";
				DBManager.ExecuteNonQuery(insert, login, "Complete", now.AddDays(-1), now.AddDays(-1).AddMinutes(5));
				DBManager.ExecuteNonQuery(insert, login, "Complete", now.AddDays(-6), now.AddDays(-6).AddMinutes(5));
				DBManager.ExecuteNonQuery(insert, login, "Failed", now.AddDays(-2), now.AddDays(-2).AddMinutes(5));
				DBManager.ExecuteNonQuery(insert, login, "Complete", now.AddDays(-8), now.AddDays(-8).AddMinutes(5));
				// a daily online backup set up 30 days ago ran 7 times in the last 7 days
				Assert.NotNull(TaskService.SaveTaskSOSUA(login, new TaskTimeDaily(DateTime.Today.AddDays(-30).AddHours(3), 1), null));
				ProtectListsService.AddToProtectLists(login, files, new StringCollection());

				Assert.Equal(0, api.GetBackupStatus(7, out configured, out successful, out scheduled));
				Assert.Equal(successfulBefore + 2, successful);
				Assert.Equal(scheduledBefore + 7, scheduled);
				Assert.True(configured);
			}
			finally
			{
				// Cleanup undoes each setup step: the history rows, the protect-list entry and the
				// schedule task, and then disposes the api.
				DBManager.ExecuteNonQuery("DELETE FROM tbl_historymaster WHERE tUsername = ?", login);
				ProtectListsService.RemoveFromProtectLists(login, files, new StringCollection());
				TaskService.DeleteSOSScheduleTask(TaskService.GetSOSUATaskName(login));
				api.Dispose();
			}
		}
	}
}
