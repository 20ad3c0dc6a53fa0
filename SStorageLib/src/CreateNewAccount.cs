/*
 * Builds a new-account dialog in code: a plain first-name box and three validated boxes, whose
 * conditions the validation summary checks over this form. Create runs those checks first, then
 * asks the user service to make the account. A thrown error or any code other than Ok is shown and
 * leaves the dialog open, while Ok stores the login and password and closes it with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanriVo;
using NordaRix;
using NordaRix.ValidatorControls;
using NordaRix.ValidatorControls.ConcreteConditions;
using SOSLibrary.SosClasses;
using SOSLibrary.WSUserServices;

namespace SStorageLib
{
	/// <summary>
	/// Makes a new account on the server; on success GetNewAccount holds its login and password
	/// and the dialog ends with OK. Login, password and e-mail are checked first with the login
	/// dialog's conditions.
	/// </summary>
	public class CreateNewAccount : NordaRix.SOSForm
	{
		private TextBox txtFirstName;
		private ValidatedTextBox txtLogin;
		private ValidatedTextBox txtPassword;
		private ValidatedTextBox txtEmail;
		/// <summary>
		/// Checks the validated boxes of the form given to it as ContainerControl.
		/// </summary>
		private ValidationSummary ucValidationSummary = new ValidationSummary();
		/// <summary>
		/// Stays null until a creation returns Ok.
		/// </summary>
		private SmallAccount newAccount;

		public CreateNewAccount()
		{
			TitleText = "New account";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(356, 175);

			txtFirstName = new TextBox();
			AddField("First name:", 0, txtFirstName);
			txtLogin = AddField("Login:", 1, "Login", new LoginInputCondition(), new LoginValidateCondition());
			txtPassword = AddField("Password:", 2, "Password", new PasswordInputCondition(), new PasswordValidateCondition());
			txtPassword.PasswordChar = '*';
			// The e-mail box has an input condition but no validating condition.
			txtEmail = AddField("E-mail:", 3, "E-mail", new EmailInputCondition(), null);
			ucValidationSummary.ContainerControl = this;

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

		private void AddField(string caption, int row, Control box)
		{
			Label label = new Label();
			label.Text = caption;
			// Rows are 30 pixels apart, each label 3 pixels below its box: row 2 puts the box at
			// 72 and the label at 75.
			label.SetBounds(12, 15 + row * 30, 90, 20);
			Controls.Add(label);

			box.SetBounds(108, 12 + row * 30, 220, 21);
			Controls.Add(box);
		}

		/// <summary>
		/// A field checked by the validation summary; its messages name it validatingName.
		/// </summary>
		private ValidatedTextBox AddField(string caption, int row, string validatingName, BaseCondition input, BaseCondition validating)
		{
			ValidatedTextBox box = new ValidatedTextBox();
			box.ValidatingName = validatingName;
			box.InputCondition = input;
			box.ValidatingCondition = validating;
			AddField(caption, row, box);
			return box;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Nothing is sent while any field fails; the dialog stays open.
			if (!ucValidationSummary.IsValid())
				return;

			ReturnCode code;
			try
			{
				code = new UserService().CreateAccount(txtFirstName.Text, txtLogin.Text, txtPassword.Text, txtEmail.Text);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Error creating a new account at CreateNewAccount");
				// The server-error text followed by the exception's message; the dialog stays
				// open.
				SOSMessageBox.Show(this, SR.SS_CTA_SERVER_ERROR + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			if (code != ReturnCode.Ok)
			{
				// The returned code's name is shown after the server-error text.
				SOSMessageBox.Show(this, SR.SS_CTA_SERVER_ERROR + code.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// Keeps the login and password as typed, not values returned by the server.
			newAccount = new SmallAccount(txtLogin.Text, txtPassword.Text);
			// Setting DialogResult closes the modal form with OK.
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
