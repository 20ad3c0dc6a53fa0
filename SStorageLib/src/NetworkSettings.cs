/*
 * A user control that shows the proxy, auto dial-up and connection-speed settings and writes them
 * back. LoadSettings reads a LanriVo.InternetProxy into the fields and keeps that object in
 * _internetProxy. ApplyNetworkSettings copies the edited fields into that same object, then saves
 * and applies it. The constructor calls LoadSettings, so the object exists before any apply. A
 * missing port is held as -1 in the proxy object and shown as an empty text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Soap;
using NordaRix;

namespace SStorageLib
{
	/// <summary>
	/// Summary description for NetworkSettings.
	/// </summary>
	public class NetworkSettings : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Its input condition lets only digits be typed, so a port conversion failure mostly comes
		/// from an out-of-range value.
		/// </summary>
		private NordaRix.ValidatorControls.ValidatedTextBox txtPort;
		private NordaRix.ValidatorControls.ValidatedTextBox txtProxy;
		private NordaRix.ValidatorControls.ConcreteConditions.DigitInputCondition condDigitInputCondition;
		private NordaRix.ValidatorControls.ConcreteConditions.ProxyServerInputCondition condProxyServerInput;
		private NordaRix.ValidatorControls.ConcreteConditions.ProxyServerValidateCondition condProxyServerValidate;
		/// <summary>
		/// Bound to this control as its container, so IsValid checks the validated text boxes
		/// inside it.
		/// </summary>
		private NordaRix.ValidatorControls.ValidationSummary ucValidationSummary;
		private System.Windows.Forms.Panel pnProxy;
		private NordaRix.SilentTextBox txtPassword;
		private NordaRix.SilentTextBox txtUserName;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.GroupBox grpDialup;
		private System.Windows.Forms.Label lblDialupNotes;
		private System.Windows.Forms.CheckBox chkAutoDialup;
		private System.Windows.Forms.GroupBox grpProxy;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblProxy;
		private System.Windows.Forms.Panel pnlLine;
		private System.Windows.Forms.Label lblNetworkSettings;
		private SStorageLib.Controls.SpeedControl ucSpeedControl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Created by LoadSettings and changed in place by ApplyNetworkSettings, so unedited values
		/// survive a save.
		/// </summary>
		private LanriVo.InternetProxy _internetProxy;
		public NetworkSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent because it writes into the controls that call
			// creates.
			LoadSettings();

			ucSpeedControl.SetStandartValues(this.BackColor);

		}

		public void SetStandardSpeedControlValues(Color bckColor)
		{
			//set Background colors
			ucSpeedControl.SetStandartValues(bckColor);
		}

		/// <summary>
		/// Load Settings to form
		/// </summary>
		public void LoadSettings()
		{
			//is proxy necessary and do we use it ?
			_internetProxy = new LanriVo.InternetProxy();
			_internetProxy.Load();
			chkEnable.Checked    = _internetProxy.ProxyEnable;
			pnProxy.Enabled      = chkEnable.Checked;
			txtProxy.Text        = _internetProxy.Address;
			// A port of -1 means none is set and shows as an empty box, so a reload does not
			// display "-1".
			if (_internetProxy.Port != -1)
			{
				txtPort.Text     = _internetProxy.Port.ToString();
			}
			else
			{
				txtPort.Text     = String.Empty;
			}
			txtUserName.Text     = _internetProxy.User;
			txtPassword.Text     = _internetProxy.Password;

			//auto dial-up
			if (Global._Account != null)
			{
				chkAutoDialup.Checked = Global._Account.AutoDialup;
			}
			else
			{
				// Without an account the box is cleared, and ApplyNetworkSettings will not save
				// its value.
				chkAutoDialup.Checked = false;
			}

			//connection speed
			ucSpeedControl.ReadConnectionSpeed();

			//fill in application name
			lblDialupNotes.Text = lblDialupNotes.Text.Replace("SOS", LanriVo.AppSettings.ApplicationName);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetworkSettings));
			this.lblNote = new System.Windows.Forms.Label();
			this.grpDialup = new System.Windows.Forms.GroupBox();
			this.lblDialupNotes = new System.Windows.Forms.Label();
			this.chkAutoDialup = new System.Windows.Forms.CheckBox();
			this.grpProxy = new System.Windows.Forms.GroupBox();
			this.pnProxy = new System.Windows.Forms.Panel();
			this.txtPassword = new NordaRix.SilentTextBox();
			this.txtUserName = new NordaRix.SilentTextBox();
			this.txtPort = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condDigitInputCondition = new NordaRix.ValidatorControls.ConcreteConditions.DigitInputCondition();
			this.txtProxy = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condProxyServerInput = new NordaRix.ValidatorControls.ConcreteConditions.ProxyServerInputCondition();
			this.condProxyServerValidate = new NordaRix.ValidatorControls.ConcreteConditions.ProxyServerValidateCondition();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblProxy = new System.Windows.Forms.Label();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.pnlLine = new System.Windows.Forms.Panel();
			this.lblNetworkSettings = new System.Windows.Forms.Label();
			this.ucSpeedControl = new SStorageLib.Controls.SpeedControl();
			this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
			this.grpDialup.SuspendLayout();
			this.grpProxy.SuspendLayout();
			this.pnProxy.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNote
			// 
			this.lblNote.AccessibleDescription = resources.GetString("lblNote.AccessibleDescription");
			this.lblNote.AccessibleName = resources.GetString("lblNote.AccessibleName");
			this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNote.Anchor")));
			this.lblNote.AutoSize = ((bool)(resources.GetObject("lblNote.AutoSize")));
			this.lblNote.BackColor = System.Drawing.Color.White;
			this.lblNote.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNote.Dock")));
			this.lblNote.Enabled = ((bool)(resources.GetObject("lblNote.Enabled")));
			this.lblNote.Font = ((System.Drawing.Font)(resources.GetObject("lblNote.Font")));
			this.lblNote.ForeColor = System.Drawing.Color.Brown;
			this.lblNote.Image = ((System.Drawing.Image)(resources.GetObject("lblNote.Image")));
			this.lblNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNote.ImageAlign")));
			this.lblNote.ImageIndex = ((int)(resources.GetObject("lblNote.ImageIndex")));
			this.lblNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNote.ImeMode")));
			this.lblNote.Location = ((System.Drawing.Point)(resources.GetObject("lblNote.Location")));
			this.lblNote.Name = "lblNote";
			this.lblNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNote.RightToLeft")));
			this.lblNote.Size = ((System.Drawing.Size)(resources.GetObject("lblNote.Size")));
			this.lblNote.TabIndex = ((int)(resources.GetObject("lblNote.TabIndex")));
			this.lblNote.Text = resources.GetString("lblNote.Text");
			this.lblNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNote.TextAlign")));
			this.lblNote.Visible = ((bool)(resources.GetObject("lblNote.Visible")));
			// 
			// grpDialup
			// 
			this.grpDialup.AccessibleDescription = resources.GetString("grpDialup.AccessibleDescription");
			this.grpDialup.AccessibleName = resources.GetString("grpDialup.AccessibleName");
			this.grpDialup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpDialup.Anchor")));
			this.grpDialup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpDialup.BackgroundImage")));
			this.grpDialup.Controls.Add(this.lblDialupNotes);
			this.grpDialup.Controls.Add(this.chkAutoDialup);
			this.grpDialup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpDialup.Dock")));
			this.grpDialup.Enabled = ((bool)(resources.GetObject("grpDialup.Enabled")));
			this.grpDialup.Font = ((System.Drawing.Font)(resources.GetObject("grpDialup.Font")));
			this.grpDialup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpDialup.ImeMode")));
			this.grpDialup.Location = ((System.Drawing.Point)(resources.GetObject("grpDialup.Location")));
			this.grpDialup.Name = "grpDialup";
			this.grpDialup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpDialup.RightToLeft")));
			this.grpDialup.Size = ((System.Drawing.Size)(resources.GetObject("grpDialup.Size")));
			this.grpDialup.TabIndex = ((int)(resources.GetObject("grpDialup.TabIndex")));
			this.grpDialup.TabStop = false;
			this.grpDialup.Text = resources.GetString("grpDialup.Text");
			this.grpDialup.Visible = ((bool)(resources.GetObject("grpDialup.Visible")));
			// 
			// lblDialupNotes
			// 
			this.lblDialupNotes.AccessibleDescription = resources.GetString("lblDialupNotes.AccessibleDescription");
			this.lblDialupNotes.AccessibleName = resources.GetString("lblDialupNotes.AccessibleName");
			this.lblDialupNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDialupNotes.Anchor")));
			this.lblDialupNotes.AutoSize = ((bool)(resources.GetObject("lblDialupNotes.AutoSize")));
			this.lblDialupNotes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDialupNotes.Dock")));
			this.lblDialupNotes.Enabled = ((bool)(resources.GetObject("lblDialupNotes.Enabled")));
			this.lblDialupNotes.Font = ((System.Drawing.Font)(resources.GetObject("lblDialupNotes.Font")));
			this.lblDialupNotes.Image = ((System.Drawing.Image)(resources.GetObject("lblDialupNotes.Image")));
			this.lblDialupNotes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDialupNotes.ImageAlign")));
			this.lblDialupNotes.ImageIndex = ((int)(resources.GetObject("lblDialupNotes.ImageIndex")));
			this.lblDialupNotes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDialupNotes.ImeMode")));
			this.lblDialupNotes.Location = ((System.Drawing.Point)(resources.GetObject("lblDialupNotes.Location")));
			this.lblDialupNotes.Name = "lblDialupNotes";
			this.lblDialupNotes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDialupNotes.RightToLeft")));
			this.lblDialupNotes.Size = ((System.Drawing.Size)(resources.GetObject("lblDialupNotes.Size")));
			this.lblDialupNotes.TabIndex = ((int)(resources.GetObject("lblDialupNotes.TabIndex")));
			this.lblDialupNotes.Text = resources.GetString("lblDialupNotes.Text");
			this.lblDialupNotes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDialupNotes.TextAlign")));
			this.lblDialupNotes.Visible = ((bool)(resources.GetObject("lblDialupNotes.Visible")));
			// 
			// chkAutoDialup
			// 
			this.chkAutoDialup.AccessibleDescription = resources.GetString("chkAutoDialup.AccessibleDescription");
			this.chkAutoDialup.AccessibleName = resources.GetString("chkAutoDialup.AccessibleName");
			this.chkAutoDialup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAutoDialup.Anchor")));
			this.chkAutoDialup.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAutoDialup.Appearance")));
			this.chkAutoDialup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAutoDialup.BackgroundImage")));
			this.chkAutoDialup.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoDialup.CheckAlign")));
			this.chkAutoDialup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAutoDialup.Dock")));
			this.chkAutoDialup.Enabled = ((bool)(resources.GetObject("chkAutoDialup.Enabled")));
			this.chkAutoDialup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAutoDialup.FlatStyle")));
			this.chkAutoDialup.Font = ((System.Drawing.Font)(resources.GetObject("chkAutoDialup.Font")));
			this.chkAutoDialup.Image = ((System.Drawing.Image)(resources.GetObject("chkAutoDialup.Image")));
			this.chkAutoDialup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoDialup.ImageAlign")));
			this.chkAutoDialup.ImageIndex = ((int)(resources.GetObject("chkAutoDialup.ImageIndex")));
			this.chkAutoDialup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAutoDialup.ImeMode")));
			this.chkAutoDialup.Location = ((System.Drawing.Point)(resources.GetObject("chkAutoDialup.Location")));
			this.chkAutoDialup.Name = "chkAutoDialup";
			this.chkAutoDialup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAutoDialup.RightToLeft")));
			this.chkAutoDialup.Size = ((System.Drawing.Size)(resources.GetObject("chkAutoDialup.Size")));
			this.chkAutoDialup.TabIndex = ((int)(resources.GetObject("chkAutoDialup.TabIndex")));
			this.chkAutoDialup.Text = resources.GetString("chkAutoDialup.Text");
			this.chkAutoDialup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutoDialup.TextAlign")));
			this.chkAutoDialup.Visible = ((bool)(resources.GetObject("chkAutoDialup.Visible")));
			// 
			// grpProxy
			// 
			this.grpProxy.AccessibleDescription = resources.GetString("grpProxy.AccessibleDescription");
			this.grpProxy.AccessibleName = resources.GetString("grpProxy.AccessibleName");
			this.grpProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpProxy.Anchor")));
			this.grpProxy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpProxy.BackgroundImage")));
			this.grpProxy.Controls.Add(this.pnProxy);
			this.grpProxy.Controls.Add(this.chkEnable);
			this.grpProxy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpProxy.Dock")));
			this.grpProxy.Enabled = ((bool)(resources.GetObject("grpProxy.Enabled")));
			this.grpProxy.Font = ((System.Drawing.Font)(resources.GetObject("grpProxy.Font")));
			this.grpProxy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpProxy.ImeMode")));
			this.grpProxy.Location = ((System.Drawing.Point)(resources.GetObject("grpProxy.Location")));
			this.grpProxy.Name = "grpProxy";
			this.grpProxy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpProxy.RightToLeft")));
			this.grpProxy.Size = ((System.Drawing.Size)(resources.GetObject("grpProxy.Size")));
			this.grpProxy.TabIndex = ((int)(resources.GetObject("grpProxy.TabIndex")));
			this.grpProxy.TabStop = false;
			this.grpProxy.Text = resources.GetString("grpProxy.Text");
			this.grpProxy.Visible = ((bool)(resources.GetObject("grpProxy.Visible")));
			// 
			// pnProxy
			// 
			this.pnProxy.AccessibleDescription = resources.GetString("pnProxy.AccessibleDescription");
			this.pnProxy.AccessibleName = resources.GetString("pnProxy.AccessibleName");
			this.pnProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnProxy.Anchor")));
			this.pnProxy.AutoScroll = ((bool)(resources.GetObject("pnProxy.AutoScroll")));
			this.pnProxy.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnProxy.AutoScrollMargin")));
			this.pnProxy.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnProxy.AutoScrollMinSize")));
			this.pnProxy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnProxy.BackgroundImage")));
			this.pnProxy.Controls.Add(this.txtPassword);
			this.pnProxy.Controls.Add(this.txtUserName);
			this.pnProxy.Controls.Add(this.txtPort);
			this.pnProxy.Controls.Add(this.txtProxy);
			this.pnProxy.Controls.Add(this.lblPassword);
			this.pnProxy.Controls.Add(this.lblUserName);
			this.pnProxy.Controls.Add(this.lblPort);
			this.pnProxy.Controls.Add(this.lblProxy);
			this.pnProxy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnProxy.Dock")));
			this.pnProxy.Enabled = ((bool)(resources.GetObject("pnProxy.Enabled")));
			this.pnProxy.Font = ((System.Drawing.Font)(resources.GetObject("pnProxy.Font")));
			this.pnProxy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnProxy.ImeMode")));
			this.pnProxy.Location = ((System.Drawing.Point)(resources.GetObject("pnProxy.Location")));
			this.pnProxy.Name = "pnProxy";
			this.pnProxy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnProxy.RightToLeft")));
			this.pnProxy.Size = ((System.Drawing.Size)(resources.GetObject("pnProxy.Size")));
			this.pnProxy.TabIndex = ((int)(resources.GetObject("pnProxy.TabIndex")));
			this.pnProxy.Text = resources.GetString("pnProxy.Text");
			this.pnProxy.Visible = ((bool)(resources.GetObject("pnProxy.Visible")));
			// 
			// txtPassword
			// 
			this.txtPassword.AccessibleDescription = resources.GetString("txtPassword.AccessibleDescription");
			this.txtPassword.AccessibleName = resources.GetString("txtPassword.AccessibleName");
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPassword.Anchor")));
			this.txtPassword.AutoSize = ((bool)(resources.GetObject("txtPassword.AutoSize")));
			this.txtPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPassword.BackgroundImage")));
			this.txtPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPassword.Dock")));
			this.txtPassword.Enabled = ((bool)(resources.GetObject("txtPassword.Enabled")));
			this.txtPassword.Font = ((System.Drawing.Font)(resources.GetObject("txtPassword.Font")));
			this.txtPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPassword.ImeMode")));
			this.txtPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtPassword.Location")));
			this.txtPassword.MaxLength = ((int)(resources.GetObject("txtPassword.MaxLength")));
			this.txtPassword.Multiline = ((bool)(resources.GetObject("txtPassword.Multiline")));
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = ((char)(resources.GetObject("txtPassword.PasswordChar")));
			this.txtPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPassword.RightToLeft")));
			this.txtPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPassword.ScrollBars")));
			this.txtPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtPassword.Size")));
			this.txtPassword.TabIndex = ((int)(resources.GetObject("txtPassword.TabIndex")));
			this.txtPassword.Text = resources.GetString("txtPassword.Text");
			this.txtPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPassword.TextAlign")));
			this.txtPassword.Visible = ((bool)(resources.GetObject("txtPassword.Visible")));
			this.txtPassword.WordWrap = ((bool)(resources.GetObject("txtPassword.WordWrap")));
			// 
			// txtUserName
			// 
			this.txtUserName.AccessibleDescription = resources.GetString("txtUserName.AccessibleDescription");
			this.txtUserName.AccessibleName = resources.GetString("txtUserName.AccessibleName");
			this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserName.Anchor")));
			this.txtUserName.AutoSize = ((bool)(resources.GetObject("txtUserName.AutoSize")));
			this.txtUserName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserName.BackgroundImage")));
			this.txtUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserName.Dock")));
			this.txtUserName.Enabled = ((bool)(resources.GetObject("txtUserName.Enabled")));
			this.txtUserName.Font = ((System.Drawing.Font)(resources.GetObject("txtUserName.Font")));
			this.txtUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserName.ImeMode")));
			this.txtUserName.Location = ((System.Drawing.Point)(resources.GetObject("txtUserName.Location")));
			this.txtUserName.MaxLength = ((int)(resources.GetObject("txtUserName.MaxLength")));
			this.txtUserName.Multiline = ((bool)(resources.GetObject("txtUserName.Multiline")));
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.PasswordChar = ((char)(resources.GetObject("txtUserName.PasswordChar")));
			this.txtUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserName.RightToLeft")));
			this.txtUserName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserName.ScrollBars")));
			this.txtUserName.Size = ((System.Drawing.Size)(resources.GetObject("txtUserName.Size")));
			this.txtUserName.TabIndex = ((int)(resources.GetObject("txtUserName.TabIndex")));
			this.txtUserName.Text = resources.GetString("txtUserName.Text");
			this.txtUserName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserName.TextAlign")));
			this.txtUserName.Visible = ((bool)(resources.GetObject("txtUserName.Visible")));
			this.txtUserName.WordWrap = ((bool)(resources.GetObject("txtUserName.WordWrap")));
			// 
			// txtPort
			// 
			this.txtPort.AccessibleDescription = resources.GetString("txtPort.AccessibleDescription");
			this.txtPort.AccessibleName = resources.GetString("txtPort.AccessibleName");
			this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPort.Anchor")));
			this.txtPort.AutoScroll = ((bool)(resources.GetObject("txtPort.AutoScroll")));
			this.txtPort.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtPort.AutoScrollMargin")));
			this.txtPort.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtPort.AutoScrollMinSize")));
			this.txtPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPort.BackgroundImage")));
			this.txtPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPort.Dock")));
			this.txtPort.Enabled = ((bool)(resources.GetObject("txtPort.Enabled")));
			this.txtPort.Font = ((System.Drawing.Font)(resources.GetObject("txtPort.Font")));
			this.txtPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPort.ImeMode")));
			this.txtPort.InputCondition = this.condDigitInputCondition;
			this.txtPort.Location = ((System.Drawing.Point)(resources.GetObject("txtPort.Location")));
			this.txtPort.Name = "txtPort";
			this.txtPort.PasswordChar = '\0';
			this.txtPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPort.RightToLeft")));
			this.txtPort.Size = ((System.Drawing.Size)(resources.GetObject("txtPort.Size")));
			this.txtPort.TabIndex = ((int)(resources.GetObject("txtPort.TabIndex")));
			this.txtPort.ValidatingCondition = null;
			this.txtPort.ValidatingName = resources.GetString("txtPort.ValidatingName");
			this.txtPort.Visible = ((bool)(resources.GetObject("txtPort.Visible")));
			// 
			// txtProxy
			// 
			this.txtProxy.AccessibleDescription = resources.GetString("txtProxy.AccessibleDescription");
			this.txtProxy.AccessibleName = resources.GetString("txtProxy.AccessibleName");
			this.txtProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtProxy.Anchor")));
			this.txtProxy.AutoScroll = ((bool)(resources.GetObject("txtProxy.AutoScroll")));
			this.txtProxy.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtProxy.AutoScrollMargin")));
			this.txtProxy.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtProxy.AutoScrollMinSize")));
			this.txtProxy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtProxy.BackgroundImage")));
			this.txtProxy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtProxy.Dock")));
			this.txtProxy.Enabled = ((bool)(resources.GetObject("txtProxy.Enabled")));
			this.txtProxy.Font = ((System.Drawing.Font)(resources.GetObject("txtProxy.Font")));
			this.txtProxy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtProxy.ImeMode")));
			this.txtProxy.InputCondition = this.condProxyServerInput;
			this.txtProxy.Location = ((System.Drawing.Point)(resources.GetObject("txtProxy.Location")));
			this.txtProxy.Name = "txtProxy";
			this.txtProxy.PasswordChar = '\0';
			this.txtProxy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtProxy.RightToLeft")));
			this.txtProxy.Size = ((System.Drawing.Size)(resources.GetObject("txtProxy.Size")));
			this.txtProxy.TabIndex = ((int)(resources.GetObject("txtProxy.TabIndex")));
			this.txtProxy.ValidatingCondition = this.condProxyServerValidate;
			this.txtProxy.ValidatingName = resources.GetString("txtProxy.ValidatingName");
			this.txtProxy.Visible = ((bool)(resources.GetObject("txtProxy.Visible")));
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
			// lblUserName
			// 
			this.lblUserName.AccessibleDescription = resources.GetString("lblUserName.AccessibleDescription");
			this.lblUserName.AccessibleName = resources.GetString("lblUserName.AccessibleName");
			this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserName.Anchor")));
			this.lblUserName.AutoSize = ((bool)(resources.GetObject("lblUserName.AutoSize")));
			this.lblUserName.BackColor = System.Drawing.Color.Transparent;
			this.lblUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserName.Dock")));
			this.lblUserName.Enabled = ((bool)(resources.GetObject("lblUserName.Enabled")));
			this.lblUserName.Font = ((System.Drawing.Font)(resources.GetObject("lblUserName.Font")));
			this.lblUserName.Image = ((System.Drawing.Image)(resources.GetObject("lblUserName.Image")));
			this.lblUserName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.ImageAlign")));
			this.lblUserName.ImageIndex = ((int)(resources.GetObject("lblUserName.ImageIndex")));
			this.lblUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserName.ImeMode")));
			this.lblUserName.Location = ((System.Drawing.Point)(resources.GetObject("lblUserName.Location")));
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserName.RightToLeft")));
			this.lblUserName.Size = ((System.Drawing.Size)(resources.GetObject("lblUserName.Size")));
			this.lblUserName.TabIndex = ((int)(resources.GetObject("lblUserName.TabIndex")));
			this.lblUserName.Text = resources.GetString("lblUserName.Text");
			this.lblUserName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.TextAlign")));
			this.lblUserName.Visible = ((bool)(resources.GetObject("lblUserName.Visible")));
			// 
			// lblPort
			// 
			this.lblPort.AccessibleDescription = resources.GetString("lblPort.AccessibleDescription");
			this.lblPort.AccessibleName = resources.GetString("lblPort.AccessibleName");
			this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPort.Anchor")));
			this.lblPort.AutoSize = ((bool)(resources.GetObject("lblPort.AutoSize")));
			this.lblPort.BackColor = System.Drawing.Color.Transparent;
			this.lblPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPort.Dock")));
			this.lblPort.Enabled = ((bool)(resources.GetObject("lblPort.Enabled")));
			this.lblPort.Font = ((System.Drawing.Font)(resources.GetObject("lblPort.Font")));
			this.lblPort.Image = ((System.Drawing.Image)(resources.GetObject("lblPort.Image")));
			this.lblPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.ImageAlign")));
			this.lblPort.ImageIndex = ((int)(resources.GetObject("lblPort.ImageIndex")));
			this.lblPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPort.ImeMode")));
			this.lblPort.Location = ((System.Drawing.Point)(resources.GetObject("lblPort.Location")));
			this.lblPort.Name = "lblPort";
			this.lblPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPort.RightToLeft")));
			this.lblPort.Size = ((System.Drawing.Size)(resources.GetObject("lblPort.Size")));
			this.lblPort.TabIndex = ((int)(resources.GetObject("lblPort.TabIndex")));
			this.lblPort.Text = resources.GetString("lblPort.Text");
			this.lblPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.TextAlign")));
			this.lblPort.Visible = ((bool)(resources.GetObject("lblPort.Visible")));
			// 
			// lblProxy
			// 
			this.lblProxy.AccessibleDescription = resources.GetString("lblProxy.AccessibleDescription");
			this.lblProxy.AccessibleName = resources.GetString("lblProxy.AccessibleName");
			this.lblProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProxy.Anchor")));
			this.lblProxy.AutoSize = ((bool)(resources.GetObject("lblProxy.AutoSize")));
			this.lblProxy.BackColor = System.Drawing.Color.Transparent;
			this.lblProxy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProxy.Dock")));
			this.lblProxy.Enabled = ((bool)(resources.GetObject("lblProxy.Enabled")));
			this.lblProxy.Font = ((System.Drawing.Font)(resources.GetObject("lblProxy.Font")));
			this.lblProxy.Image = ((System.Drawing.Image)(resources.GetObject("lblProxy.Image")));
			this.lblProxy.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProxy.ImageAlign")));
			this.lblProxy.ImageIndex = ((int)(resources.GetObject("lblProxy.ImageIndex")));
			this.lblProxy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProxy.ImeMode")));
			this.lblProxy.Location = ((System.Drawing.Point)(resources.GetObject("lblProxy.Location")));
			this.lblProxy.Name = "lblProxy";
			this.lblProxy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProxy.RightToLeft")));
			this.lblProxy.Size = ((System.Drawing.Size)(resources.GetObject("lblProxy.Size")));
			this.lblProxy.TabIndex = ((int)(resources.GetObject("lblProxy.TabIndex")));
			this.lblProxy.Text = resources.GetString("lblProxy.Text");
			this.lblProxy.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProxy.TextAlign")));
			this.lblProxy.Visible = ((bool)(resources.GetObject("lblProxy.Visible")));
			// 
			// chkEnable
			// 
			this.chkEnable.AccessibleDescription = resources.GetString("chkEnable.AccessibleDescription");
			this.chkEnable.AccessibleName = resources.GetString("chkEnable.AccessibleName");
			this.chkEnable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEnable.Anchor")));
			this.chkEnable.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEnable.Appearance")));
			this.chkEnable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEnable.BackgroundImage")));
			this.chkEnable.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnable.CheckAlign")));
			this.chkEnable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkEnable.Dock")));
			this.chkEnable.Enabled = ((bool)(resources.GetObject("chkEnable.Enabled")));
			this.chkEnable.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkEnable.FlatStyle")));
			this.chkEnable.Font = ((System.Drawing.Font)(resources.GetObject("chkEnable.Font")));
			this.chkEnable.Image = ((System.Drawing.Image)(resources.GetObject("chkEnable.Image")));
			this.chkEnable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnable.ImageAlign")));
			this.chkEnable.ImageIndex = ((int)(resources.GetObject("chkEnable.ImageIndex")));
			this.chkEnable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkEnable.ImeMode")));
			this.chkEnable.Location = ((System.Drawing.Point)(resources.GetObject("chkEnable.Location")));
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkEnable.RightToLeft")));
			this.chkEnable.Size = ((System.Drawing.Size)(resources.GetObject("chkEnable.Size")));
			this.chkEnable.TabIndex = ((int)(resources.GetObject("chkEnable.TabIndex")));
			this.chkEnable.Text = resources.GetString("chkEnable.Text");
			this.chkEnable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnable.TextAlign")));
			this.chkEnable.Visible = ((bool)(resources.GetObject("chkEnable.Visible")));
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			// 
			// pnlLine
			// 
			this.pnlLine.AccessibleDescription = resources.GetString("pnlLine.AccessibleDescription");
			this.pnlLine.AccessibleName = resources.GetString("pnlLine.AccessibleName");
			this.pnlLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlLine.Anchor")));
			this.pnlLine.AutoScroll = ((bool)(resources.GetObject("pnlLine.AutoScroll")));
			this.pnlLine.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlLine.AutoScrollMargin")));
			this.pnlLine.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlLine.AutoScrollMinSize")));
			this.pnlLine.BackColor = System.Drawing.Color.Gray;
			this.pnlLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLine.BackgroundImage")));
			this.pnlLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlLine.Dock")));
			this.pnlLine.Enabled = ((bool)(resources.GetObject("pnlLine.Enabled")));
			this.pnlLine.Font = ((System.Drawing.Font)(resources.GetObject("pnlLine.Font")));
			this.pnlLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlLine.ImeMode")));
			this.pnlLine.Location = ((System.Drawing.Point)(resources.GetObject("pnlLine.Location")));
			this.pnlLine.Name = "pnlLine";
			this.pnlLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlLine.RightToLeft")));
			this.pnlLine.Size = ((System.Drawing.Size)(resources.GetObject("pnlLine.Size")));
			this.pnlLine.TabIndex = ((int)(resources.GetObject("pnlLine.TabIndex")));
			this.pnlLine.Text = resources.GetString("pnlLine.Text");
			this.pnlLine.Visible = ((bool)(resources.GetObject("pnlLine.Visible")));
			// 
			// lblNetworkSettings
			// 
			this.lblNetworkSettings.AccessibleDescription = resources.GetString("lblNetworkSettings.AccessibleDescription");
			this.lblNetworkSettings.AccessibleName = resources.GetString("lblNetworkSettings.AccessibleName");
			this.lblNetworkSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNetworkSettings.Anchor")));
			this.lblNetworkSettings.AutoSize = ((bool)(resources.GetObject("lblNetworkSettings.AutoSize")));
			this.lblNetworkSettings.BackColor = System.Drawing.Color.Transparent;
			this.lblNetworkSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNetworkSettings.Dock")));
			this.lblNetworkSettings.Enabled = ((bool)(resources.GetObject("lblNetworkSettings.Enabled")));
			this.lblNetworkSettings.Font = ((System.Drawing.Font)(resources.GetObject("lblNetworkSettings.Font")));
			this.lblNetworkSettings.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblNetworkSettings.Image = ((System.Drawing.Image)(resources.GetObject("lblNetworkSettings.Image")));
			this.lblNetworkSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNetworkSettings.ImageAlign")));
			this.lblNetworkSettings.ImageIndex = ((int)(resources.GetObject("lblNetworkSettings.ImageIndex")));
			this.lblNetworkSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNetworkSettings.ImeMode")));
			this.lblNetworkSettings.Location = ((System.Drawing.Point)(resources.GetObject("lblNetworkSettings.Location")));
			this.lblNetworkSettings.Name = "lblNetworkSettings";
			this.lblNetworkSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNetworkSettings.RightToLeft")));
			this.lblNetworkSettings.Size = ((System.Drawing.Size)(resources.GetObject("lblNetworkSettings.Size")));
			this.lblNetworkSettings.TabIndex = ((int)(resources.GetObject("lblNetworkSettings.TabIndex")));
			this.lblNetworkSettings.Text = resources.GetString("lblNetworkSettings.Text");
			this.lblNetworkSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNetworkSettings.TextAlign")));
			this.lblNetworkSettings.Visible = ((bool)(resources.GetObject("lblNetworkSettings.Visible")));
			// 
			// ucSpeedControl
			// 
			this.ucSpeedControl.AccessibleDescription = resources.GetString("ucSpeedControl.AccessibleDescription");
			this.ucSpeedControl.AccessibleName = resources.GetString("ucSpeedControl.AccessibleName");
			this.ucSpeedControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSpeedControl.Anchor")));
			this.ucSpeedControl.AutoScroll = ((bool)(resources.GetObject("ucSpeedControl.AutoScroll")));
			this.ucSpeedControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSpeedControl.AutoScrollMargin")));
			this.ucSpeedControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSpeedControl.AutoScrollMinSize")));
			this.ucSpeedControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.ucSpeedControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSpeedControl.BackgroundImage")));
			this.ucSpeedControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSpeedControl.Dock")));
			this.ucSpeedControl.Enabled = ((bool)(resources.GetObject("ucSpeedControl.Enabled")));
			this.ucSpeedControl.Font = ((System.Drawing.Font)(resources.GetObject("ucSpeedControl.Font")));
			this.ucSpeedControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSpeedControl.ImeMode")));
			this.ucSpeedControl.Location = ((System.Drawing.Point)(resources.GetObject("ucSpeedControl.Location")));
			this.ucSpeedControl.Name = "ucSpeedControl";
			this.ucSpeedControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSpeedControl.RightToLeft")));
			this.ucSpeedControl.Size = ((System.Drawing.Size)(resources.GetObject("ucSpeedControl.Size")));
			this.ucSpeedControl.TabIndex = ((int)(resources.GetObject("ucSpeedControl.TabIndex")));
			this.ucSpeedControl.TabStop = false;
			this.ucSpeedControl.Visible = ((bool)(resources.GetObject("ucSpeedControl.Visible")));
			// 
			// ucValidationSummary
			// 
			this.ucValidationSummary.ContainerControl = this;
			// 
			// NetworkSettings
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucSpeedControl);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.grpDialup);
			this.Controls.Add(this.grpProxy);
			this.Controls.Add(this.pnlLine);
			this.Controls.Add(this.lblNetworkSettings);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "NetworkSettings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.ucNetwork_Load);
			this.grpDialup.ResumeLayout(false);
			this.grpProxy.ResumeLayout(false);
			this.pnProxy.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// Greys out the address, port and login fields whenever the proxy is switched off.
			pnProxy.Enabled = chkEnable.Checked;
		}
		#endregion

		public bool ApplyNetworkSettings()
		{
			// Nothing is written unless every validated field passes; callers get false and
			// settings stay untouched.
			if (!ucValidationSummary.IsValid())
			{
				return false;
			}

			//Write proxy settings
			_internetProxy.ProxyEnable = chkEnable.Checked;
			_internetProxy.Address = txtProxy.Text;
			if (txtPort.Text.Length == 0)
			{
				_internetProxy.Port = -1;
			}
			else
			{
				try
				{
					// The text converts to 0 to 65535, so "8080" becomes 8080, while "70000"
					// overflows and falls back to -1.
					_internetProxy.Port = Convert.ToUInt16(txtPort.Text);
				}
				catch(FormatException ex)
				{
					LanriVo.SysLog.LogError(ex, "Error converting port number to int at ApplyNetworkSettings()");
					_internetProxy.Port = -1;
				}
				catch(OverflowException ex)
				{
					LanriVo.SysLog.LogError(ex, "Error converting port number to int at ApplyNetworkSettings()");
					_internetProxy.Port = -1;
				}
			}
			_internetProxy.User     = txtUserName.Text;
			_internetProxy.Password = txtPassword.Text;
			// Persists before Apply, so the stored values match what is put into effect.
			_internetProxy.Save();

			//Apply proxy settings
			_internetProxy.Apply();

			//Auto Dial-Up
			if (Global._Account!= null)
			{
				Global._Account.AutoDialup = chkAutoDialup.Checked;
				Global._Account.Save();
			}

			//connection speed
			ucSpeedControl.ApplyConnectionSpeed();

			return true;
		}

		#region Event Handlers
		private void ucNetwork_Load(object sender, System.EventArgs e)
		{
			// Copies the control's final background onto these children, since a parent may change
			// it after construction.
			chkAutoDialup.BackColor = this.BackColor;
			chkEnable.BackColor = this.BackColor;
			ucSpeedControl.BackColor = this.BackColor;
		}
		#endregion
	}
}
