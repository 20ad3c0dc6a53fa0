using System;
using System.Drawing;
using System.Windows.Forms;
using LanriVo;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// A message about the account's space or expiry with the link that opens the page where the
	/// account is upgraded.
	/// </summary>
	public class MessageWithUpgrateLink : Form
	{
		private readonly Account _account;
		private readonly Label lblMessage = new Label();
		private readonly LinkLabel lnkUpgrade = new LinkLabel();
		private readonly Button btnOK = new Button();

		public MessageWithUpgrateLink(Account account)
		{
			_account = account;
			Text = AppSettings.ApplicationName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(400, 130);

			lblMessage.SetBounds(12, 12, 376, 60);
			lnkUpgrade.Text = "Upgrade your account";
			lnkUpgrade.SetBounds(12, 76, 250, 20);
			lnkUpgrade.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkUpgrade_LinkClicked);
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(308, 96, 80, 26);
			Controls.AddRange(new Control[] { lblMessage, lnkUpgrade, btnOK });
			AcceptButton = btnOK;
			CancelButton = btnOK;
		}

		/// <summary>
		/// The files to back up need more than the account has.
		/// </summary>
		public void ShowExceeded(Form owner, long availableBytes, long neededBytes)
		{
			ShowMessage(owner, string.Format("The files to back up need {0}, but the account {1} has {2}.",
				Account.SizeText(neededBytes), _account.Login, Account.SizeText(availableBytes)));
		}

		/// <summary>
		/// The account's space is used up.
		/// </summary>
		public void ShowRunning(Form owner, long availableBytes)
		{
			ShowMessage(owner, string.Format("The {0} of the account {1} are used up.",
				Account.SizeText(availableBytes), _account.Login));
		}

		internal void ShowMessage(IWin32Window owner, string text)
		{
			lblMessage.Text = text;
			if (owner == null)
				ShowDialog();
			else
				ShowDialog(owner);
			Dispose();
		}

		private void lnkUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			new Proxy().UpgradeAccount(_account);
		}
	}
}
