using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LanriVo;
using NordaRix;
using SOSLibrary.SosClasses;
using TaskScheduler;

namespace SOSLibrary.TaskSheduler
{
	/// <summary>
	/// The program's scheduled tasks (the online backup of each account, the local backup sets, the
	/// start of LiveProtect at logon) and the start of the upload agent and of LiveProtect. The
	/// programs sit beside this library.
	/// </summary>
	public class TaskService
	{
		/// <summary>
		/// How the upload agent is started. Normal, Manual and NEW_BACKUP are one "back up now"
		/// under the names of several callers.
		/// </summary>
		public enum SOSUARunMode
		{
			Normal = 0,
			Manual = 0,
			NEW_BACKUP = 0,
			PMU = 1
		}

		/// <summary>
		/// The names of one result share a value; callers of several versions use them.
		/// </summary>
		public enum SOSUARunResult
		{
			Success = 0,
			SOSUAProgramNotFound = 1,
			SosuaNotFound = 1,
			SOSUploadagentNotFound = 1,
			BackupAlreadyRunning = 2,
			AnotherBackupIsRunning = 2,
			AlreadySOSUAIsRunning = 2,
			CannotDeleteTempFiles = 3,
			ErrorWhileDeletingTemporaryFiles = 3,
			SOSUADeleteTemporaryFilesError = 3
		}

		// The Comment of a task tells which of the program's kinds it is.
		internal const string SOSUAComment = "SOSUA";
		internal const string LocalBackupComment = "LocalBackup";
		internal const string LiveProtectComment = "LiveProtect";

		private const string SOSUAProgram = "sosuploadagent.exe";
		private const string LiveProtectProgram = "LiveProtect.exe";

		private TaskService()
		{
		}

		private static string ProgramPath(string program)
		{
			return Path.Combine(Services.VALSAFENApplicationPath, program);
		}

		#region Online backup

		public static string GetSOSUATaskName(string login)
		{
			return AppSettings.ApplicationName + " Online Backup " + login;
		}

		/// <summary>
		/// Saves the account's online backup task, replacing the old one. Without credentials the
		/// task runs only while the user is logged on. Null when the task cannot be saved.
		/// </summary>
		public static Task SaveTaskSOSUA(string login, TaskTimeBase time, WindowsCredentials credentials)
		{
			try
			{
				Task task = new Task(GetSOSUATaskName(login));
				task.ApplicationName = ProgramPath(SOSUAProgram);
				task.Parameters = "backupnow " + login;
				task.Comment = SOSUAComment;
				if (credentials == null)
				{
					task.SetAccountInformation(Environment.UserName, null);
					task.Flags = TaskFlags.RunOnlyIfLoggedOn;
				}
				else
					task.SetAccountInformation(credentials.UserName, credentials.Password);
				task.Triggers.Add(time.CreateTrigger());
				new Scheduler().SaveTask(task);
				return task;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "SaveTaskSOSUA({0})", login);
				return null;
			}
		}

		public static void DeleteSOSScheduleTask(string name)
		{
			new Scheduler().DeleteTask(name);
		}

		public static void DeleteVALSAFENScheduleTask(string name)
		{
			DeleteSOSScheduleTask(name);
		}

		/// <summary>
		/// Removes the account's online backup task and the LiveProtect task that runs for it.
		/// </summary>
		public static void DeleteTasksForAccount(string login)
		{
			DeleteSOSScheduleTask(GetSOSUATaskName(login));
			Task liveProtect = new Scheduler().LoadTask(LiveProtectTaskName);
			if (liveProtect != null && liveProtect.Parameters.StartsWith(login + " "))
				DeleteSOSScheduleTask(LiveProtectTaskName);
		}

		/// <summary>
		/// The runs that the online backup tasks had in the last days.
		/// </summary>
		public static int CountShouldOccurred(int days)
		{
			DateTime now = DateTime.Now;
			int count = 0;
			foreach (Task task in new Scheduler().Tasks)
			{
				if (task.Comment == SOSUAComment)
					count += task.GetRunTimes(now.AddDays(-days), now).Length;
			}
			return count;
		}

		/// <summary>
		/// Starts the upload agent for the account: "backupnow login", with "pmu" for a PMU backup.
		/// </summary>
		public static SOSUARunResult StartSOSUA(string login, SOSUARunMode mode)
		{
			string path = ProgramPath(SOSUAProgram);
			if (!File.Exists(path))
			{
				SysLog.Trace("StartSOSUA: {0} not found", path);
				return SOSUARunResult.SOSUAProgramNotFound;
			}
			if (ProcessManager.IsSOSUARunning())
				return SOSUARunResult.BackupAlreadyRunning;

			Process p = new Process();
			p.StartInfo.FileName = path;
			p.StartInfo.Arguments = "backupnow " + login + (mode == SOSUARunMode.PMU ? " pmu" : string.Empty);
			p.StartInfo.UseShellExecute = false;
			p.Start();
			return SOSUARunResult.Success;
		}

