/*
 * Asks for a Windows user name and password in a fixed dialog built in code; OK and Cancel close
 * it through their DialogResult, and the WindowsCredentials property then wraps the text of the
 * two boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanriVo;

namespace SOSLibrary.TaskSheduler
{
	/// <summary>
	/// Asks for the Windows account that runs the scheduled backup while the user is logged off.
	/// </summary>
	public class LoginForm : Form
	{
		private Label lblUser;
		private TextBox txtUser;
		private Label lblPassword;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;

		public LoginForm()
		{
			this.Text = AppSettings.ApplicationName + " - Windows account";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(300, 110);

			lblUser = new Label();
			lblUser.Text = "User name:";
			lblUser.SetBounds(10, 12, 80, 20);
			txtUser = new TextBox();
			// Starts with the current Windows user's name; the password box starts empty.
			txtUser.Text = Environment.UserName;
			txtUser.SetBounds(95, 10, 195, 20);
			lblPassword = new Label();
			lblPassword.Text = "Password:";
			lblPassword.SetBounds(10, 42, 80, 20);
			txtPassword = new TextBox();
			txtPassword.PasswordChar = '*';
			txtPassword.SetBounds(95, 40, 195, 20);
			btnOK = new Button();
			btnOK.Text = "OK";
			// Closes the modal dialog with OK without a click handler, so nothing is checked and
			// an empty password passes.
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(134, 75, 75, 25);
			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(215, 75, 75, 25);

			this.Controls.AddRange(new Control[] { lblUser, txtUser, lblPassword, txtPassword, btnOK, btnCancel });
			// Enter presses OK and Escape presses Cancel.
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		/// <summary>
		/// The account entered; read it after the dialog closed with OK.
		/// </summary>
		public WindowsCredentials WindowsCredentials
		{
			// A new object on each read, made from the boxes as they are at that moment.
			get { return new WindowsCredentials(txtUser.Text, txtPassword.Text); }
		}
	}
}
