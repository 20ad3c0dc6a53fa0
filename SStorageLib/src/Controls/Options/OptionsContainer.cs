using System;
using System.Drawing;
using System.Windows.Forms;

namespace SStorageLib.Controls.Options
{
	/// <summary>
	/// The Options tab of the main window: a page for the recovery options and one for the
	/// network settings, each refilled from the signed-in account by RefreshControls.
	/// </summary>
	public class OptionsContainer : UserControl
	{
		private TabControl tcOptions;
		private ucOptionsRecovery ucRecovery;
		private NetworkSettings ucNetwork;

		public OptionsContainer()
		{
			tcOptions = new TabControl();
			tcOptions.Dock = DockStyle.Fill;

			ucRecovery = new ucOptionsRecovery();
			ucRecovery.Location = new Point(5, 5);
			AddPage("Recovery", ucRecovery);

			ucNetwork = new NetworkSettings();
			ucNetwork.Location = new Point(5, 5);
			TabPage networkPage = AddPage("Network", ucNetwork);
			Button btnApply = new Button();
			btnApply.Text = "Apply";
			btnApply.SetBounds(ucNetwork.Right - 80, ucNetwork.Bottom + 5, 80, 25);
			btnApply.Click += new EventHandler(btnApply_Click);
			networkPage.Controls.Add(btnApply);

			Controls.Add(tcOptions);
			Size = new Size(Math.Max(ucRecovery.Width, ucNetwork.Width) + 20,
				Math.Max(ucRecovery.Height, ucNetwork.Height + 35) + 40);
		}

		private TabPage AddPage(string text, Control content)
		{
			TabPage page = new TabPage(text);
			page.BackColor = content.BackColor;
			page.Controls.Add(content);
			tcOptions.TabPages.Add(page);
			return page;
		}

		/// <summary>
		/// Fills the pages from the signed-in account and the saved settings.
		/// </summary>
		public void RefreshControls()
		{
			if (Global._Account != null)
				ucRecovery.LoadAccountSettings();
			ucNetwork.LoadSettings();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			ucNetwork.ApplyNetworkSettings();
		}
	}
}
