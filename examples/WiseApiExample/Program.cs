using System;
using System.Threading;
using TaskScheduler;
using WiseApi;

namespace WiseApiExample
{
	/// <summary>
	/// A program that calls WiseApi as a partner does: asks for an account for its customer with an
	/// empty and a non-empty licence key (the server stand-in holds no keys and refuses both), signs in
	/// with an account made beforehand, protects a file and backs it up online, reports the account's
	/// used and total space, lets the user make a local backup set in the wizard, runs it and reads its
	/// schedule.
	/// </summary>
	class Program
	{
		static WiseApi.WiseApi api = new WiseApi.WiseApi();

		static ResultCode Show(string call, ResultCode result)
		{
			string message;
			api.GetStatusMessage((long)result, out message);
			Console.WriteLine("{0}: {1} ({2})", call, result, message);
			return result;
		}

		static void WaitWhileRunning(bool online)
		{
			BackupStatus status = BackupStatus.BackupIsRunning;
			while (status == BackupStatus.BackupIsRunning)
			{
				Thread.Sleep(500);
				if (online)
					api.GetOnlineBackupStatus(out status);
				else
					api.GetLocalBackupStatus(out status);
			}
		}

		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length != 3)
			{
				Console.WriteLine("usage: WiseApiExample.exe login password file-to-protect");
				return 2;
			}
			string login = args[0], password = args[1];

			string customer = "partner-" + login;
			Show("CreateUltraSafeAccount (empty licence key)", api.CreateUltraSafeAccount("Partner customer", customer, password, customer + "@example.com", "PARTNER", 1, ""));
			Show("CreateUltraSafeAccount (licence key)", api.CreateUltraSafeAccount("Partner customer", customer, password, customer + "@example.com", "PARTNER", 1, "PARTNER-LICENSE"));
			if (Show("Login", api.Login(login, password)) != ResultCode.Success)
				return 1;

			// online backup of one file
			Show("ProtectFile", api.ProtectFile(args[2]));
			if (Show("BackupNowOnline", api.BackupNowOnline()) == ResultCode.Success)
				WaitWhileRunning(true);
			DateTime last;
			Show("GetLastOnlineBackupTime", api.GetLastOnlineBackupTime(out last));
			Console.WriteLine("  last online backup: {0}", last);

			// online figures
			Show("RefreshRecoveryData", api.RefreshRecoveryData());
			long used, total;
			DateTime atDate;
			Show("GetTotalOnlineStorageUsedInBytes", api.GetTotalOnlineStorageUsedInBytes(out used, out atDate));
			Show("GetTotalOnlineStorageInBytes", api.GetTotalOnlineStorageInBytes(out total));
			Console.WriteLine("  used {0} of {1} bytes (at {2})", used, total, atDate);

			// a local backup set made in the wizard, run now, and its schedule
			Show("LaunchLocalBackupWizard", api.LaunchLocalBackupWizard(null, "Local backup"));
			string[] sets;
			Show("EnumerateLocalBackupSets", api.EnumerateLocalBackupSets(out sets));
			Console.WriteLine("  sets: {0}", string.Join(", ", sets));
			if (sets.Length == 0)
				return 1;
			string set = sets[sets.Length - 1];
			if (Show("BackupNowLocal", api.BackupNowLocal(set)) == ResultCode.Success)
				WaitWhileRunning(false);

			Frequency frequency;
			int interval, dayOfMonth;
			DateTime startTime;
			DaysOfTheWeek days;
			Show("GetLocalBackupSchedule", api.GetLocalBackupSchedule(set, out frequency, out interval, out startTime, out days, out dayOfMonth));
			Console.WriteLine("  {0}: {1}, every {2}, from {3}, days {4}, day of month {5}", set, frequency, interval, startTime, days, dayOfMonth);
			return 0;
		}
	}
}