		public static void StartFullBackup(IWin32Window owner, string login)
		{
			ShowRunResult(owner, StartSOSUA(login, SOSUARunMode.Normal));
		}

		public static void StartPMUBackup(IWin32Window owner, string login)
		{
			ShowRunResult(owner, StartSOSUA(login, SOSUARunMode.PMU));
		}

		private static void ShowRunResult(IWin32Window owner, SOSUARunResult result)
		{
			switch (result)
			{
				case SOSUARunResult.SOSUAProgramNotFound:
					SOSMessageBox.Show(owner, "The backup program (" + SOSUAProgram + ") was not found.", AppSettings.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				case SOSUARunResult.BackupAlreadyRunning:
					SOSMessageBox.Show(owner, "A backup is already running.", AppSettings.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
			}
		}

		#endregion

		#region Local backup

		public static TaskCollection GetTasksLocalBackup()
		{
			System.Collections.ArrayList tasks = new System.Collections.ArrayList();
			Scheduler scheduler = new Scheduler();
			foreach (Task task in scheduler.Tasks)
			{
				if (task.Comment == LocalBackupComment)
					tasks.Add(task);
			}
			return new TaskCollection((Task[])tasks.ToArray(typeof(Task)));
		}

		/// <summary>
		/// The runner's arguments: "name" "mode" "file", as LocalBackupContainer.ParseSchedulerArguments
		/// reads them.
		/// </summary>
		public static string GetParametersForLocalBackup(string name, string mode, string file)
		{
			return "\"" + name + "\" \"" + mode + "\" \"" + file + "\"";
		}

		public static Task SaveTaskLocalBackup(TaskTimeBase time, string name, string application, string mode, string file)
		{
			return SaveTaskLocalBackup(time, name, application, mode, file, true);
		}

		/// <summary>
		/// Saves a local backup set's task, replacing one of the same name; a task saved not
		/// enabled keeps the set but never runs on time. Null when the task cannot be saved.
		/// </summary>
		public static Task SaveTaskLocalBackup(TaskTimeBase time, string name, string application, string mode, string file, bool enabled)
		{
			try
			{
				Task task = new Task(name);
				task.ApplicationName = application;
				task.Parameters = GetParametersForLocalBackup(name, mode, file);
				task.Comment = LocalBackupComment;
				if (!enabled)
					task.Flags = TaskFlags.Disabled;
				task.Triggers.Add(time.CreateTrigger());
				new Scheduler().SaveTask(task);
				return task;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "SaveTaskLocalBackup({0})", name);
				return null;
			}
		}

		#endregion

		#region LiveProtect

		private static string LiveProtectTaskName
		{
			get { return AppSettings.ApplicationName + " LiveProtect"; }
		}

		/// <summary>
		/// LiveProtect is on while its task (start at logon) exists.
		/// </summary>
		public static bool IsLiveProtectActivated
		{
			get { return new Scheduler().LoadTask(LiveProtectTaskName) != null; }
		}

		/// <summary>
		/// Saves the task that starts LiveProtect for the account at logon (hidden when asked)
		/// and starts it now unless it runs. False when the program is missing.
		/// </summary>
		public static bool RunLiveProtect(Control owner, Account account, bool hide)
		{
			string path = ProgramPath(LiveProtectProgram);
			if (!File.Exists(path))
			{
				SysLog.Trace("RunLiveProtect: {0} not found", path);
				SOSMessageBox.Show(owner, "The LiveProtect program (" + LiveProtectProgram + ") was not found.", AppSettings.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			try
			{
				Task task = new Task(LiveProtectTaskName);
				task.ApplicationName = path;
				task.Parameters = account.Login + " \"" + AppSettings.ApplicationName + "\"";
				task.Comment = LiveProtectComment;
				task.Flags = TaskFlags.RunOnlyIfLoggedOn | (hide ? TaskFlags.Hidden : 0);
				task.Triggers.Add(new OnLogonTrigger());
				new Scheduler().SaveTask(task);
				if (LiveProtectProcesses().Length == 0)
					task.Run();
				return true;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "RunLiveProtect({0})", account.Login);
				return false;
			}
		}

		/// <summary>
		/// Removes LiveProtect's task and ends the running LiveProtect.
		/// </summary>
		public static void StopLiveProtect(IWin32Window owner, Account account)
		{
			DeleteSOSScheduleTask(LiveProtectTaskName);
			foreach (Process p in LiveProtectProcesses())
			{
				try
				{
					p.Kill();
					p.WaitForExit(5000);
				}
				catch (Exception ex)
				{
					SysLog.LogError(ex, "StopLiveProtect({0})", account.Login);
				}
			}
		}

		/// <summary>
		/// The running LiveProtect programs.
		/// </summary>
		private static Process[] LiveProtectProcesses()
		{
			return ProcessManager.GetProcesses(Path.GetFileNameWithoutExtension(LiveProtectProgram));
		}

		#endregion
	}
}
