using System;
using System.Drawing;
using System.Windows.Forms;

using LanriVo;
using NordaRix;
using SOSLibrary.SosClasses;
using SOSLibrary.WSUserServices;

namespace SStorageLib
{
	/// <summary>
	/// Makes a new account on the server; on success GetNewAccount holds its login and password
	/// and the dialog ends with OK.
	/// </summary>
	public class CreateNewAccount : NordaRix.SOSForm
	{
		private TextBox txtFirstName;
		private TextBox txtLogin;
		private TextBox txtPassword;
		private TextBox txtEmail;
		private SmallAccount newAccount;

		public CreateNewAccount()
		{
			TitleText = "New account";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 175);

			txtFirstName = AddField("First name:", 0);
			txtLogin = AddField("Login:", 1);
			txtPassword = AddField("Password:", 2);
			txtPassword.PasswordChar = '*';
			txtEmail = AddField("E-mail:", 3);

			Button btnOK = new Button();
			btnOK.Text = "Create";
			btnOK.SetBounds(160, 138, 80, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.Add(btnOK);
			AcceptButton = btnOK;

			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(248, 138, 80, 25);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
		}

		private TextBox AddField(string caption, int row)
		{
			Label label = new Label();
			label.Text = caption;
			label.SetBounds(12, 15 + row * 30, 90, 20);
			Controls.Add(label);

			TextBox box = new TextBox();
			box.SetBounds(108, 12 + row * 30, 220, 21);
			Controls.Add(box);
			return box;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ReturnCode code;
			try
			{
				code = new UserService().CreateAccount(txtFirstName.Text, txtLogin.Text, txtPassword.Text, txtEmail.Text);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Error creating a new account at CreateNewAccount");
				SOSMessageBox.Show(this, SR.SS_CTA_SERVER_ERROR + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			if (code != ReturnCode.Ok)
			{
				SOSMessageBox.Show(this, SR.SS_CTA_SERVER_ERROR + code.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			newAccount = new SmallAccount(txtLogin.Text, txtPassword.Text);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The account made, or null while none was made.
		/// </summary>
		public SmallAccount GetNewAccount
		{
			get { return newAccount; }
		}
	}
}
