// Stand-in for the enums of the Windows Task Scheduler library (TaskScheduler.dll):
// Frequency, DaysOfTheWeek and TaskFlags, with the members the project calls.
using System;

namespace TaskScheduler
{
	/// <summary>
	/// How often a trigger fires. Day is the name one caller uses for DailyAt.
	/// </summary>
	public enum Frequency
	{
		OnceOnlyAt = 0,
		DailyAt = 1,
		Day = 1,
		WeeklyOnDayAt = 2,
		MonthlyOnDayAt = 3
	}

	/// <summary>
	/// Days of a weekly trigger, one bit per day from Sunday (1) to Saturday (64).
	/// </summary>
	[Flags]
	public enum DaysOfTheWeek : short
	{
		Sunday = 0x1,
		Monday = 0x2,
		Tuesday = 0x4,
		Wednesday = 0x8,
		Thursday = 0x10,
		Friday = 0x20,
		Saturday = 0x40
	}

	[Flags]
	public enum TaskFlags
	{
		Disabled = 0x4,
		Hidden = 0x200,
		RunOnlyIfLoggedOn = 0x2000
	}
}
