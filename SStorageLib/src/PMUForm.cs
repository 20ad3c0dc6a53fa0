/*
 * Builds the upload dialog in code: a message label and three buttons whose DialogResult closes
 * the form with OK, Ignore or Cancel for the caller of ShowDialog to act on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanriVo;

namespace SStorageLib
{
	/// <summary>
	/// Physical Media Upload: OK runs the backup for it, Ignore opens its order page, Cancel does
	/// nothing.
	/// </summary>
	public class PMUForm : NordaRix.SOSForm
	{
		public PMUForm()
		{
			TitleText = AppSettings.ApplicationCaption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 150);

			Label lbMessage = new Label();
			lbMessage.Text = SR.Main.PMUMessage;
			lbMessage.SetBounds(15, 15, 390, 80);
			Controls.Add(lbMessage);

			AddButton(SR.Main.PMURunBackup, DialogResult.OK, 105);
			AddButton(SR.Main.PMUOrder, DialogResult.Ignore, 210);
			CancelButton = AddButton("Cancel", DialogResult.Cancel, 315);
		}

		private Button AddButton(string text, DialogResult result, int left)
		{
			Button button = new Button();
			button.Text = text;
			button.DialogResult = result;
			// All buttons share row y 110 and width 95; lefts of 105, 210 and 315 leave the last
			// one ending at 410, inside the 420 client width.
			button.SetBounds(left, 110, 95, 25);
			Controls.Add(button);
			return button;
		}
	}
}
