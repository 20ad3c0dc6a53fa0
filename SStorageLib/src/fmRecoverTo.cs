/*
 * Hosts the RecoverPath control in a fixed dialog; after it closes with OK, the caller reads the
 * chosen folder and path option through RecoveryPath and OriginalPathInclude, which pass through
 * to the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanriVo;
using CyveTix.Recovery;

namespace SStorageLib
{
	/// <summary>
	/// Asks where the selected files are restored to: the account's recovery folder or another
	/// folder, with or without their original path.
	/// </summary>
	public class fmRecoverTo : NordaRix.SOSForm
	{
		private RecoverPath ucRecoverPath;

		public fmRecoverTo()
		{
			TitleText = "Restore to";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			ucRecoverPath = new RecoverPath();
			ucRecoverPath.Location = new Point(10, 10);
			// The control gets the signed-in account from Global._Account when the dialog is
			// built.
			ucRecoverPath.UserAccount = Global._Account;
			Controls.Add(ucRecoverPath);
			// The control sits at (10, 10), so 20 extra width gives equal side margins; 60 extra
			// height holds the button row.
			ClientSize = new Size(ucRecoverPath.Width + 20, ucRecoverPath.Height + 60);

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.SetBounds(ClientSize.Width - 180, ClientSize.Height - 35, 80, 25);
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
			// Closes only when TrySave succeeds; otherwise the dialog stays open so the choice can
			// be corrected.
			if (ucRecoverPath.TrySave())
				DialogResult = DialogResult.OK;
		}

		public string RecoveryPath
		{
			get { return ucRecoverPath.RecoveryPath; }
		}

		public bool OriginalPathInclude
		{
			get { return ucRecoverPath.OriginalPathInclude; }
		}
	}
}
