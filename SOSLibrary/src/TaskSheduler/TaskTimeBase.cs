/*
 * Converts between the schedule editors' time values and the task scheduler's triggers.
 * CreateTrigger turns a time into a trigger when a task is saved, and CreateTaskTime turns a
 * loaded trigger back into a time. Each subclass pairs one Frequency with one trigger type. Each
 * subclass builds its summary text from StartTime and TimeText, which use the application's date
 * and time formats. Every value is set in a constructor and has no setter, so a time never changes
 * after it is made.
 */
using System;
using System.Globalization;
using LanriVo;
using TaskScheduler;

namespace SOSLibrary.TaskSheduler
{
	/// <summary>
	/// The time of a scheduled task as the schedule editors and the APIs see it; each kind makes
	/// and reads one trigger kind of the task scheduler.
	/// </summary>
	public abstract class TaskTimeBase
	{
		private DateTime _startTime;

		protected TaskTimeBase(DateTime startTime)
		{
			_startTime = startTime;
		}

		/// <summary>
		/// Date of the first run and time of day of every run.
		/// </summary>
		public DateTime StartTime
		{
			get { return _startTime; }
		}

		public abstract Frequency TaskFrequency { get; }

		/// <summary>
		/// One word for the summaries ("A weekly ..."); a daily one starts with a vowel ("An
		/// everyday ...").
		/// </summary>
		public abstract string ToShortString();

		/// <summary>
		/// Each call returns a new trigger built from StartTime and the subclass's own fields.
		/// TaskService adds it to a task just before saving that task.
		/// </summary>
		internal abstract Trigger CreateTrigger();

		protected string TimeText
		{
			get { return _startTime.ToString(AppSettings.TimeFormat); }
		}

		/// <summary>
		/// The time a trigger stands for; a trigger the editors cannot show throws
		/// NotSupportedException.
		/// </summary>
		public static TaskTimeBase CreateTaskTime(Trigger trigger)
		{
			// Only these four trigger kinds map back to a time. Each one returns the subclass
			// whose CreateTrigger makes it, so values round-trip: a weekly trigger comes back as a
			// TaskTimeWeekly with its day flags and week interval.
			if (trigger is RunOnceTrigger)
				return new TaskTimeOnce(trigger.BeginDate);
			if (trigger is DailyTrigger)
				return new TaskTimeDaily(trigger.BeginDate, ((DailyTrigger)trigger).DaysInterval);
			if (trigger is WeeklyTrigger)
			{
				WeeklyTrigger weekly = (WeeklyTrigger)trigger;
				return new TaskTimeWeekly(weekly.BeginDate, weekly.WeekDays, weekly.WeeksInterval);
			}
			if (trigger is MonthlyTrigger)
				return new TaskTimeMonthly(trigger.BeginDate, ((MonthlyTrigger)trigger).Day);
			// Any other trigger kind ends here, such as the OnLogonTrigger that RunLiveProtect
			// gives the LiveProtect task.
			throw new NotSupportedException("Trigger " + trigger.GetType().Name + " is not supported.");
		}
	}

	public class TaskTimeOnce : TaskTimeBase
	{
		public TaskTimeOnce(DateTime startTime) : base(startTime)
		{
		}

		public override Frequency TaskFrequency
		{
			get { return Frequency.OnceOnlyAt; }
		}

		internal override Trigger CreateTrigger()
		{
			return new RunOnceTrigger(StartTime);
		}

		public override string ToShortString()
		{
			return "one-time";
		}

		public override string ToString()
		{
			return "once, on " + StartTime.ToString(AppSettings.LongDateFormat) + " at " + TimeText;
		}
	}

	public class TaskTimeDaily : TaskTimeBase
	{
		private int _daysInterval;

		/// <summary>
		/// The interval is held as an int but cast back to short in CreateTrigger, so a value read
		/// from a trigger is written back unchanged.
		/// </summary>
		public TaskTimeDaily(DateTime startTime, short daysInterval) : base(startTime)
		{
			_daysInterval = daysInterval;
		}

		public int DaysInterval
		{
			get { return _daysInterval; }
		}

		public override Frequency TaskFrequency
		{
			get { return Frequency.DailyAt; }
		}

		internal override Trigger CreateTrigger()
		{
			return new DailyTrigger(StartTime, (short)_daysInterval);
		}

		public override string ToShortString()
		{
			return "everyday";
		}

		public override string ToString()
		{
			// An interval of 1 gives "every day at " and the time; an interval of 3 gives "every 3
			// days at " and the time.
			if (_daysInterval == 1)
				return "every day at " + TimeText;
			return "every " + _daysInterval + " days at " + TimeText;
		}
	}

	public class TaskTimeWeekly : TaskTimeBase
	{
		private DaysOfTheWeek _weekDays;
		private int _weeksInterval;

		public TaskTimeWeekly(DateTime startTime, DaysOfTheWeek weekDays, short weeksInterval) : base(startTime)
		{
			_weekDays = weekDays;
			_weeksInterval = weeksInterval;
		}

		public DaysOfTheWeek WeekDays
		{
			get { return _weekDays; }
		}

		public int WeeksInterval
		{
			get { return _weeksInterval; }
		}

		public override Frequency TaskFrequency
		{
			get { return Frequency.WeeklyOnDayAt; }
		}

		internal override Trigger CreateTrigger()
		{
			return new WeeklyTrigger(StartTime, _weekDays, (short)_weeksInterval);
		}

		public override string ToShortString()
		{
			return "weekly";
		}

		/// <summary>
		/// E.g. "every week on Monday, Thursday at 09:30 PM".
		/// </summary>
		public override string ToString()
		{
			string days = string.Empty;
			// The loop treats bit n of the flags as DayOfWeek n, so names come out Sunday first in
			// the current culture. For example, flags of 18 (bits 1 and 4) give "Monday, Thursday"
			// in an English culture.
			for (int day = 0; day < 7; day++)
			{
				if (((int)_weekDays & (1 << day)) == 0)
					continue;
				if (days.Length > 0)
					days += ", ";
				days += CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)day);
			}
			// A week interval of 2 gives "every 2 weeks".
			string weeks = _weeksInterval == 1 ? "every week" : "every " + _weeksInterval + " weeks";
			return weeks + " on " + days + " at " + TimeText;
		}
	}

	public class TaskTimeMonthly : TaskTimeBase
	{
		private int _dayOfMonth;

		public TaskTimeMonthly(DateTime startTime, int dayOfMonth) : base(startTime)
		{
			_dayOfMonth = dayOfMonth;
		}

		public int DayOfMonth
		{
			get { return _dayOfMonth; }
		}

		public override Frequency TaskFrequency
		{
			get { return Frequency.MonthlyOnDayAt; }
		}

		internal override Trigger CreateTrigger()
		{
			// The monthly trigger gets only the day of the month; the first run's date and the
			// time of day come from StartTime.
			return new MonthlyTrigger(StartTime, _dayOfMonth);
		}

		public override string ToShortString()
		{
			return "monthly";
		}

		public override string ToString()
		{
			return "every month on day " + _dayOfMonth + " at " + TimeText;
		}
	}
}
