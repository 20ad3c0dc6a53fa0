/*
 * Signatures of the wizard events that report a finish, button state and total size.
 */
namespace CyveTix
{
	public delegate void FinishWizardEventHandler(object sender, FinishWizardEventArgs args);

	public delegate void ChangeButtonEventHandler(object sender, ChangeButtonEventArgs e);

	public delegate void ChangeTotalSizeEventHandler(object sender, ChangeTotalSizeEventArgs e);
}
