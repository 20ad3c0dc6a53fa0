using System;
using System.Windows.Forms;

using CyveTix;

namespace SStorageLib.WizardHomePages
{
	/// <summary>
	/// A home page, shown as a dialog by the main window (fmMain.ShowWizard). How a wizard or a
	/// menu of the page ended decides what the main window does next: Abort shows the main
	/// window, Retry signs in another user, Cancel ends the program; any other end shows the
	/// home page again.
	/// </summary>
	public class BaseWizardHomePage : NordaRix.NoneBorderForm
	{
		protected void WizardAction(FinishResult result)
		{
			switch (result)
			{
				case FinishResult.GoToClassicView:
					DialogResult = DialogResult.Abort;
					break;
				case FinishResult.Logout:
					DialogResult = DialogResult.Retry;
					break;
				case FinishResult.CloseApplication:
					DialogResult = DialogResult.Cancel;
					break;
				default:
					Visible = true;
					break;
			}
		}
	}
}
