// Stand-in for Scheduler of the Windows Task Scheduler library (TaskScheduler.dll). Tasks are
// XML files "<name>.xml" in the folder that the setting TaskSchedulerPath names (relative to
// the program folder). Nothing fires them on time: a task runs only through Task.Run().
using System;
using System.Collections;
using System.IO;
using LanriVo;

namespace TaskScheduler
{
	public class Scheduler
	{
		private string _folder;

		public Scheduler()
		{
			_folder = Path.Combine(Services.VALSAFENApplicationPath, AppSettings.GetSettings("TaskSchedulerPath"));
		}

		private string FileOf(string name)
		{
			return Path.Combine(_folder, name + ".xml");
		}

		/// <summary>
		/// The task of that name, or null when there is none.
		/// </summary>
		public Task LoadTask(string name)
		{
			string file = FileOf(name);
			if (!File.Exists(file))
				return null;
			return Task.Read(file);
		}

		/// <summary>
		/// Writes the task, replacing a task of the same name.
		/// </summary>
		public void SaveTask(Task task)
		{
			Directory.CreateDirectory(_folder);
			task.Write(FileOf(task.Name));
		}

		public void DeleteTask(string name)
		{
			File.Delete(FileOf(name));
		}

		public TaskCollection Tasks
		{
			get
			{
				ArrayList tasks = new ArrayList();
				if (Directory.Exists(_folder))
				{
					string[] files = Directory.GetFiles(_folder, "*.xml");
					Array.Sort(files);
					foreach (string file in files)
						tasks.Add(Task.Read(file));
				}
				return new TaskCollection((Task[])tasks.ToArray(typeof(Task)));
			}
		}
	}
}
