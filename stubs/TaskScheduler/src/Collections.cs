// Stand-in for TaskCollection and TriggerList of the Windows Task Scheduler library
// (TaskScheduler.dll): read-only list of tasks, list of a task's triggers.
using System.Collections;

namespace TaskScheduler
{
	public class TaskCollection : IEnumerable
	{
		private Task[] _tasks;

		public TaskCollection(Task[] tasks)
		{
			_tasks = tasks;
		}

		public int Count
		{
			get { return _tasks.Length; }
		}

		public Task this[int index]
		{
			get { return _tasks[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _tasks.GetEnumerator();
		}
	}

	public class TriggerList : IEnumerable
	{
		private ArrayList _triggers = new ArrayList();

		public int Count
		{
			get { return _triggers.Count; }
		}

		public Trigger this[int index]
		{
			get { return (Trigger)_triggers[index]; }
		}

		public void Add(Trigger trigger)
		{
			_triggers.Add(trigger);
		}

		public IEnumerator GetEnumerator()
		{
			return _triggers.GetEnumerator();
		}
	}
}
