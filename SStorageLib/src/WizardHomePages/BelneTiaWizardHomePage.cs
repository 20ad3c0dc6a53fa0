/*
 * A wizard home page that shows image buttons over a background picture and lets the user pick
 * online or local backup or restore, switch user, change password, open help or support links, or
 * exit. Hovering over a button replaces the description label with text for that action. Each
 * backup or restore button opens a modal wizard at this page's position, hides the page, copies
 * the wizard's final position back, and passes the wizard's FinishResult to WizardAction. If
 * ValsafenFile is set before the page loads, the local restore for that file starts at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace SStorageLib.WizardHomePages
{
	/// <summary>
	/// Summary description for BelneTiaWizardHomePage.
	/// </summary>
	public class BelneTiaWizardHomePage : BaseWizardHomePage
	{
		private System.ComponentModel.IContainer components;

		#region Private Fields.

		private NordaRix.PictureButton btnChangePassword;
		private NordaRix.PictureButton btnBackupOnline;
		private NordaRix.PictureButton btnRestoreLocally;
		private NordaRix.PictureButton btnBackupLocally;
		private NordaRix.PictureButton btnHelp;
		private NordaRix.PictureButton btnSwitchUser;
		private NordaRix.PictureButton btnClose;
		private System.Windows.Forms.Label lblWhatYouLike;
		private System.Windows.Forms.Label lblWelcome;
		private System.Windows.Forms.LinkLabel lnkUpgradeSubscription;
		private System.Windows.Forms.CheckBox chkAutoLogon;
		private System.Windows.Forms.PictureBox pcbBackGround;
		private System.Windows.Forms.LinkLabel lnkOnlineSupport;
		private NordaRix.PictureButton btnRestoreOnline;

		#endregion

		/// <summary>
		/// Path handed to the local restore wizard; null means the general restore screen is shown.
		/// </summary>
		string _valsafenFile = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public BelneTiaWizardHomePage()
		{
			// Must run before the image assignments below, because it sets every button's
			// ActiveImage and NormalImage to null and would otherwise wipe them.
			InitializeComponent();

			btnBackupOnline.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.BackupOnline_Active;
			btnBackupOnline.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.BackupOnline_Normal;
			btnRestoreOnline.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.RestoreOnline_Active;
			btnRestoreOnline.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.RestoreOnline_Normal;
			btnBackupLocally.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.BackupLocally_Active;
			btnBackupLocally.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.BackupLocally_Normal;
			btnRestoreLocally.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.RestoreLocally_Active;
			btnRestoreLocally.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.RestoreLocally_Normal;
			btnSwitchUser.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.SwitchUser_Active;
			btnSwitchUser.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.SwitchUser_Normal;
			btnChangePassword.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.ChangePassword_Active;
			btnChangePassword.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.ChangePassword_Normal;
			btnClose.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.Close_Active;
			btnClose.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.Close_Normal;
			btnHelp.ActiveImage = LanriVo.ImageResource.Belnetia.HomePage.Help_Active;
			btnHelp.NormalImage = LanriVo.ImageResource.Belnetia.HomePage.Help_Normal;

			// Replaces the background image loaded from the form's resources in
			// InitializeComponent.
			this.pcbBackGround.Image = LanriVo.ImageResource.Belnetia.HomePage.BelnetiaBackground;

			// Setting Checked in code does not raise Click, so loading the saved value does not
			// write the config back.
			this.chkAutoLogon.Checked = VALSAFENLibrary.Config.AutoLogin;

			// Overrides the resource text set in InitializeComponent with strings formatted with
			// the application caption and name.
			this.lblWelcome.Text = string.Format(SR.SSONLINEWIZARD_WELCOME, LanriVo.AppSettings.ApplicationCaption);
			this.lblWhatYouLike.Text = string.Format(SR.SSONLINEWIZARD_BELNETIA_INTRODUCTION, LanriVo.AppSettings.ApplicationName);

			this.lnkUpgradeSubscription.Text = SR.GetMoreStorageSpace;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BelneTiaWizardHomePage));
			this.pcbBackGround = new System.Windows.Forms.PictureBox();
			this.lnkUpgradeSubscription = new System.Windows.Forms.LinkLabel();
			this.lnkOnlineSupport = new System.Windows.Forms.LinkLabel();
			this.btnChangePassword = new NordaRix.PictureButton();
			this.lblWelcome = new System.Windows.Forms.Label();
			this.lblWhatYouLike = new System.Windows.Forms.Label();
			this.chkAutoLogon = new System.Windows.Forms.CheckBox();
			this.btnHelp = new NordaRix.PictureButton();
			this.btnSwitchUser = new NordaRix.PictureButton();
			this.btnRestoreLocally = new NordaRix.PictureButton();
			this.btnBackupLocally = new NordaRix.PictureButton();
			this.btnRestoreOnline = new NordaRix.PictureButton();
			this.btnBackupOnline = new NordaRix.PictureButton();
			this.btnClose = new NordaRix.PictureButton();
			this.pcbBackGround.SuspendLayout();
			this.SuspendLayout();
			// 
			// pcbBackGround
			// 
			this.pcbBackGround.AccessibleDescription = resources.GetString("pcbBackGround.AccessibleDescription");
			this.pcbBackGround.AccessibleName = resources.GetString("pcbBackGround.AccessibleName");
			this.pcbBackGround.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbBackGround.Anchor")));
			this.pcbBackGround.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbBackGround.BackgroundImage")));
			this.pcbBackGround.Controls.Add(this.lnkUpgradeSubscription);
			this.pcbBackGround.Controls.Add(this.lnkOnlineSupport);
			this.pcbBackGround.Controls.Add(this.btnChangePassword);
			this.pcbBackGround.Controls.Add(this.lblWelcome);
			this.pcbBackGround.Controls.Add(this.lblWhatYouLike);
			this.pcbBackGround.Controls.Add(this.chkAutoLogon);
			this.pcbBackGround.Controls.Add(this.btnHelp);
			this.pcbBackGround.Controls.Add(this.btnSwitchUser);
			this.pcbBackGround.Controls.Add(this.btnRestoreLocally);
			this.pcbBackGround.Controls.Add(this.btnBackupLocally);
			this.pcbBackGround.Controls.Add(this.btnRestoreOnline);
			this.pcbBackGround.Controls.Add(this.btnBackupOnline);
			this.pcbBackGround.Controls.Add(this.btnClose);
			this.pcbBackGround.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbBackGround.Dock")));
			this.pcbBackGround.Enabled = ((bool)(resources.GetObject("pcbBackGround.Enabled")));
			this.pcbBackGround.Font = ((System.Drawing.Font)(resources.GetObject("pcbBackGround.Font")));
			this.pcbBackGround.Image = ((System.Drawing.Image)(resources.GetObject("pcbBackGround.Image")));
			this.pcbBackGround.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbBackGround.ImeMode")));
			this.pcbBackGround.Location = ((System.Drawing.Point)(resources.GetObject("pcbBackGround.Location")));
			this.pcbBackGround.Name = "pcbBackGround";
			this.pcbBackGround.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbBackGround.RightToLeft")));
			this.pcbBackGround.Size = ((System.Drawing.Size)(resources.GetObject("pcbBackGround.Size")));
			this.pcbBackGround.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbBackGround.SizeMode")));
			this.pcbBackGround.TabIndex = ((int)(resources.GetObject("pcbBackGround.TabIndex")));
			this.pcbBackGround.TabStop = false;
			this.pcbBackGround.Text = resources.GetString("pcbBackGround.Text");
			this.pcbBackGround.Visible = ((bool)(resources.GetObject("pcbBackGround.Visible")));
			this.pcbBackGround.MouseEnter += new System.EventHandler(this.buttons_MouseLeave);
			this.pcbBackGround.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pcbBackGround_MouseDown);
			// 
			// lnkUpgradeSubscription
			// 
			this.lnkUpgradeSubscription.AccessibleDescription = resources.GetString("lnkUpgradeSubscription.AccessibleDescription");
			this.lnkUpgradeSubscription.AccessibleName = resources.GetString("lnkUpgradeSubscription.AccessibleName");
			this.lnkUpgradeSubscription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkUpgradeSubscription.Anchor")));
			this.lnkUpgradeSubscription.AutoSize = ((bool)(resources.GetObject("lnkUpgradeSubscription.AutoSize")));
			this.lnkUpgradeSubscription.BackColor = System.Drawing.Color.Transparent;
			this.lnkUpgradeSubscription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkUpgradeSubscription.Dock")));
			this.lnkUpgradeSubscription.Enabled = ((bool)(resources.GetObject("lnkUpgradeSubscription.Enabled")));
			this.lnkUpgradeSubscription.Font = ((System.Drawing.Font)(resources.GetObject("lnkUpgradeSubscription.Font")));
			this.lnkUpgradeSubscription.Image = ((System.Drawing.Image)(resources.GetObject("lnkUpgradeSubscription.Image")));
			this.lnkUpgradeSubscription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkUpgradeSubscription.ImageAlign")));
			this.lnkUpgradeSubscription.ImageIndex = ((int)(resources.GetObject("lnkUpgradeSubscription.ImageIndex")));
			this.lnkUpgradeSubscription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkUpgradeSubscription.ImeMode")));
			this.lnkUpgradeSubscription.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkUpgradeSubscription.LinkArea")));
			this.lnkUpgradeSubscription.Location = ((System.Drawing.Point)(resources.GetObject("lnkUpgradeSubscription.Location")));
			this.lnkUpgradeSubscription.Name = "lnkUpgradeSubscription";
			this.lnkUpgradeSubscription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkUpgradeSubscription.RightToLeft")));
			this.lnkUpgradeSubscription.Size = ((System.Drawing.Size)(resources.GetObject("lnkUpgradeSubscription.Size")));
			this.lnkUpgradeSubscription.TabIndex = ((int)(resources.GetObject("lnkUpgradeSubscription.TabIndex")));
			this.lnkUpgradeSubscription.TabStop = true;
			this.lnkUpgradeSubscription.Text = resources.GetString("lnkUpgradeSubscription.Text");
			this.lnkUpgradeSubscription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkUpgradeSubscription.TextAlign")));
			this.lnkUpgradeSubscription.Visible = ((bool)(resources.GetObject("lnkUpgradeSubscription.Visible")));
			this.lnkUpgradeSubscription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpgradeSubscription_LinkClicked);
			// 
			// lnkOnlineSupport
			// 
			this.lnkOnlineSupport.AccessibleDescription = resources.GetString("lnkOnlineSupport.AccessibleDescription");
			this.lnkOnlineSupport.AccessibleName = resources.GetString("lnkOnlineSupport.AccessibleName");
			this.lnkOnlineSupport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkOnlineSupport.Anchor")));
			this.lnkOnlineSupport.AutoSize = ((bool)(resources.GetObject("lnkOnlineSupport.AutoSize")));
			this.lnkOnlineSupport.BackColor = System.Drawing.Color.Transparent;
			this.lnkOnlineSupport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkOnlineSupport.Dock")));
			this.lnkOnlineSupport.Enabled = ((bool)(resources.GetObject("lnkOnlineSupport.Enabled")));
			this.lnkOnlineSupport.Font = ((System.Drawing.Font)(resources.GetObject("lnkOnlineSupport.Font")));
			this.lnkOnlineSupport.Image = ((System.Drawing.Image)(resources.GetObject("lnkOnlineSupport.Image")));
			this.lnkOnlineSupport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkOnlineSupport.ImageAlign")));
			this.lnkOnlineSupport.ImageIndex = ((int)(resources.GetObject("lnkOnlineSupport.ImageIndex")));
			this.lnkOnlineSupport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkOnlineSupport.ImeMode")));
			this.lnkOnlineSupport.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkOnlineSupport.LinkArea")));
			this.lnkOnlineSupport.Location = ((System.Drawing.Point)(resources.GetObject("lnkOnlineSupport.Location")));
			this.lnkOnlineSupport.Name = "lnkOnlineSupport";
			this.lnkOnlineSupport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkOnlineSupport.RightToLeft")));
			this.lnkOnlineSupport.Size = ((System.Drawing.Size)(resources.GetObject("lnkOnlineSupport.Size")));
			this.lnkOnlineSupport.TabIndex = ((int)(resources.GetObject("lnkOnlineSupport.TabIndex")));
			this.lnkOnlineSupport.TabStop = true;
			this.lnkOnlineSupport.Text = resources.GetString("lnkOnlineSupport.Text");
			this.lnkOnlineSupport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkOnlineSupport.TextAlign")));
			this.lnkOnlineSupport.Visible = ((bool)(resources.GetObject("lnkOnlineSupport.Visible")));
			this.lnkOnlineSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOnlineSupport_LinkClicked);
			// 
			// btnChangePassword
			// 
			this.btnChangePassword.AccessibleDescription = resources.GetString("btnChangePassword.AccessibleDescription");
			this.btnChangePassword.AccessibleName = resources.GetString("btnChangePassword.AccessibleName");
			this.btnChangePassword.ActiveImage = null;
			this.btnChangePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnChangePassword.Anchor")));
			this.btnChangePassword.DisabledImage = null;
			this.btnChangePassword.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnChangePassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnChangePassword.Dock")));
			this.btnChangePassword.Enabled = ((bool)(resources.GetObject("btnChangePassword.Enabled")));
			this.btnChangePassword.FocusColor = System.Drawing.Color.Black;
			this.btnChangePassword.Font = ((System.Drawing.Font)(resources.GetObject("btnChangePassword.Font")));
			this.btnChangePassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnChangePassword.ImeMode")));
			this.btnChangePassword.Location = ((System.Drawing.Point)(resources.GetObject("btnChangePassword.Location")));
			this.btnChangePassword.Name = "btnChangePassword";
			this.btnChangePassword.NormalImage = null;
			this.btnChangePassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnChangePassword.RightToLeft")));
			this.btnChangePassword.Size = ((System.Drawing.Size)(resources.GetObject("btnChangePassword.Size")));
			this.btnChangePassword.TabIndex = ((int)(resources.GetObject("btnChangePassword.TabIndex")));
			this.btnChangePassword.Text = resources.GetString("btnChangePassword.Text");
			this.btnChangePassword.Visible = ((bool)(resources.GetObject("btnChangePassword.Visible")));
			this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
			// 
			// lblWelcome
			// 
			this.lblWelcome.AccessibleDescription = resources.GetString("lblWelcome.AccessibleDescription");
			this.lblWelcome.AccessibleName = resources.GetString("lblWelcome.AccessibleName");
			this.lblWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWelcome.Anchor")));
			this.lblWelcome.AutoSize = ((bool)(resources.GetObject("lblWelcome.AutoSize")));
			this.lblWelcome.BackColor = System.Drawing.Color.White;
			this.lblWelcome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWelcome.Dock")));
			this.lblWelcome.Enabled = ((bool)(resources.GetObject("lblWelcome.Enabled")));
			this.lblWelcome.Font = ((System.Drawing.Font)(resources.GetObject("lblWelcome.Font")));
			this.lblWelcome.Image = ((System.Drawing.Image)(resources.GetObject("lblWelcome.Image")));
			this.lblWelcome.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWelcome.ImageAlign")));
			this.lblWelcome.ImageIndex = ((int)(resources.GetObject("lblWelcome.ImageIndex")));
			this.lblWelcome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWelcome.ImeMode")));
			this.lblWelcome.Location = ((System.Drawing.Point)(resources.GetObject("lblWelcome.Location")));
			this.lblWelcome.Name = "lblWelcome";
			this.lblWelcome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWelcome.RightToLeft")));
			this.lblWelcome.Size = ((System.Drawing.Size)(resources.GetObject("lblWelcome.Size")));
			this.lblWelcome.TabIndex = ((int)(resources.GetObject("lblWelcome.TabIndex")));
			this.lblWelcome.Text = resources.GetString("lblWelcome.Text");
			this.lblWelcome.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWelcome.TextAlign")));
			this.lblWelcome.Visible = ((bool)(resources.GetObject("lblWelcome.Visible")));
			// 
			// lblWhatYouLike
			// 
			this.lblWhatYouLike.AccessibleDescription = resources.GetString("lblWhatYouLike.AccessibleDescription");
			this.lblWhatYouLike.AccessibleName = resources.GetString("lblWhatYouLike.AccessibleName");
			this.lblWhatYouLike.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWhatYouLike.Anchor")));
			this.lblWhatYouLike.AutoSize = ((bool)(resources.GetObject("lblWhatYouLike.AutoSize")));
			this.lblWhatYouLike.BackColor = System.Drawing.Color.White;
			this.lblWhatYouLike.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWhatYouLike.Dock")));
			this.lblWhatYouLike.Enabled = ((bool)(resources.GetObject("lblWhatYouLike.Enabled")));
			this.lblWhatYouLike.Font = ((System.Drawing.Font)(resources.GetObject("lblWhatYouLike.Font")));
			this.lblWhatYouLike.Image = ((System.Drawing.Image)(resources.GetObject("lblWhatYouLike.Image")));
			this.lblWhatYouLike.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWhatYouLike.ImageAlign")));
			this.lblWhatYouLike.ImageIndex = ((int)(resources.GetObject("lblWhatYouLike.ImageIndex")));
			this.lblWhatYouLike.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWhatYouLike.ImeMode")));
			this.lblWhatYouLike.Location = ((System.Drawing.Point)(resources.GetObject("lblWhatYouLike.Location")));
			this.lblWhatYouLike.Name = "lblWhatYouLike";
			this.lblWhatYouLike.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWhatYouLike.RightToLeft")));
			this.lblWhatYouLike.Size = ((System.Drawing.Size)(resources.GetObject("lblWhatYouLike.Size")));
			this.lblWhatYouLike.TabIndex = ((int)(resources.GetObject("lblWhatYouLike.TabIndex")));
			this.lblWhatYouLike.Text = resources.GetString("lblWhatYouLike.Text");
			this.lblWhatYouLike.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWhatYouLike.TextAlign")));
			this.lblWhatYouLike.Visible = ((bool)(resources.GetObject("lblWhatYouLike.Visible")));
			// 
			// chkAutoLogon
			// 
			this.chkAutoLogon.AccessibleDescription = resources.GetString("chkAutoLogon.AccessibleDescription");
			this.chkAutoLogon.AccessibleName = resources.GetString("chkAutoLogon.AccessibleName");
			this.chkAutoLogon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAutoLogon.Anchor")));
			this.chkAutoLogon.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAutoLogon.Appearance")));
			this.chkAutoLogon.BackColor = System.Drawing.Color.Transparent;
			this.chkAutoLogon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAutoLogon.BackgroundImage")));
			this.chkAutoLogon.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoLogon.CheckAlign")));
			this.chkAutoLogon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAutoLogon.Dock")));
			this.chkAutoLogon.Enabled = ((bool)(resources.GetObject("chkAutoLogon.Enabled")));
			this.chkAutoLogon.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAutoLogon.FlatStyle")));
			this.chkAutoLogon.Font = ((System.Drawing.Font)(resources.GetObject("chkAutoLogon.Font")));
			this.chkAutoLogon.Image = ((System.Drawing.Image)(resources.GetObject("chkAutoLogon.Image")));
			this.chkAutoLogon.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoLogon.ImageAlign")));
			this.chkAutoLogon.ImageIndex = ((int)(resources.GetObject("chkAutoLogon.ImageIndex")));
			this.chkAutoLogon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAutoLogon.ImeMode")));
			this.chkAutoLogon.Location = ((System.Drawing.Point)(resources.GetObject("chkAutoLogon.Location")));
			this.chkAutoLogon.Name = "chkAutoLogon";
			this.chkAutoLogon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAutoLogon.RightToLeft")));
			this.chkAutoLogon.Size = ((System.Drawing.Size)(resources.GetObject("chkAutoLogon.Size")));
			this.chkAutoLogon.TabIndex = ((int)(resources.GetObject("chkAutoLogon.TabIndex")));
			this.chkAutoLogon.Text = resources.GetString("chkAutoLogon.Text");
			this.chkAutoLogon.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoLogon.TextAlign")));
			this.chkAutoLogon.Visible = ((bool)(resources.GetObject("chkAutoLogon.Visible")));
			this.chkAutoLogon.Click += new System.EventHandler(this.chkAutoLogon_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.AccessibleDescription = resources.GetString("btnHelp.AccessibleDescription");
			this.btnHelp.AccessibleName = resources.GetString("btnHelp.AccessibleName");
			this.btnHelp.ActiveImage = null;
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHelp.Anchor")));
			this.btnHelp.DisabledImage = null;
			this.btnHelp.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnHelp.Dock")));
			this.btnHelp.Enabled = ((bool)(resources.GetObject("btnHelp.Enabled")));
			this.btnHelp.FocusColor = System.Drawing.Color.Black;
			this.btnHelp.Font = ((System.Drawing.Font)(resources.GetObject("btnHelp.Font")));
			this.btnHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnHelp.ImeMode")));
			this.btnHelp.Location = ((System.Drawing.Point)(resources.GetObject("btnHelp.Location")));
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.NormalImage = null;
			this.btnHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnHelp.RightToLeft")));
			this.btnHelp.Size = ((System.Drawing.Size)(resources.GetObject("btnHelp.Size")));
			this.btnHelp.TabIndex = ((int)(resources.GetObject("btnHelp.TabIndex")));
			this.btnHelp.Text = resources.GetString("btnHelp.Text");
			this.btnHelp.Visible = ((bool)(resources.GetObject("btnHelp.Visible")));
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnSwitchUser
			// 
			this.btnSwitchUser.AccessibleDescription = resources.GetString("btnSwitchUser.AccessibleDescription");
			this.btnSwitchUser.AccessibleName = resources.GetString("btnSwitchUser.AccessibleName");
			this.btnSwitchUser.ActiveImage = null;
			this.btnSwitchUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSwitchUser.Anchor")));
			this.btnSwitchUser.DisabledImage = null;
			this.btnSwitchUser.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnSwitchUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSwitchUser.Dock")));
			this.btnSwitchUser.Enabled = ((bool)(resources.GetObject("btnSwitchUser.Enabled")));
			this.btnSwitchUser.FocusColor = System.Drawing.Color.Black;
			this.btnSwitchUser.Font = ((System.Drawing.Font)(resources.GetObject("btnSwitchUser.Font")));
			this.btnSwitchUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSwitchUser.ImeMode")));
			this.btnSwitchUser.Location = ((System.Drawing.Point)(resources.GetObject("btnSwitchUser.Location")));
			this.btnSwitchUser.Name = "btnSwitchUser";
			this.btnSwitchUser.NormalImage = null;
			this.btnSwitchUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSwitchUser.RightToLeft")));
			this.btnSwitchUser.Size = ((System.Drawing.Size)(resources.GetObject("btnSwitchUser.Size")));
			this.btnSwitchUser.TabIndex = ((int)(resources.GetObject("btnSwitchUser.TabIndex")));
			this.btnSwitchUser.Text = resources.GetString("btnSwitchUser.Text");
			this.btnSwitchUser.Visible = ((bool)(resources.GetObject("btnSwitchUser.Visible")));
			this.btnSwitchUser.Click += new System.EventHandler(this.btnSwitchUser_Click);
			// 
			// btnRestoreLocally
			// 
			this.btnRestoreLocally.AccessibleDescription = resources.GetString("btnRestoreLocally.AccessibleDescription");
			this.btnRestoreLocally.AccessibleName = resources.GetString("btnRestoreLocally.AccessibleName");
			this.btnRestoreLocally.ActiveImage = null;
			this.btnRestoreLocally.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRestoreLocally.Anchor")));
			this.btnRestoreLocally.DisabledImage = null;
			this.btnRestoreLocally.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnRestoreLocally.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRestoreLocally.Dock")));
			this.btnRestoreLocally.Enabled = ((bool)(resources.GetObject("btnRestoreLocally.Enabled")));
			this.btnRestoreLocally.FocusColor = System.Drawing.Color.Black;
			this.btnRestoreLocally.Font = ((System.Drawing.Font)(resources.GetObject("btnRestoreLocally.Font")));
			this.btnRestoreLocally.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRestoreLocally.ImeMode")));
			this.btnRestoreLocally.Location = ((System.Drawing.Point)(resources.GetObject("btnRestoreLocally.Location")));
			this.btnRestoreLocally.Name = "btnRestoreLocally";
			this.btnRestoreLocally.NormalImage = null;
			this.btnRestoreLocally.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRestoreLocally.RightToLeft")));
			this.btnRestoreLocally.Size = ((System.Drawing.Size)(resources.GetObject("btnRestoreLocally.Size")));
			this.btnRestoreLocally.TabIndex = ((int)(resources.GetObject("btnRestoreLocally.TabIndex")));
			this.btnRestoreLocally.Text = resources.GetString("btnRestoreLocally.Text");
			this.btnRestoreLocally.Visible = ((bool)(resources.GetObject("btnRestoreLocally.Visible")));
			this.btnRestoreLocally.Click += new System.EventHandler(this.btnRestoreLocally_Click);
			this.btnRestoreLocally.MouseEnter += new System.EventHandler(this.btnRestoreLocally_MouseEnter);
			// 
			// btnBackupLocally
			// 
			this.btnBackupLocally.AccessibleDescription = resources.GetString("btnBackupLocally.AccessibleDescription");
			this.btnBackupLocally.AccessibleName = resources.GetString("btnBackupLocally.AccessibleName");
			this.btnBackupLocally.ActiveImage = null;
			this.btnBackupLocally.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBackupLocally.Anchor")));
			this.btnBackupLocally.DisabledImage = null;
			this.btnBackupLocally.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnBackupLocally.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBackupLocally.Dock")));
			this.btnBackupLocally.Enabled = ((bool)(resources.GetObject("btnBackupLocally.Enabled")));
			this.btnBackupLocally.FocusColor = System.Drawing.Color.Black;
			this.btnBackupLocally.Font = ((System.Drawing.Font)(resources.GetObject("btnBackupLocally.Font")));
			this.btnBackupLocally.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBackupLocally.ImeMode")));
			this.btnBackupLocally.Location = ((System.Drawing.Point)(resources.GetObject("btnBackupLocally.Location")));
			this.btnBackupLocally.Name = "btnBackupLocally";
			this.btnBackupLocally.NormalImage = null;
			this.btnBackupLocally.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBackupLocally.RightToLeft")));
			this.btnBackupLocally.Size = ((System.Drawing.Size)(resources.GetObject("btnBackupLocally.Size")));
			this.btnBackupLocally.TabIndex = ((int)(resources.GetObject("btnBackupLocally.TabIndex")));
			this.btnBackupLocally.Text = resources.GetString("btnBackupLocally.Text");
			this.btnBackupLocally.Visible = ((bool)(resources.GetObject("btnBackupLocally.Visible")));
			this.btnBackupLocally.Click += new System.EventHandler(this.btnBackupLocally_Click);
			this.btnBackupLocally.MouseEnter += new System.EventHandler(this.btnBackupLocally_MouseEnter);
			// 
			// btnRestoreOnline
			// 
			this.btnRestoreOnline.AccessibleDescription = resources.GetString("btnRestoreOnline.AccessibleDescription");
			this.btnRestoreOnline.AccessibleName = resources.GetString("btnRestoreOnline.AccessibleName");
			this.btnRestoreOnline.ActiveImage = null;
			this.btnRestoreOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRestoreOnline.Anchor")));
			this.btnRestoreOnline.DisabledImage = null;
			this.btnRestoreOnline.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnRestoreOnline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRestoreOnline.Dock")));
			this.btnRestoreOnline.Enabled = ((bool)(resources.GetObject("btnRestoreOnline.Enabled")));
			this.btnRestoreOnline.FocusColor = System.Drawing.Color.Black;
			this.btnRestoreOnline.Font = ((System.Drawing.Font)(resources.GetObject("btnRestoreOnline.Font")));
			this.btnRestoreOnline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRestoreOnline.ImeMode")));
			this.btnRestoreOnline.Location = ((System.Drawing.Point)(resources.GetObject("btnRestoreOnline.Location")));
			this.btnRestoreOnline.Name = "btnRestoreOnline";
			this.btnRestoreOnline.NormalImage = null;
			this.btnRestoreOnline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRestoreOnline.RightToLeft")));
			this.btnRestoreOnline.Size = ((System.Drawing.Size)(resources.GetObject("btnRestoreOnline.Size")));
			this.btnRestoreOnline.TabIndex = ((int)(resources.GetObject("btnRestoreOnline.TabIndex")));
			this.btnRestoreOnline.Text = resources.GetString("btnRestoreOnline.Text");
			this.btnRestoreOnline.Visible = ((bool)(resources.GetObject("btnRestoreOnline.Visible")));
			this.btnRestoreOnline.Click += new System.EventHandler(this.btnRestoreOnline_Click);
			this.btnRestoreOnline.MouseEnter += new System.EventHandler(this.btnRestoreOnline_MouseEnter);
			this.btnRestoreOnline.MouseLeave += new System.EventHandler(this.buttons_MouseLeave);
			// 
			// btnBackupOnline
			// 
			this.btnBackupOnline.AccessibleDescription = resources.GetString("btnBackupOnline.AccessibleDescription");
			this.btnBackupOnline.AccessibleName = resources.GetString("btnBackupOnline.AccessibleName");
			this.btnBackupOnline.ActiveImage = null;
			this.btnBackupOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBackupOnline.Anchor")));
			this.btnBackupOnline.DisabledImage = null;
			this.btnBackupOnline.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnBackupOnline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBackupOnline.Dock")));
			this.btnBackupOnline.Enabled = ((bool)(resources.GetObject("btnBackupOnline.Enabled")));
			this.btnBackupOnline.FocusColor = System.Drawing.Color.Black;
			this.btnBackupOnline.Font = ((System.Drawing.Font)(resources.GetObject("btnBackupOnline.Font")));
			this.btnBackupOnline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBackupOnline.ImeMode")));
			this.btnBackupOnline.Location = ((System.Drawing.Point)(resources.GetObject("btnBackupOnline.Location")));
			this.btnBackupOnline.Name = "btnBackupOnline";
			this.btnBackupOnline.NormalImage = null;
			this.btnBackupOnline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBackupOnline.RightToLeft")));
			this.btnBackupOnline.Size = ((System.Drawing.Size)(resources.GetObject("btnBackupOnline.Size")));
			this.btnBackupOnline.TabIndex = ((int)(resources.GetObject("btnBackupOnline.TabIndex")));
			this.btnBackupOnline.Text = resources.GetString("btnBackupOnline.Text");
			this.btnBackupOnline.Visible = ((bool)(resources.GetObject("btnBackupOnline.Visible")));
			this.btnBackupOnline.Click += new System.EventHandler(this.btnBackupOnline_Click);
			this.btnBackupOnline.MouseEnter += new System.EventHandler(this.btnBackupOnline_MouseEnter);
			this.btnBackupOnline.MouseLeave += new System.EventHandler(this.buttons_MouseLeave);
			// 
			// btnClose
			// 
			this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
			this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
			this.btnClose.ActiveImage = null;
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
			this.btnClose.DisabledImage = null;
			this.btnClose.DisableForeColor = System.Drawing.Color.DarkGray;
			this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
			this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
			this.btnClose.FocusColor = System.Drawing.Color.Black;
			this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
			this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
			this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
			this.btnClose.Name = "btnClose";
			this.btnClose.NormalImage = null;
			this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
			this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
			this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
			this.btnClose.TabStop = false;
			this.btnClose.Text = resources.GetString("btnClose.Text");
			this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
			// 
			// BelneTiaWizardHomePage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pcbBackGround);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "BelneTiaWizardHomePage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.BelneTiaWizardHomePage_Load);
			this.pcbBackGround.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region CommandHandlers.

		private void pcbBackGround_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			LanriVo.MoveWindow.HandlerMouseDown(this.Handle);
		}

		private void btnClose_MouseEnter(object sender, System.EventArgs e)
		{
			this.lblWhatYouLike.Text = SR.Wizard.WouldYouLikeToExit;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Only a Yes answer ends the wizard with Closed; No leaves the page open.
			if(NordaRix.VALSAFENMessageBox.Show(this, SR.Wizard.WouldYouLikeToExit, MessageBoxButtons.YesNo ,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				WizardAction(CyveTix.FinishResult.Closed);
			}
		}

		private void btnBackupOnline_MouseEnter(object sender, System.EventArgs e)
		{
			// The hover text offers setup when the account has no protected files yet, and
			// management once it has some.
			if (!Global._Account.HasProtectedFiles)
			{
				this.lblWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_SETUP;
			}
			else
			{
				this.lblWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_MANAGE;
			}
		}

		/// <summary>
		/// Restores the default introduction text. It is wired to the background's MouseEnter and
		/// to MouseLeave of the two online buttons only, so text set by the local or close buttons
		/// stays until the pointer reaches the background.
		/// </summary>
		private void buttons_MouseLeave(object sender, System.EventArgs e)
		{
			this.lblWhatYouLike.Text = string.Format(SR.SSONLINEWIZARD_BELNETIA_INTRODUCTION,LanriVo.AppSettings.ApplicationName);
		}

		private void btnRestoreOnline_MouseEnter(object sender, System.EventArgs e)
		{
			this.lblWhatYouLike.Text = SR.SSONLINEWIZARD_RECOVER_DESCRIPTION;
		}

		private void btnBackupLocally_MouseEnter(object sender, System.EventArgs e)
		{
			this.lblWhatYouLike.Text = SR.SSONLINEWIZARD_LOCALBACKUP_SETUP;
		}

		private void btnRestoreLocally_MouseEnter(object sender, System.EventArgs e)
		{
			this.lblWhatYouLike.Text = SR.SSONLINEWIZARD_LOCALRECOVER_DESCRIPTION;
		}

		private void btnSwitchUser_Click(object sender, System.EventArgs e)
		{
			// Switch user.
			WizardAction(CyveTix.FinishResult.SwitchUser);
		}

		private void chkAutoLogon_Click(object sender, System.EventArgs e)
		{
			// Click fires after the box has toggled, so Checked is already the new state; it is
			// saved at once.
			VALSAFENLibrary.Config.AutoLogin = this.chkAutoLogon.Checked;
			VALSAFENLibrary.Config.Save();
		}

		private void btnBackupOnline_Click(object sender, System.EventArgs e)
		{
			CyveTix.WizardForm wizardForm = CyveTix.OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
			wizardForm.Location = this.Location;
			// The container is given the account and refreshed before ShowDialog, so the tree and
			// buttons are filled when the wizard opens.
			CyveTix.Backup.OnlineBackupContainer container = (CyveTix.Backup.OnlineBackupContainer)wizardForm.WizardContainer;
			container.Account = Global._Account;
			container.RefreshButtonsState();
			// refresh the account | update the files.
			container.FillTreeView();

			// The page stays hidden while the modal wizard runs; its location is then taken from
			// the wizard so it reappears where the user left it.
			this.Visible = false;
			wizardForm.ShowDialog();
			this.Location = wizardForm.Location;

			WizardAction(wizardForm.FinishResult);
		}

		private void btnRestoreOnline_Click(object sender, System.EventArgs e)
		{
			CyveTix.WizardForm wizardForm = CyveTix.OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(Global._Account);
			wizardForm.Location = this.Location;

			this.Visible = false;
			wizardForm.ShowDialog();
			this.Location = wizardForm.Location;

			WizardAction(wizardForm.FinishResult);
		}

		private void btnBackupLocally_Click(object sender, System.EventArgs e)
		{
			LocalBackup.LocalBackupStepForm wizardForm = new LocalBackup.LocalBackupStepForm();
			wizardForm.Location = this.Location;

			wizardForm.LoadBackupUI();

			this.Hide();
			wizardForm.ShowDialog();
			this.Location = wizardForm.Location;

			WizardAction(wizardForm.FinishResult);
		}
		/// <summary>
		/// Set this before the form loads to make the Load handler start a restore of that file.
		/// </summary>
		public string ValsafenFile
		{
			get { return _valsafenFile; }
			set { _valsafenFile = value; }
		}

		private void btnRestoreLocally_Click(object sender, System.EventArgs e)
		{
			LocalBackup.LocalBackupStepForm wizardForm = new LocalBackup.LocalBackupStepForm();
			wizardForm.Location = this.Location;
			// Null chooses the general restore screen; any other value opens the restore screen
			// for that file.
			if (_valsafenFile == null)
			{
				wizardForm.LoadRestoreUI();
			}
			else
			{
				wizardForm.LoadRestoreFileUI(_valsafenFile);
			}

			this.Hide();
			wizardForm.ShowDialog();
			this.Location = wizardForm.Location;

			WizardAction(wizardForm.FinishResult);
			// Cleared after the wizard closes so a later click or reload shows the general restore
			// screen instead of repeating the file restore.
			_valsafenFile = null;
		}

		private void BelneTiaWizardHomePage_Load(object sender, System.EventArgs e)
		{
			// Runs the local restore as soon as the page loads when a file was supplied through
			// ValsafenFile.
			if (_valsafenFile != null)
			{
				btnRestoreLocally_Click(this, EventArgs.Empty);
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the configured online help address through an ExplorerProcess; the support
			// link below does the same with the support address.
			VALSAFENLibrary.ExplorerProcess myProcess = new VALSAFENLibrary.ExplorerProcess(LanriVo.AppSettings.UrlOnlineHelp);
			myProcess.Start();
		}

		private void lnkOnlineSupport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			VALSAFENLibrary.ExplorerProcess myProcess = new VALSAFENLibrary.ExplorerProcess(LanriVo.AppSettings.UrlOnlineSupport);
			myProcess.Start();
		}

		private void lnkUpgradeSubscription_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Passes the current account so its storage space can be upgraded.
			VALSAFENLibrary.ValsafenClasses.Proxy.UpgradeAccountSpace(Global._Account);
		}

		private void btnChangePassword_Click(object sender, System.EventArgs e)
		{
			// Modal and owned by this page; the dialog result is not checked.
			ChangePasswordForm changePasswordForm = new ChangePasswordForm();
			changePasswordForm.ShowDialog(this);
		}
		#endregion
	}
}
