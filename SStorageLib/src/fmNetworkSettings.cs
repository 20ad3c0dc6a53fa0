/*
 * Hosts the NetworkSettings control in a fixed dialog sized from the control, with OK and Cancel
 * buttons below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SStorageLib
{
	/// <summary>
	/// The network settings (proxy, dial-up, connection speed) as a dialog of the login window;
	/// OK applies them.
	/// </summary>
	public class fmNetworkSettings : NordaRix.SOSForm
	{
		private NetworkSettings ucNetworkSettings;

		public fmNetworkSettings()
		{
			TitleText = "Network settings";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			ucNetworkSettings = new NetworkSettings();
			ucNetworkSettings.Location = new Point(0, 0);
			Controls.Add(ucNetworkSettings);
			// The 45 extra pixels hold the button row: buttons 25 high placed at Height - 35 leave
			// a 10-pixel bottom margin.
			ClientSize = new Size(ucNetworkSettings.Width, ucNetworkSettings.Height + 45);
			BackColor = ucNetworkSettings.BackColor;

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.SetBounds(ClientSize.Width - 180, ClientSize.Height - 35, 80, 25);
			// OK gets no DialogResult of its own, so the dialog closes only when btnOK_Click sets
			// it; if ApplyNetworkSettings returns false the dialog stays open.
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.Add(btnOK);
			AcceptButton = btnOK;

			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(ClientSize.Width - 90, ClientSize.Height - 35, 80, 25);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (ucNetworkSettings.ApplyNetworkSettings())
				DialogResult = DialogResult.OK;
		}
	}
}
