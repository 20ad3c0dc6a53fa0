// Stand-in for Task of the Windows Task Scheduler library (TaskScheduler.dll): a scheduled
// program with its parameters, flags and triggers, kept as one XML file by Scheduler.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace TaskScheduler
{
	public class Task
	{
		private string _name;
		private string _applicationName = string.Empty;
		private string _parameters = string.Empty;
		private string _comment = string.Empty;
		private string _accountName = string.Empty;
		private TaskFlags _flags;
		private TriggerList _triggers = new TriggerList();

		public Task(string name)
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public string ApplicationName
		{
			get { return _applicationName; }
			set { _applicationName = value; }
		}

		public string Parameters
		{
			get { return _parameters; }
			set { _parameters = value; }
		}

		public string Comment
		{
			get { return _comment; }
			set { _comment = value; }
		}

		public TaskFlags Flags
		{
			get { return _flags; }
			set { _flags = value; }
		}

		public TriggerList Triggers
		{
			get { return _triggers; }
		}

		/// <summary>
		/// The account the task runs as. The password is not kept: nothing here runs a task as
		/// another user.
		/// </summary>
		public void SetAccountInformation(string accountName, string password)
		{
			_accountName = accountName;
		}

		/// <summary>
		/// The earliest coming run of any trigger; DateTime.MinValue when a disabled task or its
		/// triggers have none.
		/// </summary>
		public DateTime NextRunTime
		{
			get
			{
				DateTime next = DateTime.MinValue;
				if ((_flags & TaskFlags.Disabled) != 0)
					return next;
				DateTime now = DateTime.Now;
				foreach (Trigger trigger in _triggers)
				{
					DateTime run = trigger.NextRunTimeAfter(now);
					if (run != DateTime.MinValue && (next == DateTime.MinValue || run < next))
						next = run;
				}
				return next;
			}
		}

		/// <summary>
		/// Every run of the task's triggers from start to end, both included.
		/// </summary>
		public DateTime[] GetRunTimes(DateTime start, DateTime end)
		{
			ArrayList runs = new ArrayList();
			foreach (Trigger trigger in _triggers)
			{
				DateTime run = trigger.NextRunTimeAfter(start.AddTicks(-1));
				while (run != DateTime.MinValue && run <= end)
				{
					runs.Add(run);
					run = trigger.NextRunTimeAfter(run);
				}
			}
			runs.Sort();
			return (DateTime[])runs.ToArray(typeof(DateTime));
		}

		/// <summary>
		/// Starts the task's program with its parameters now, in the program's folder. Mono runs
		/// a managed .exe itself.
		/// </summary>
		public void Run()
		{
			Process p = new Process();
			p.StartInfo.FileName = _applicationName;
			p.StartInfo.Arguments = _parameters;
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.WorkingDirectory = Path.GetDirectoryName(_applicationName);
			p.Start();
		}

		internal void Write(string file)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Task");
			doc.AppendChild(root);
			root.SetAttribute("Name", _name);
			root.SetAttribute("ApplicationName", _applicationName);
			root.SetAttribute("Parameters", _parameters);
			root.SetAttribute("Comment", _comment);
			root.SetAttribute("AccountName", _accountName);
			root.SetAttribute("Flags", ((int)_flags).ToString());
			foreach (Trigger trigger in _triggers)
				trigger.Write(root);
			doc.Save(file);
		}

		internal static Task Read(string file)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlElement root = doc.DocumentElement;
			Task task = new Task(root.GetAttribute("Name"));
			task._applicationName = root.GetAttribute("ApplicationName");
			task._parameters = root.GetAttribute("Parameters");
			task._comment = root.GetAttribute("Comment");
			task._accountName = root.GetAttribute("AccountName");
			task._flags = (TaskFlags)int.Parse(root.GetAttribute("Flags"));
			foreach (XmlElement e in root.GetElementsByTagName("Trigger"))
				task._triggers.Add(Trigger.Read(e));
			return task;
		}
	}
}
