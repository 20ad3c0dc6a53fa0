// Stand-in for the trigger kinds of the Windows Task Scheduler library (TaskScheduler.dll):
// a trigger knows its next run time and writes itself into the task's XML file.
using System;
using System.Globalization;
using System.Xml;

namespace TaskScheduler
{
	/// <summary>
	/// When a task runs. BeginDate holds the date of the first run and the time of day of every run.
	/// </summary>
	public abstract class Trigger
	{
		private DateTime _beginDate;

		/// <summary>
		/// Like the Windows scheduler, a trigger keeps its time to the minute.
		/// </summary>
		protected Trigger(DateTime beginDate)
		{
			_beginDate = beginDate.AddTicks(-(beginDate.Ticks % TimeSpan.TicksPerMinute));
		}

		public DateTime BeginDate
		{
			get { return _beginDate; }
		}

		/// <summary>
		/// The first run strictly after the given time, or DateTime.MinValue when there is none.
		/// </summary>
		internal abstract DateTime NextRunTimeAfter(DateTime time);

		protected abstract string Kind { get; }

		protected virtual void WriteTo(XmlElement e)
		{
		}

		internal void Write(XmlElement parent)
		{
			XmlElement e = parent.OwnerDocument.CreateElement("Trigger");
			e.SetAttribute("Kind", Kind);
			e.SetAttribute("BeginDate", _beginDate.ToString("s", CultureInfo.InvariantCulture));
			WriteTo(e);
			parent.AppendChild(e);
		}

		internal static Trigger Read(XmlElement e)
		{
			DateTime begin = DateTime.ParseExact(e.GetAttribute("BeginDate"), "s", CultureInfo.InvariantCulture);
			switch (e.GetAttribute("Kind"))
			{
				case "Once":
					return new RunOnceTrigger(begin);
				case "Daily":
					return new DailyTrigger(begin, short.Parse(e.GetAttribute("DaysInterval")));
				case "Weekly":
					return new WeeklyTrigger(begin, (DaysOfTheWeek)short.Parse(e.GetAttribute("WeekDays")), short.Parse(e.GetAttribute("WeeksInterval")));
				case "Monthly":
					return new MonthlyTrigger(begin, int.Parse(e.GetAttribute("Day")));
				case "Logon":
					return new OnLogonTrigger();
			}
			throw new NotSupportedException("Unknown trigger " + e.GetAttribute("Kind"));
		}
	}

	public class RunOnceTrigger : Trigger
	{
		public RunOnceTrigger(DateTime runDateTime) : base(runDateTime)
		{
		}

		internal override DateTime NextRunTimeAfter(DateTime time)
		{
			return BeginDate > time ? BeginDate : DateTime.MinValue;
		}

		protected override string Kind { get { return "Once"; } }
	}

	/// <summary>
	/// Runs every DaysInterval days from BeginDate.
	/// </summary>
	public class DailyTrigger : Trigger
	{
		private short _daysInterval;

		public DailyTrigger(DateTime beginDate, short daysInterval) : base(beginDate)
		{
			_daysInterval = daysInterval;
		}

		public short DaysInterval
		{
			get { return _daysInterval; }
		}

		internal override DateTime NextRunTimeAfter(DateTime time)
		{
			if (BeginDate > time)
				return BeginDate;
			int periods = (time.Date - BeginDate.Date).Days / _daysInterval;
			DateTime run = BeginDate.AddDays(periods * _daysInterval);
			while (run <= time)
				run = run.AddDays(_daysInterval);
			return run;
		}

		protected override string Kind { get { return "Daily"; } }

		protected override void WriteTo(XmlElement e)
		{
			e.SetAttribute("DaysInterval", _daysInterval.ToString());
		}
	}

	/// <summary>
	/// Runs on WeekDays of every WeeksInterval-th week (weeks start on Sunday), counted from the
	/// week of BeginDate.
	/// </summary>
	public class WeeklyTrigger : Trigger
	{
		private DaysOfTheWeek _weekDays;
		private short _weeksInterval;

		public WeeklyTrigger(DateTime beginDate, DaysOfTheWeek weekDays, short weeksInterval) : base(beginDate)
		{
			_weekDays = weekDays;
			_weeksInterval = weeksInterval;
		}

		public DaysOfTheWeek WeekDays
		{
			get { return _weekDays; }
		}

		public short WeeksInterval
		{
			get { return _weeksInterval; }
		}

		internal override DateTime NextRunTimeAfter(DateTime time)
		{
			DateTime firstWeek = BeginDate.Date.AddDays(-(int)BeginDate.DayOfWeek);
			DateTime day = time > BeginDate ? time.Date : BeginDate.Date;
			for (int i = 0; i <= 7 * (_weeksInterval + 1); i++, day = day.AddDays(1))
			{
				DaysOfTheWeek bit = (DaysOfTheWeek)(1 << (int)day.DayOfWeek);
				int week = (day.AddDays(-(int)day.DayOfWeek) - firstWeek).Days / 7;
				DateTime run = day + BeginDate.TimeOfDay;
				if ((_weekDays & bit) != 0 && week % _weeksInterval == 0 && run > time && run >= BeginDate)
					return run;
			}
			return DateTime.MinValue;
		}

		protected override string Kind { get { return "Weekly"; } }

		protected override void WriteTo(XmlElement e)
		{
			e.SetAttribute("WeekDays", ((short)_weekDays).ToString());
			e.SetAttribute("WeeksInterval", _weeksInterval.ToString());
		}
	}

	/// <summary>
	/// Runs on one day of every month; months too short for that day are skipped.
	/// </summary>
	public class MonthlyTrigger : Trigger
	{
		private int _day;

		public MonthlyTrigger(DateTime beginDate, int day) : base(beginDate)
		{
			_day = day;
		}

		public int Day
		{
			get { return _day; }
		}

		internal override DateTime NextRunTimeAfter(DateTime time)
		{
			DateTime month = time > BeginDate ? time : BeginDate;
			month = new DateTime(month.Year, month.Month, 1);
			for (int i = 0; i < 48; i++, month = month.AddMonths(1))
			{
				if (_day > DateTime.DaysInMonth(month.Year, month.Month))
					continue;
				DateTime run = month.AddDays(_day - 1) + BeginDate.TimeOfDay;
				if (run > time && run >= BeginDate)
					return run;
			}
			return DateTime.MinValue;
		}

		protected override string Kind { get { return "Monthly"; } }

		protected override void WriteTo(XmlElement e)
		{
			e.SetAttribute("Day", _day.ToString());
		}
	}

	/// <summary>
	/// Runs when a user logs on; it has no run time of its own.
	/// </summary>
	public class OnLogonTrigger : Trigger
	{
		public OnLogonTrigger() : base(DateTime.MinValue)
		{
		}

		internal override DateTime NextRunTimeAfter(DateTime time)
		{
			return DateTime.MinValue;
		}

		protected override string Kind { get { return "Logon"; } }
	}
}
