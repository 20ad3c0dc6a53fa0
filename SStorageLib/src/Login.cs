/*
 * Shows a borderless login dialog that lists saved accounts from Config, authenticates the entered
 * login through Global.Proxy, and records the outcome in Config and in the shared Global state.
 * The constructor builds the controls and adjusts the title and layout from AppSettings, then
 * LoadLogins fills the combo and the checkboxes. The OK path is reached by the OK button, by Enter
 * in the password box and after a new account is created. It validates input, applies saved proxy
 * settings, authenticates, rebuilds Config.Logins from the combo and saves it, and sets
 * DialogResult.OK only for an active account. Global.Login, Global.Password, Global.Proxy and
 * Global._Account are read or replaced here, and EnableControls disables the inputs around each
 * blocking call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Mail;

using LanriVo;
using SOSLibrary;
using SOSLibrary.SosClasses;

namespace SStorageLib
{
	/// <summary>
	/// This class represents login form.
	/// </summary>
	public class Login : NordaRix.SOSForm
	{
		#region UI Control Variables

		/// <summary>
		/// Hosts the title, labels, checkboxes, info label and link as child controls, so those
		/// controls sit on top of the title image.
		/// </summary>
		protected System.Windows.Forms.PictureBox pbTitle;
		protected System.Windows.Forms.Button btnNewAccount;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private NordaRix.ValidatorControls.ValidatedTextBox txtPassword;
		/// <summary>
		/// Every item added to this combo is a SmallAccount, and the handlers cast items to that
		/// type; its Text is the login returned by GetLogin.
		/// </summary>
		private NordaRix.ValidatorControls.ValidatedComboBox cmbLogin;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel pnLogin;
		/// <summary>
		/// Status label passed into the proxy calls so they can report progress; each outcome path
		/// clears it again.
		/// </summary>
		private System.Windows.Forms.Label lbInfo;
		protected System.Windows.Forms.CheckBox chkSavePassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblLogin;
		protected System.Windows.Forms.Label lblTitle;
		protected System.Windows.Forms.Button btnDeleteAccount;
		protected System.Windows.Forms.CheckBox chkAutoLogin;		
		private NordaRix.ValidatorControls.ConcreteConditions.LoginInputCondition condLoginInput;
		private NordaRix.ValidatorControls.ConcreteConditions.LoginValidateCondition condLoginValidate;
		private NordaRix.ValidatorControls.ConcreteConditions.PasswordInputCondition condPasswordInput;
		private NordaRix.ValidatorControls.ConcreteConditions.PasswordValidateCondition condPasswordValidate;
		/// <summary>
		/// Its ContainerControl is this form; IsValid gates OK and Delete, and HideErrors runs
		/// before another dialog opens.
		/// </summary>
		private NordaRix.ValidatorControls.ValidationSummary ucValidationSummary;
		private LinkLabel lkbManageMyAccount;
		protected Button btnNetworkSettings;

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Login()
		{
			SysLog.Trace(SysLog.Type.LIGHT, "Login form constructor");
			
			//
			// Required designer support
			//
			InitializeComponent();

			// In CSWS mode the resource title is replaced by a template, and in every mode the
			// placeholder is then filled with the application caption.
			if (AppSettings.ConfigurationType == LanriVo.ConfigurationType.CSWS)
			{
				lblTitle.Text = "Welcome to {#CUSTOMER}. If you already have an account - please login.";
			}

			lblTitle.Text = lblTitle.Text.Replace("{#CUSTOMER}", AppSettings.ApplicationCaption);
			pbTitle.Image = ImageResource.SplashImage;
			pbTitle.Update();
			this.TitleText = AppSettings.ApplicationCaption + " Login";

			// Must run after InitializeComponent because it fills cmbLogin and the checkboxes, and
			// it may also set Global.Login.
			LoadLogins();
			
			btnOK.Focus();
			// Delete is possible only when at least one saved account is listed.
			btnDeleteAccount.Enabled = cmbLogin.Items.Count > 0;
			btnNewAccount.Visible = AppSettings.EnableTrialAccountCreation;
			if (!AppSettings.EnableTrialAccountCreation)
			{
				// With the New Account button hidden, Network Settings moves left to the password
				// label's X position so no gap is left.
				btnNetworkSettings.Location = new Point(lblPassword.Location.X, btnNetworkSettings.Location.Y);
			}				

			SysLog.Trace(SysLog.Type.LIGHT, "Show Login Form");

			this.Update();
			this.Invalidate();
		}

		#endregion

		#region Private methods \ procedures

		/// <summary>
		/// Restores the checkboxes, adds one SmallAccount per saved login with a non-empty stored
		/// password, selects Config.LastLogin and copies it into Global.Login. Example: Logins {a,
		/// b}, b's stored password empty, LastLogin b gives combo items {a} with combo text b.
		/// </summary>
		protected virtual void LoadLogins ()
		{
			//if there is no logins yet - exit
			if (Config.Logins.Count == 0)
			{
				// With no saved logins the checkboxes keep their designer values and Global.Login
				// is not touched.
				SysLog.Trace(SysLog.Type.LIGHT, "Show Login Form");
				return;
			}
						
			//load AutoLogin and SavePassword data from config.
			chkAutoLogin.Checked = Config.AutoLogin;
			// Set after AutoLogin because assigning AutoLogin = true fires
			// chkAutoLogin_CheckedChanged, which copies that value here and disables this box;
			// this line then overrides the copied value, while the disabled state from the handler
			// remains.
			chkSavePassword.Checked = Config.SavePassword;

			string password;
			foreach (string login in Config.Logins)
			{
				// Logins whose stored password is empty are left out of the combo, but they stay
				// in Config.Logins.
				password = Global.Proxy.GetAccountPassword(login);

				if (password != String.Empty)
					cmbLogin.Items.Add(new SmallAccount(login, password));
			}

			// The last login is shown even when it was left out of the combo list.
			cmbLogin.Text = Config.LastLogin;
			// The password comes from the proxy for LastLogin, not from a combo item, so it is
			// filled even when that login was left out of the list.
			if (chkSavePassword.Checked)
				txtPassword.Text = Global.Proxy.GetAccountPassword(Config.LastLogin).Trim();
			else
				txtPassword.Text = String.Empty;
			
			Global.Login = cmbLogin.Text;
		}

		/// <summary>
		/// Clears only the visible fields; Config, Global.Login and the combo items are left
		/// unchanged.
		/// </summary>
		public void EmptyLogin()
		{
			cmbLogin.Text = String.Empty;
			cmbLogin.SelectedIndex = -1;
			txtPassword.Text = String.Empty;
		}

		#endregion

		#region Common message procedures

		/// <summary>
		/// Enable - disables all controls on the form.
		/// </summary>
		private void EnableControls(bool enable)
		{
			cmbLogin.Enabled = enable;
			txtPassword.Enabled = enable;
			btnNewAccount.Enabled = enable;
			btnOK.Enabled = enable;
			btnCancel.Enabled = enable;
			// Enabling turns Delete on regardless of how many items the combo holds, so this
			// differs from the count check in the constructor.
			btnDeleteAccount.Enabled = enable;
			chkAutoLogin.Enabled = enable;
			// Enabling sets Save Password to enabled even when Auto Login is checked, overriding
			// the lock set by chkAutoLogin_CheckedChanged.
			chkSavePassword.Enabled = enable;
			btnNetworkSettings.Enabled = enable;        
			this.Update();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
		
		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Login));
			this.pbTitle = new System.Windows.Forms.PictureBox();
			this.chkAutoLogin = new System.Windows.Forms.CheckBox();
			this.chkSavePassword = new System.Windows.Forms.CheckBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblLogin = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lbInfo = new System.Windows.Forms.Label();
			this.lkbManageMyAccount = new System.Windows.Forms.LinkLabel();
			this.btnNewAccount = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtPassword = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condPasswordInput = new NordaRix.ValidatorControls.ConcreteConditions.PasswordInputCondition();
			this.condPasswordValidate = new NordaRix.ValidatorControls.ConcreteConditions.PasswordValidateCondition();
			this.cmbLogin = new NordaRix.ValidatorControls.ValidatedComboBox();
			this.condLoginInput = new NordaRix.ValidatorControls.ConcreteConditions.LoginInputCondition();
			this.condLoginValidate = new NordaRix.ValidatorControls.ConcreteConditions.LoginValidateCondition();
			this.pnLogin = new System.Windows.Forms.Panel();
			this.btnDeleteAccount = new System.Windows.Forms.Button();
			this.btnNetworkSettings = new System.Windows.Forms.Button();
			this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
			this.pbTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// pbTitle
			// 
			this.pbTitle.AccessibleDescription = resources.GetString("pbTitle.AccessibleDescription");
			this.pbTitle.AccessibleName = resources.GetString("pbTitle.AccessibleName");
			this.pbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbTitle.Anchor")));
			this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
			this.pbTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTitle.Controls.Add(this.chkAutoLogin);
			this.pbTitle.Controls.Add(this.chkSavePassword);
			this.pbTitle.Controls.Add(this.lblPassword);
			this.pbTitle.Controls.Add(this.lblLogin);
			this.pbTitle.Controls.Add(this.lblTitle);
			this.pbTitle.Controls.Add(this.lbInfo);
			this.pbTitle.Controls.Add(this.lkbManageMyAccount);
			this.pbTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbTitle.Dock")));
			this.pbTitle.Enabled = ((bool)(resources.GetObject("pbTitle.Enabled")));
			this.pbTitle.Font = ((System.Drawing.Font)(resources.GetObject("pbTitle.Font")));
			this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
			this.pbTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbTitle.ImeMode")));
			this.pbTitle.Location = ((System.Drawing.Point)(resources.GetObject("pbTitle.Location")));
			this.pbTitle.Name = "pbTitle";
			this.pbTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbTitle.RightToLeft")));
			this.pbTitle.Size = ((System.Drawing.Size)(resources.GetObject("pbTitle.Size")));
			this.pbTitle.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbTitle.SizeMode")));
			this.pbTitle.TabIndex = ((int)(resources.GetObject("pbTitle.TabIndex")));
			this.pbTitle.TabStop = false;
			this.pbTitle.Text = resources.GetString("pbTitle.Text");
			this.pbTitle.Visible = ((bool)(resources.GetObject("pbTitle.Visible")));
			this.pbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitle_MouseDown);
			// 
			// chkAutoLogin
			// 
			this.chkAutoLogin.AccessibleDescription = resources.GetString("chkAutoLogin.AccessibleDescription");
			this.chkAutoLogin.AccessibleName = resources.GetString("chkAutoLogin.AccessibleName");
			this.chkAutoLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAutoLogin.Anchor")));
			this.chkAutoLogin.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAutoLogin.Appearance")));
			this.chkAutoLogin.BackColor = System.Drawing.Color.Transparent;
			this.chkAutoLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.BackgroundImage")));
			this.chkAutoLogin.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoLogin.CheckAlign")));
			this.chkAutoLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAutoLogin.Dock")));
			this.chkAutoLogin.Enabled = ((bool)(resources.GetObject("chkAutoLogin.Enabled")));
			this.chkAutoLogin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAutoLogin.FlatStyle")));
			this.chkAutoLogin.Font = ((System.Drawing.Font)(resources.GetObject("chkAutoLogin.Font")));
			this.chkAutoLogin.Image = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.Image")));
			this.chkAutoLogin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoLogin.ImageAlign")));
			this.chkAutoLogin.ImageIndex = ((int)(resources.GetObject("chkAutoLogin.ImageIndex")));
			this.chkAutoLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAutoLogin.ImeMode")));
			this.chkAutoLogin.Location = ((System.Drawing.Point)(resources.GetObject("chkAutoLogin.Location")));
			this.chkAutoLogin.Name = "chkAutoLogin";
			this.chkAutoLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAutoLogin.RightToLeft")));
			this.chkAutoLogin.Size = ((System.Drawing.Size)(resources.GetObject("chkAutoLogin.Size")));
			this.chkAutoLogin.TabIndex = ((int)(resources.GetObject("chkAutoLogin.TabIndex")));
			this.chkAutoLogin.Text = resources.GetString("chkAutoLogin.Text");
			this.chkAutoLogin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoLogin.TextAlign")));
			this.chkAutoLogin.Visible = ((bool)(resources.GetObject("chkAutoLogin.Visible")));
			this.chkAutoLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkAutoLogin_KeyDown);
			this.chkAutoLogin.CheckedChanged += new System.EventHandler(this.chkAutoLogin_CheckedChanged);
			// 
			// chkSavePassword
			// 
			this.chkSavePassword.AccessibleDescription = resources.GetString("chkSavePassword.AccessibleDescription");
			this.chkSavePassword.AccessibleName = resources.GetString("chkSavePassword.AccessibleName");
			this.chkSavePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSavePassword.Anchor")));
			this.chkSavePassword.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSavePassword.Appearance")));
			this.chkSavePassword.BackColor = System.Drawing.Color.Transparent;
			this.chkSavePassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSavePassword.BackgroundImage")));
			this.chkSavePassword.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSavePassword.CheckAlign")));
			this.chkSavePassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSavePassword.Dock")));
			this.chkSavePassword.Enabled = ((bool)(resources.GetObject("chkSavePassword.Enabled")));
			this.chkSavePassword.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSavePassword.FlatStyle")));
			this.chkSavePassword.Font = ((System.Drawing.Font)(resources.GetObject("chkSavePassword.Font")));
			this.chkSavePassword.Image = ((System.Drawing.Image)(resources.GetObject("chkSavePassword.Image")));
			this.chkSavePassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSavePassword.ImageAlign")));
			this.chkSavePassword.ImageIndex = ((int)(resources.GetObject("chkSavePassword.ImageIndex")));
			this.chkSavePassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSavePassword.ImeMode")));
			this.chkSavePassword.Location = ((System.Drawing.Point)(resources.GetObject("chkSavePassword.Location")));
			this.chkSavePassword.Name = "chkSavePassword";
			this.chkSavePassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSavePassword.RightToLeft")));
			this.chkSavePassword.Size = ((System.Drawing.Size)(resources.GetObject("chkSavePassword.Size")));
			this.chkSavePassword.TabIndex = ((int)(resources.GetObject("chkSavePassword.TabIndex")));
			this.chkSavePassword.Text = resources.GetString("chkSavePassword.Text");
			this.chkSavePassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSavePassword.TextAlign")));
			this.chkSavePassword.Visible = ((bool)(resources.GetObject("chkSavePassword.Visible")));
			this.chkSavePassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSavePassword_KeyDown);
			// 
			// lblPassword
			// 
			this.lblPassword.AccessibleDescription = resources.GetString("lblPassword.AccessibleDescription");
			this.lblPassword.AccessibleName = resources.GetString("lblPassword.AccessibleName");
			this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPassword.Anchor")));
			this.lblPassword.AutoSize = ((bool)(resources.GetObject("lblPassword.AutoSize")));
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPassword.Dock")));
			this.lblPassword.Enabled = ((bool)(resources.GetObject("lblPassword.Enabled")));
			this.lblPassword.Font = ((System.Drawing.Font)(resources.GetObject("lblPassword.Font")));
			this.lblPassword.Image = ((System.Drawing.Image)(resources.GetObject("lblPassword.Image")));
			this.lblPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.ImageAlign")));
			this.lblPassword.ImageIndex = ((int)(resources.GetObject("lblPassword.ImageIndex")));
			this.lblPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPassword.ImeMode")));
			this.lblPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblPassword.Location")));
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPassword.RightToLeft")));
			this.lblPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblPassword.Size")));
			this.lblPassword.TabIndex = ((int)(resources.GetObject("lblPassword.TabIndex")));
			this.lblPassword.Text = resources.GetString("lblPassword.Text");
			this.lblPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.TextAlign")));
			this.lblPassword.Visible = ((bool)(resources.GetObject("lblPassword.Visible")));
			// 
			// lblLogin
			// 
			this.lblLogin.AccessibleDescription = resources.GetString("lblLogin.AccessibleDescription");
			this.lblLogin.AccessibleName = resources.GetString("lblLogin.AccessibleName");
			this.lblLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLogin.Anchor")));
			this.lblLogin.AutoSize = ((bool)(resources.GetObject("lblLogin.AutoSize")));
			this.lblLogin.BackColor = System.Drawing.Color.Transparent;
			this.lblLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLogin.Dock")));
			this.lblLogin.Enabled = ((bool)(resources.GetObject("lblLogin.Enabled")));
			this.lblLogin.Font = ((System.Drawing.Font)(resources.GetObject("lblLogin.Font")));
			this.lblLogin.Image = ((System.Drawing.Image)(resources.GetObject("lblLogin.Image")));
			this.lblLogin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLogin.ImageAlign")));
			this.lblLogin.ImageIndex = ((int)(resources.GetObject("lblLogin.ImageIndex")));
			this.lblLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLogin.ImeMode")));
			this.lblLogin.Location = ((System.Drawing.Point)(resources.GetObject("lblLogin.Location")));
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLogin.RightToLeft")));
			this.lblLogin.Size = ((System.Drawing.Size)(resources.GetObject("lblLogin.Size")));
			this.lblLogin.TabIndex = ((int)(resources.GetObject("lblLogin.TabIndex")));
			this.lblLogin.Text = resources.GetString("lblLogin.Text");
			this.lblLogin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLogin.TextAlign")));
			this.lblLogin.Visible = ((bool)(resources.GetObject("lblLogin.Visible")));
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
			this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitle.Dock")));
			this.lblTitle.Enabled = ((bool)(resources.GetObject("lblTitle.Enabled")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
			this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.ImageAlign")));
			this.lblTitle.ImageIndex = ((int)(resources.GetObject("lblTitle.ImageIndex")));
			this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitle.ImeMode")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitle.RightToLeft")));
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			this.lblTitle.Visible = ((bool)(resources.GetObject("lblTitle.Visible")));
			// 
			// lbInfo
			// 
			this.lbInfo.AccessibleDescription = resources.GetString("lbInfo.AccessibleDescription");
			this.lbInfo.AccessibleName = resources.GetString("lbInfo.AccessibleName");
			this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInfo.Anchor")));
			this.lbInfo.AutoSize = ((bool)(resources.GetObject("lbInfo.AutoSize")));
			this.lbInfo.BackColor = System.Drawing.Color.Transparent;
			this.lbInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInfo.Dock")));
			this.lbInfo.Enabled = ((bool)(resources.GetObject("lbInfo.Enabled")));
			this.lbInfo.Font = ((System.Drawing.Font)(resources.GetObject("lbInfo.Font")));
			this.lbInfo.ForeColor = System.Drawing.Color.Blue;
			this.lbInfo.Image = ((System.Drawing.Image)(resources.GetObject("lbInfo.Image")));
			this.lbInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInfo.ImageAlign")));
			this.lbInfo.ImageIndex = ((int)(resources.GetObject("lbInfo.ImageIndex")));
			this.lbInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInfo.ImeMode")));
			this.lbInfo.Location = ((System.Drawing.Point)(resources.GetObject("lbInfo.Location")));
			this.lbInfo.Name = "lbInfo";
			this.lbInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInfo.RightToLeft")));
			this.lbInfo.Size = ((System.Drawing.Size)(resources.GetObject("lbInfo.Size")));
			this.lbInfo.TabIndex = ((int)(resources.GetObject("lbInfo.TabIndex")));
			this.lbInfo.Text = resources.GetString("lbInfo.Text");
			this.lbInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInfo.TextAlign")));
			this.lbInfo.Visible = ((bool)(resources.GetObject("lbInfo.Visible")));
			// 
			// lkbManageMyAccount
			// 
			this.lkbManageMyAccount.AccessibleDescription = resources.GetString("lkbManageMyAccount.AccessibleDescription");
			this.lkbManageMyAccount.AccessibleName = resources.GetString("lkbManageMyAccount.AccessibleName");
			this.lkbManageMyAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lkbManageMyAccount.Anchor")));
			this.lkbManageMyAccount.AutoSize = ((bool)(resources.GetObject("lkbManageMyAccount.AutoSize")));
			this.lkbManageMyAccount.BackColor = System.Drawing.Color.Transparent;
			this.lkbManageMyAccount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lkbManageMyAccount.Dock")));
			this.lkbManageMyAccount.Enabled = ((bool)(resources.GetObject("lkbManageMyAccount.Enabled")));
			this.lkbManageMyAccount.Font = ((System.Drawing.Font)(resources.GetObject("lkbManageMyAccount.Font")));
			this.lkbManageMyAccount.Image = ((System.Drawing.Image)(resources.GetObject("lkbManageMyAccount.Image")));
			this.lkbManageMyAccount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lkbManageMyAccount.ImageAlign")));
			this.lkbManageMyAccount.ImageIndex = ((int)(resources.GetObject("lkbManageMyAccount.ImageIndex")));
			this.lkbManageMyAccount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lkbManageMyAccount.ImeMode")));
			this.lkbManageMyAccount.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lkbManageMyAccount.LinkArea")));
			this.lkbManageMyAccount.Location = ((System.Drawing.Point)(resources.GetObject("lkbManageMyAccount.Location")));
			this.lkbManageMyAccount.Name = "lkbManageMyAccount";
			this.lkbManageMyAccount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lkbManageMyAccount.RightToLeft")));
			this.lkbManageMyAccount.Size = ((System.Drawing.Size)(resources.GetObject("lkbManageMyAccount.Size")));
			this.lkbManageMyAccount.TabIndex = ((int)(resources.GetObject("lkbManageMyAccount.TabIndex")));
			this.lkbManageMyAccount.TabStop = true;
			this.lkbManageMyAccount.Text = resources.GetString("lkbManageMyAccount.Text");
			this.lkbManageMyAccount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lkbManageMyAccount.TextAlign")));
			this.lkbManageMyAccount.Visible = ((bool)(resources.GetObject("lkbManageMyAccount.Visible")));
			this.lkbManageMyAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbManageMyAccount_LinkClicked);
			// 
			// btnNewAccount
			// 
			this.btnNewAccount.AccessibleDescription = resources.GetString("btnNewAccount.AccessibleDescription");
			this.btnNewAccount.AccessibleName = resources.GetString("btnNewAccount.AccessibleName");
			this.btnNewAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNewAccount.Anchor")));
			this.btnNewAccount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewAccount.BackgroundImage")));
			this.btnNewAccount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNewAccount.Dock")));
			this.btnNewAccount.Enabled = ((bool)(resources.GetObject("btnNewAccount.Enabled")));
			this.btnNewAccount.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNewAccount.FlatStyle")));
			this.btnNewAccount.Font = ((System.Drawing.Font)(resources.GetObject("btnNewAccount.Font")));
			this.btnNewAccount.Image = ((System.Drawing.Image)(resources.GetObject("btnNewAccount.Image")));
			this.btnNewAccount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNewAccount.ImageAlign")));
			this.btnNewAccount.ImageIndex = ((int)(resources.GetObject("btnNewAccount.ImageIndex")));
			this.btnNewAccount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNewAccount.ImeMode")));
			this.btnNewAccount.Location = ((System.Drawing.Point)(resources.GetObject("btnNewAccount.Location")));
			this.btnNewAccount.Name = "btnNewAccount";
			this.btnNewAccount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNewAccount.RightToLeft")));
			this.btnNewAccount.Size = ((System.Drawing.Size)(resources.GetObject("btnNewAccount.Size")));
			this.btnNewAccount.TabIndex = ((int)(resources.GetObject("btnNewAccount.TabIndex")));
			this.btnNewAccount.Text = resources.GetString("btnNewAccount.Text");
			this.btnNewAccount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNewAccount.TextAlign")));
			this.btnNewAccount.Visible = ((bool)(resources.GetObject("btnNewAccount.Visible")));
			this.btnNewAccount.Click += new System.EventHandler(this.btnNewAccount_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtPassword
			// 
			this.txtPassword.AccessibleDescription = resources.GetString("txtPassword.AccessibleDescription");
			this.txtPassword.AccessibleName = resources.GetString("txtPassword.AccessibleName");
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPassword.Anchor")));
			this.txtPassword.AutoScroll = ((bool)(resources.GetObject("txtPassword.AutoScroll")));
			this.txtPassword.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtPassword.AutoScrollMargin")));
			this.txtPassword.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtPassword.AutoScrollMinSize")));
			this.txtPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPassword.BackgroundImage")));
			this.txtPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPassword.Dock")));
			this.txtPassword.Enabled = ((bool)(resources.GetObject("txtPassword.Enabled")));
			this.txtPassword.Font = ((System.Drawing.Font)(resources.GetObject("txtPassword.Font")));
			this.txtPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPassword.ImeMode")));
			this.txtPassword.InputCondition = this.condPasswordInput;
			this.txtPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtPassword.Location")));
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPassword.RightToLeft")));
			this.txtPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtPassword.Size")));
			this.txtPassword.TabIndex = ((int)(resources.GetObject("txtPassword.TabIndex")));
			this.txtPassword.ValidatingCondition = this.condPasswordValidate;
			this.txtPassword.ValidatingName = resources.GetString("txtPassword.ValidatingName");
			this.txtPassword.Visible = ((bool)(resources.GetObject("txtPassword.Visible")));
			this.txtPassword.EnterPress += new System.EventHandler(this.txtPassword_EnterDown);
			// 
			// cmbLogin
			// 
			this.cmbLogin.AccessibleDescription = resources.GetString("cmbLogin.AccessibleDescription");
			this.cmbLogin.AccessibleName = resources.GetString("cmbLogin.AccessibleName");
			this.cmbLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbLogin.Anchor")));
			this.cmbLogin.AutoScroll = ((bool)(resources.GetObject("cmbLogin.AutoScroll")));
			this.cmbLogin.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cmbLogin.AutoScrollMargin")));
			this.cmbLogin.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cmbLogin.AutoScrollMinSize")));
			this.cmbLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbLogin.BackgroundImage")));
			this.cmbLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbLogin.Dock")));
			this.cmbLogin.Enabled = ((bool)(resources.GetObject("cmbLogin.Enabled")));
			this.cmbLogin.Font = ((System.Drawing.Font)(resources.GetObject("cmbLogin.Font")));
			this.cmbLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbLogin.ImeMode")));
			this.cmbLogin.InputCondition = this.condLoginInput;
			this.cmbLogin.ItemHeight = ((int)(resources.GetObject("cmbLogin.ItemHeight")));
			this.cmbLogin.Location = ((System.Drawing.Point)(resources.GetObject("cmbLogin.Location")));
			this.cmbLogin.Name = "cmbLogin";
			this.cmbLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbLogin.RightToLeft")));
			this.cmbLogin.Size = ((System.Drawing.Size)(resources.GetObject("cmbLogin.Size")));
			this.cmbLogin.TabIndex = ((int)(resources.GetObject("cmbLogin.TabIndex")));
			this.cmbLogin.ValidatingCondition = this.condLoginValidate;
			this.cmbLogin.ValidatingName = resources.GetString("cmbLogin.ValidatingName");
			this.cmbLogin.Visible = ((bool)(resources.GetObject("cmbLogin.Visible")));
			this.cmbLogin.SelectionChangeCommitted += new System.EventHandler(this.cmbLogin_SelectionChangeCommitted);
			this.cmbLogin.EnterPress += new System.EventHandler(this.cmbLogin_EnterDown);
			// 
			// pnLogin
			// 
			this.pnLogin.AccessibleDescription = resources.GetString("pnLogin.AccessibleDescription");
			this.pnLogin.AccessibleName = resources.GetString("pnLogin.AccessibleName");
			this.pnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnLogin.Anchor")));
			this.pnLogin.AutoScroll = ((bool)(resources.GetObject("pnLogin.AutoScroll")));
			this.pnLogin.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnLogin.AutoScrollMargin")));
			this.pnLogin.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnLogin.AutoScrollMinSize")));
			this.pnLogin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(171)), ((System.Byte)(183)), ((System.Byte)(209)));
			this.pnLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnLogin.BackgroundImage")));
			this.pnLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnLogin.Dock")));
			this.pnLogin.Enabled = ((bool)(resources.GetObject("pnLogin.Enabled")));
			this.pnLogin.Font = ((System.Drawing.Font)(resources.GetObject("pnLogin.Font")));
			this.pnLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnLogin.ImeMode")));
			this.pnLogin.Location = ((System.Drawing.Point)(resources.GetObject("pnLogin.Location")));
			this.pnLogin.Name = "pnLogin";
			this.pnLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnLogin.RightToLeft")));
			this.pnLogin.Size = ((System.Drawing.Size)(resources.GetObject("pnLogin.Size")));
			this.pnLogin.TabIndex = ((int)(resources.GetObject("pnLogin.TabIndex")));
			this.pnLogin.Text = resources.GetString("pnLogin.Text");
			this.pnLogin.Visible = ((bool)(resources.GetObject("pnLogin.Visible")));
			// 
			// btnDeleteAccount
			// 
			this.btnDeleteAccount.AccessibleDescription = resources.GetString("btnDeleteAccount.AccessibleDescription");
			this.btnDeleteAccount.AccessibleName = resources.GetString("btnDeleteAccount.AccessibleName");
			this.btnDeleteAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeleteAccount.Anchor")));
			this.btnDeleteAccount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteAccount.BackgroundImage")));
			this.btnDeleteAccount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeleteAccount.Dock")));
			this.btnDeleteAccount.Enabled = ((bool)(resources.GetObject("btnDeleteAccount.Enabled")));
			this.btnDeleteAccount.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeleteAccount.FlatStyle")));
			this.btnDeleteAccount.Font = ((System.Drawing.Font)(resources.GetObject("btnDeleteAccount.Font")));
			this.btnDeleteAccount.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAccount.Image")));
			this.btnDeleteAccount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteAccount.ImageAlign")));
			this.btnDeleteAccount.ImageIndex = ((int)(resources.GetObject("btnDeleteAccount.ImageIndex")));
			this.btnDeleteAccount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeleteAccount.ImeMode")));
			this.btnDeleteAccount.Location = ((System.Drawing.Point)(resources.GetObject("btnDeleteAccount.Location")));
			this.btnDeleteAccount.Name = "btnDeleteAccount";
			this.btnDeleteAccount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeleteAccount.RightToLeft")));
			this.btnDeleteAccount.Size = ((System.Drawing.Size)(resources.GetObject("btnDeleteAccount.Size")));
			this.btnDeleteAccount.TabIndex = ((int)(resources.GetObject("btnDeleteAccount.TabIndex")));
			this.btnDeleteAccount.Text = resources.GetString("btnDeleteAccount.Text");
			this.btnDeleteAccount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteAccount.TextAlign")));
			this.btnDeleteAccount.Visible = ((bool)(resources.GetObject("btnDeleteAccount.Visible")));
			this.btnDeleteAccount.Click += new System.EventHandler(this.btnDeleteAccount_Click);
			// 
			// btnNetworkSettings
			// 
			this.btnNetworkSettings.AccessibleDescription = resources.GetString("btnNetworkSettings.AccessibleDescription");
			this.btnNetworkSettings.AccessibleName = resources.GetString("btnNetworkSettings.AccessibleName");
			this.btnNetworkSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNetworkSettings.Anchor")));
			this.btnNetworkSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNetworkSettings.BackgroundImage")));
			this.btnNetworkSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNetworkSettings.Dock")));
			this.btnNetworkSettings.Enabled = ((bool)(resources.GetObject("btnNetworkSettings.Enabled")));
			this.btnNetworkSettings.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNetworkSettings.FlatStyle")));
			this.btnNetworkSettings.Font = ((System.Drawing.Font)(resources.GetObject("btnNetworkSettings.Font")));
			this.btnNetworkSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnNetworkSettings.Image")));
			this.btnNetworkSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNetworkSettings.ImageAlign")));
			this.btnNetworkSettings.ImageIndex = ((int)(resources.GetObject("btnNetworkSettings.ImageIndex")));
			this.btnNetworkSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNetworkSettings.ImeMode")));
			this.btnNetworkSettings.Location = ((System.Drawing.Point)(resources.GetObject("btnNetworkSettings.Location")));
			this.btnNetworkSettings.Name = "btnNetworkSettings";
			this.btnNetworkSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNetworkSettings.RightToLeft")));
			this.btnNetworkSettings.Size = ((System.Drawing.Size)(resources.GetObject("btnNetworkSettings.Size")));
			this.btnNetworkSettings.TabIndex = ((int)(resources.GetObject("btnNetworkSettings.TabIndex")));
			this.btnNetworkSettings.Text = resources.GetString("btnNetworkSettings.Text");
			this.btnNetworkSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNetworkSettings.TextAlign")));
			this.btnNetworkSettings.Visible = ((bool)(resources.GetObject("btnNetworkSettings.Visible")));
			this.btnNetworkSettings.Click += new System.EventHandler(this.lbNetworkSettings_Click);
			// 
			// ucValidationSummary
			// 
			this.ucValidationSummary.ContainerControl = this;
			// 
			// Login
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnNetworkSettings);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnDeleteAccount);
			this.Controls.Add(this.btnNewAccount);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cmbLogin);
			this.Controls.Add(this.pbTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Login";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.pbTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Launches when [ok] button clicked (if it's not disabled at the moment).
		/// Validates login and password and authenticates the user.  
		/// On success saves the account list, checks the account status and closes the form.
		/// </summary>
		protected virtual void btnOK_Click(object sender, System.EventArgs e)
		{
			// When validation fails, the handler returns before any proxy, Global or Config state
			// is touched.
			if (!ucValidationSummary.IsValid())
				return;	

			// Saved proxy settings are applied before authentication so the check uses the current
			// network settings.
			InternetProxy newProxy = new InternetProxy();
			newProxy.Load();
			newProxy.Apply();

			// Global.Login and Global.Password are set before authentication so that the proxy
			// call, ReCreateProxy and the Account check all use the same credentials.
			Global.Login = GetLogin;
			Global.Password = GetPassword;
			// The authentication call runs on the UI thread, so controls stay disabled until a
			// result arrives to block a second click.
			EnableControls(false);

			SysLog.Trace("Start user's authentication.");

			string status;
			// The out status carries text from the server; it is appended to the message only in
			// the ServerException case.
			AuthenticationResult res = Global.Proxy.AuthenticationUser(Global.Login, Global.Password, lbInfo, out status);

			SysLog.Trace("Finish user's authentication: " + res.ToString());

			switch (res)
			{
				// Each failure case clears lbInfo and repaints before showing the modal box, then
				// re-enables the form and moves focus to Cancel.
				case AuthenticationResult.InvalidUser:	
					lbInfo.Text = String.Empty; 
					this.Update();
					NordaRix.SOSMessageBox.Show(this, SR.SS_LOGIN_PASSWORD_INCORRECT, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					EnableControls(true);
					btnCancel.Focus();
					break;        
				case AuthenticationResult.NoInternet:
					lbInfo.Text= String.Empty;
					this.Update();
					NordaRix.SOSMessageBox.Show(this, SR.GLOB_NO_INTERNET, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					EnableControls(true);
					btnCancel.Focus();
					break; 
				case AuthenticationResult.ServerException:
					lbInfo.Text= String.Empty;
					this.Update();
					NordaRix.SOSMessageBox.Show(this, SR.SS_LOGIN_SERVER_ERROR + status, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					EnableControls(true);
					btnCancel.Focus();
					break; 
				case AuthenticationResult.Success:											
					// If the proxy cannot be recreated, a fresh Proxy is put back so Global.Proxy
					// is never left null.
					Global.Proxy = Global.Proxy.ReCreateProxy(this, Global.Login, Global.Password, lbInfo);

					if (Global.Proxy == null)
					{
						EnableControls(true);
						Global.Proxy = new Proxy();
						lbInfo.Text = String.Empty;
						return;
					}					

					Config.AutoLogin = chkAutoLogin.Checked;
					Config.SavePassword = chkSavePassword.Checked;					
					Config.Logins.Clear();
					// Built from the raw form values; it is added to the list only if no existing
					// item has the same login.
					SmallAccount account = new SmallAccount(GetLogin, GetPassword);
					
					// if there is no login at the list we add it
					if (cmbLogin.Items.Count == 0)
						cmbLogin.Items.Add(account);
					else
					{
						//check the account in the list
						bool isExists = false;
						// The foreach casts every item to SmallAccount, so any other item type in
						// the combo would throw here.
						foreach (SmallAccount existingAccount in cmbLogin.Items)
						{
							// Accounts are matched by login alone, and a matching entry keeps the
							// password it already had.
							if (account.Login == existingAccount.Login)
							{
								isExists = true;
								break;
							}
						}

						//if account hasn't been found on the list, we add it
						if (!isExists)
							cmbLogin.Items.Add(account);
					}

					// Config.Logins is rebuilt only from the combo items, so a login that
					// LoadLogins skipped for an empty stored password is dropped from the config
					// here.
					Config.Logins.Clear();
					// Example: Config.Logins {a, b} with b skipped at load gives combo {a};
					// signing in as c makes the combo {a, c}, and Config.Logins becomes {a, c}.
					foreach (SmallAccount item in cmbLogin.Items)
						Config.Logins.Add(item.Login);

					// LastLogin takes Global.Login, which is the same text as GetLogin at this
					// point.
					Config.LastLogin = Global.Login;
					// The config is saved before the account status is checked, so an expired or
					// disabled account is still remembered as the last login.
					Config.Save();

					SysLog.Trace("Saving config-file...");

					// A separate Account object queries the status using the credentials that just
					// authenticated.
					Account acc = new Account(Global.Login, Global.Password);
					
					lbInfo.Text = SR.SOSCL_CHECK_ACCOUNT;
					// The raw status string is kept because the Disabled and default cases show it
					// to the user as the message.
					status = acc.GetAccountStatus();
					AccountStatus statusAcc = acc.ConvertAccountStatus(status);

					switch (statusAcc)
					{
						// Expired is reported through Account.ShowExpired rather than through the
						// status text.
						case AccountStatus.Expired:
							acc.ShowExpired();
							EnableControls(true);
							SysLog.Trace("Account expired");
							lbInfo.Text = String.Empty;
							cmbLogin.Focus();
							return;
						case AccountStatus.Disabled:
							NordaRix.SOSMessageBox.Show(this, status);
							EnableControls(true);
							SysLog.Trace("Account disabled");
							lbInfo.Text = String.Empty;
							cmbLogin.Focus();
							return;
						case AccountStatus.Active:
							// Only an active account closes the form with OK; every other status
							// re-enables the form and keeps it open.
							this.DialogResult = DialogResult.OK;
							return;
						default:
							NordaRix.SOSMessageBox.Show(this, status);
							EnableControls(true);
							SysLog.Trace("Account " + statusAcc.ToString());
							lbInfo.Text = String.Empty;
							cmbLogin.Focus();
							return;
					}

				default:
					// Any authentication result not handled above is treated as an error.
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// When Save Password is off, choosing an account leaves the password box unchanged.
		/// </summary>
		private void cmbLogin_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (chkSavePassword.Checked)
			{
				// Every combo item is a SmallAccount, and this event fires only when the user
				// picks an item, so SelectedItem is set.
				SmallAccount account = (SmallAccount)cmbLogin.SelectedItem;
				
				txtPassword.Text = account.Password.Trim();
			}
		}

		/// <summary>
		/// Enter in the login box only moves focus to the password box and does not submit.
		/// </summary>
		private void cmbLogin_EnterDown(object sender, EventArgs e)
		{
			txtPassword.Focus();
		}

		private void txtPassword_EnterDown(object sender, EventArgs e)
		{
			// Enter in the password box runs the full OK path, including validation.
			this.btnOK_Click(sender, e);
		}

		/// <summary>
		/// Enter here moves focus to OK and does not submit by itself.
		/// </summary>
		private void chkSavePassword_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				btnOK.Focus();
		}

		/// <summary>
		/// Validation errors are hidden first so they do not stay visible while the modal
		/// create-account form is open.
		/// </summary>
		private void btnNewAccount_Click(object sender, System.EventArgs e)
		{
			ucValidationSummary.HideErrors();

			CreateNewAccount newForm = new CreateNewAccount();
			newForm.ShowDialog();

			if (newForm.DialogResult == DialogResult.OK)
			{ 
				// An OK result without a new account returns silently and leaves the form
				// unchanged.
				if (newForm.GetNewAccount == null)
					return;

				SysLog.Trace("New account has been created succefully");               

				cmbLogin.Items.Add(new SmallAccount(newForm.GetNewAccount.Login, newForm.GetNewAccount.Password));
				cmbLogin.Text = newForm.GetNewAccount.Login;
				txtPassword.Text = newForm.GetNewAccount.Password.Trim();

				// A newly created account is signed in at once, and because OK matches by login it
				// is not added to the list a second time.
				this.btnOK_Click(sender, new EventArgs());
			}
		}
	
		/// <summary>
		/// Opening the settings dialog applies nothing here; the next OK click loads and applies
		/// the saved proxy settings.
		/// </summary>
		private void lbNetworkSettings_Click(object sender, EventArgs e)
		{
			ucValidationSummary.HideErrors();

			//Save the current login
			//Use this connection settings for the nearest connection
			Global.Login = cmbLogin.Text;

			fmNetworkSettings frmNetworkSettings = new fmNetworkSettings();
			frmNetworkSettings.ShowDialog();
		}
		
		/// <summary>
		/// Needs a valid login and password because both are sent to the proxy's delete call.
		/// </summary>
		private void btnDeleteAccount_Click(object sender, EventArgs e)
		{
			if (!ucValidationSummary.IsValid())
				return;
			
			//Question
			if (NordaRix.SOSMessageBox.Show(this, SR.SOSCL_DELETE_ACCOUNT_QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				return;

			// The current account is cleared if it is the one being deleted, which makes Cancel
			// close the whole application afterwards.
			if (Global._Account != null && Global._Account.Login == cmbLogin.Text)
				Global._Account = null;
			
			//Deleting
			EnableControls(false);

			// The login is shown in upper case only in the progress text; the server call uses
			// cmbLogin.Text as entered.
			lbInfo.Text= String.Format(SR.SS_LOGIN_DELETE_ACCOUNT, cmbLogin.Text.ToUpper());
			this.Update();

			// On failure the form is restored and nothing is removed from the combo, the task
			// scheduler or Config.
			if (!Global.Proxy.DeleteAccount(this, cmbLogin.Text, txtPassword.Text))
			{
				lbInfo.Text = string.Empty;
				EnableControls(true);
				this.Update();
				return;
			}
			
			// Scheduled tasks are removed only after the server deletion succeeds.
			SOSLibrary.TaskSheduler.TaskService.DeleteTasksForAccount(cmbLogin.Text);

			// Removes the selected item, so the combo entry removed is the selected one rather
			// than one matched by its text.
			cmbLogin.Items.Remove(cmbLogin.SelectedItem);

			if (cmbLogin.Items.Count > 0)
			{
				// The first remaining account becomes current; its password is filled only if Save
				// Password is still checked at this point.
				cmbLogin.SelectedItem = cmbLogin.Items[0];
				cmbLogin.Text = ((SmallAccount)cmbLogin.Items[0]).Login;			

				if (chkSavePassword.Checked)
					txtPassword.Text = ((SmallAccount)cmbLogin.Items[0]).Password.Trim();
				else
					txtPassword.Text = String.Empty;
			}
			else
			{
				cmbLogin.Text = String.Empty;
				txtPassword.Text = String.Empty;
			}

			lbInfo.Text= String.Empty;
			EnableControls(true);
			// After a delete, auto login and saved password are switched off and persisted, while
			// Config.Logins is left unchanged until the next successful sign-in.
			chkAutoLogin.Checked = false;
			chkSavePassword.Checked = false;

			Config.AutoLogin = false;
			Config.SavePassword = false;
			Config.Save();
			this.Update();
		}

		/// <summary>
		/// Cancel either closes the application or returns DialogResult.Cancel, depending on
		/// whether Global._Account is set.
		/// </summary>
		protected virtual void btnCancel_Click(object sender, System.EventArgs e)
		{
			ucValidationSummary.HideErrors();

			// With no current account there is nothing to return to, so Cancel closes the
			// application instead of just this form.
			if (Global._Account == null)
			{
				Global.Instance.CloseApplication();
				return;
			}
			
			this.DialogResult = DialogResult.Cancel;			
		}

		private void chkAutoLogin_CheckedChanged(object sender, EventArgs e)
		{
			// Auto login needs the saved password, so it forces Save Password on and locks it, and
			// unchecking it clears Save Password as well.
			chkSavePassword.Checked = chkAutoLogin.Checked;
			chkSavePassword.Enabled = !chkAutoLogin.Checked;
		}

		/// <summary>
		/// With Auto Login checked, Save Password is disabled, so Enter moves focus straight to OK
		/// instead.
		/// </summary>
		private void chkAutoLogin_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (chkAutoLogin.Checked)
					btnOK.Focus();
				else
					chkSavePassword.Focus();
			}
		}

		private void pbTitle_MouseDown(object sender, MouseEventArgs e)
		{
			// The form has no border, so dragging the title image moves the window.
			MoveWindow.HandlerMouseDown(base.Handle);			
		}

		/// <summary>
		/// Opens AppSettings.UrlMyAccountPage through ExplorerProcess; the form's state is not
		/// changed.
		/// </summary>
		private void lkbManageMyAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ExplorerProcess prs = new ExplorerProcess(AppSettings.UrlMyAccountPage);
			prs.Start();
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets login that user entered at the form.
		/// </summary>
		/// <value>
		/// 			   Login.
		/// </value>
		public string GetLogin
		{
			get
			{				
				// Returns the combo text as typed, without trimming; the OK path stores this in
				// Global.Login and in the new SmallAccount.
				return cmbLogin.Text;
			}
		}

		/// <summary>
		/// Gets password that user entered at the form.
		/// </summary>
		/// <value>
		/// 			   Password.
		/// </value>
		public string GetPassword
		{
			get
			{
				// Returns the password untrimmed, while the values loaded into this box from saved
				// accounts are trimmed first.
				return txtPassword.Text;
			}
		}
		#endregion		
	}
}
