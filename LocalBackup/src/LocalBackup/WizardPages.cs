namespace LocalBackup
{
	/// <summary>
	/// The pages of the local backup and restore wizard: the engine control's pages (translated in
	/// WizardPageChangedEventArgs) and the container's own schedule, schedule list and summary.
	/// </summary>
	public enum WizardPages
	{
		Undefined,
		NothingPage,
		BackupTypePage,
		BackupModePage,
		BackupPreviousPage,
		BackupManageSchedules,
		BackupFilesetPage,
		BackupExcludesPage,
		BackupLocationPage,
		BackupSettingsPage,
		BackupSchedulePage,
		BackupProgressPage,
		EditScedulePage,
		SummaryPage,
		RestoreLocationPage,
		RestoreModePage,
		RestoreFilesetPage,
		RestoreDestinationPage,
		RestoreSettingsPage,
		RestoreProgressPage
	}

	public delegate void WizardPageChangedHandler(object sender, WizardPageChangedEventArgs e);

	public delegate void WizardPageControlChangedHandler(object sender, WizardPageControlChangedEventArgs e);
}
