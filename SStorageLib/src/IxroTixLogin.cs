using System;
using System.Windows.Forms;

namespace SStorageLib
{
	/// <summary>
	/// The login dialog as other programs use it (ObnoVel): it only asks for the login and the
	/// password; the calling program signs in with them itself. Cancel ends the dialog, not the
	/// calling program.
	/// </summary>
	public class IxroTixLogin : Login
	{
		public IxroTixLogin()
		{
			btnNewAccount.Visible = false;
			btnDeleteAccount.Visible = false;
			btnNetworkSettings.Visible = false;
			chkAutoLogin.Visible = false;
			chkSavePassword.Visible = false;
		}

		/// <summary>
		/// Saved passwords are read through the main program's server proxy, which another
		/// program does not have: the fields start empty.
		/// </summary>
		protected override void LoadLogins()
		{
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		protected override void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
