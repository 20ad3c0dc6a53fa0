namespace CyveTix
{
	/// <summary>
	/// How a wizard ended. The wizards produce Skip, CloseApplication, GoToHomePage and
	/// GoToClassicView; callers written for other versions switch on their own names, so the names
	/// that mean the same share a value (names one switch lists together keep distinct values).
	/// </summary>
	public enum FinishResult
	{
		// The user left the wizard without finishing it.
		Skip = 0,
		Cancel = Skip,
		ContinueWithError = Skip,

		// The wizard ran to its end (the default choice of the summary and the recovery).
		GoToHomePage = 1,
		Finish = GoToHomePage,
		Backup = GoToHomePage,
		OK = GoToHomePage,

		// The application is closed.
		CloseApplication = 2,
		Close = CloseApplication,
		Closed = CloseApplication,
		Exit = CloseApplication,
		FormCancel = CloseApplication,

		// The wizard ended and the main window is shown.
		GoToClassicView = 3,
		ClassicView = GoToClassicView,
		ShowMainForm = GoToClassicView,
		FinishAndView = GoToClassicView,
		BackupWithFinalScreen = GoToClassicView,

		Restore = 4,
		Error = 5,
		DiskSpaceError = 6,

		Logout = 7,
		LogOut = Logout,
		SwitchUser = Logout,
	}
}
