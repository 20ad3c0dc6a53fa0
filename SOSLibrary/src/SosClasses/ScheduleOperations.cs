using System;
using System.Collections;
using System.IO;
using LanriVo;
using SOSLibrary.TaskSheduler;
using TaskScheduler;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// Looks up scheduled tasks by name, and at startup writes the program's own tasks anew so
	/// that they start the programs of this installation.
	/// </summary>
	public class ScheduleOperations
	{
		private static ArrayList _tasks = new ArrayList();

		private ScheduleOperations()
		{
		}

		/// <summary>
		/// The task of that name, or null when there is none.
		/// </summary>
		public static Task GetScheduledTaskByName(string name)
		{
			return new Scheduler().LoadTask(name);
		}

		public static bool ScheduledTaskExist(string name)
		{
			return GetScheduledTaskByName(name) != null;
		}

		/// <summary>
		/// Reads the program's own tasks: online backup, local backup sets and LiveProtect.
		/// </summary>
		public static void GetScheduledTasks()
		{
			_tasks.Clear();
			try
			{
				foreach (Task task in new Scheduler().Tasks)
				{
					if (task.Comment == TaskService.SOSUAComment || task.Comment == TaskService.LocalBackupComment || task.Comment == TaskService.LiveProtectComment)
						_tasks.Add(task);
				}
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "GetScheduledTasks");
			}
		}

		public static void DeleteSOSScheduledTasks()
		{
			Scheduler scheduler = new Scheduler();
			foreach (Task task in _tasks)
				scheduler.DeleteTask(task.Name);
		}

		/// <summary>
		/// Saves the tasks read by GetScheduledTasks again; a task whose program is found in this
		/// program's folder now starts that one.
		/// </summary>
		public static void RestoreScheduledTasks()
		{
			Scheduler scheduler = new Scheduler();
			foreach (Task task in _tasks)
			{
				string program = task.ApplicationName.Substring(task.ApplicationName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
				string local = Path.Combine(Services.VALSAFENApplicationPath, program);
				if (File.Exists(local))
					task.ApplicationName = local;
				try
				{
					scheduler.SaveTask(task);
				}
				catch (Exception ex)
				{
					SysLog.LogError(ex, "RestoreScheduledTasks: {0}", task.Name);
				}
			}
			_tasks.Clear();
		}
	}
}
