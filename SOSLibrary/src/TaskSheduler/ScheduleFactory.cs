namespace SOSLibrary.TaskSheduler
{
	/// <summary>
	/// Makes the schedule editor that the wizards and the main window show.
	/// </summary>
	public class ScheduleFactory
	{
		private static ScheduleFactory _instance = new ScheduleFactory();

		private ScheduleFactory()
		{
		}

		public static ScheduleFactory Instance
		{
			get { return _instance; }
		}

		public BaseSheduleEdit CreateSheduleEdit()
		{
			return new BaseSheduleEdit();
		}
	}
}
