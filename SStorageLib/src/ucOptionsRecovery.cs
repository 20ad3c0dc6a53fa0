/*
 * Lets the user set an auto sign-in flag and a recovery folder, reading stored values from the
 * local configuration and the account object. LoadAccountSettings fills the controls, and Browse
 * changes only the path label. Save copies the label and checkbox into the account and the
 * configuration, then saves both. Cancel refills the controls from the account.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using NordaRix;
using SOSLibrary;
using LanriVo;

namespace SStorageLib
{
	/// <summary>
	/// Summary description for ucOptionsRecovery.
	/// </summary>
	public class ucOptionsRecovery : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox chbAutoLogin;
		private System.Windows.Forms.Label lbDefaultPath;
		/// <summary>
		/// Browse writes the chosen folder here and nothing else holds the unsaved choice, so this
		/// label's text is the pending value until Save or Cancel runs.
		/// </summary>
		private System.Windows.Forms.Label lbDefaultPathV;
		private System.Windows.Forms.Button sosbtnSave;
		private System.Windows.Forms.Button sosbtnCancel;
		private System.Windows.Forms.Button sosbtnBrowse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnLine;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor only builds the controls, so they keep their designer values until
		/// LoadAccountSettings is called.
		/// </summary>
		public ucOptionsRecovery()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Fills the controls from stored values: auto sign-in comes from the local configuration,
		/// the path from the account.
		/// </summary>
		public void LoadAccountSettings()
		{
			// Auto sign-in is read from Config here but from the account in btnCancel_Click, so if
			// the two stored values differ, Load and Cancel show different states.
			this.chbAutoLogin.Checked = Config.AutoLogin;
			this.lbDefaultPathV.Text = Global._Account.RecoveryPath;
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucOptionsRecovery));
            this.chbAutoLogin = new System.Windows.Forms.CheckBox();
            this.lbDefaultPath = new System.Windows.Forms.Label();
            this.lbDefaultPathV = new System.Windows.Forms.Label();
            this.sosbtnSave = new System.Windows.Forms.Button();
            this.sosbtnCancel = new System.Windows.Forms.Button();
            this.sosbtnBrowse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnLine = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // chbAutoLogin
            // 
            this.chbAutoLogin.AccessibleDescription = resources.GetString("chbAutoLogin.AccessibleDescription");
            this.chbAutoLogin.AccessibleName = resources.GetString("chbAutoLogin.AccessibleName");
            this.chbAutoLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbAutoLogin.Anchor")));
            this.chbAutoLogin.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbAutoLogin.Appearance")));
            this.chbAutoLogin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.chbAutoLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbAutoLogin.BackgroundImage")));
            this.chbAutoLogin.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbAutoLogin.CheckAlign")));
            this.chbAutoLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbAutoLogin.Dock")));
            this.chbAutoLogin.Enabled = ((bool)(resources.GetObject("chbAutoLogin.Enabled")));
            this.chbAutoLogin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbAutoLogin.FlatStyle")));
            this.chbAutoLogin.Font = ((System.Drawing.Font)(resources.GetObject("chbAutoLogin.Font")));
            this.chbAutoLogin.Image = ((System.Drawing.Image)(resources.GetObject("chbAutoLogin.Image")));
            this.chbAutoLogin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbAutoLogin.ImageAlign")));
            this.chbAutoLogin.ImageIndex = ((int)(resources.GetObject("chbAutoLogin.ImageIndex")));
            this.chbAutoLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbAutoLogin.ImeMode")));
            this.chbAutoLogin.Location = ((System.Drawing.Point)(resources.GetObject("chbAutoLogin.Location")));
            this.chbAutoLogin.Name = "chbAutoLogin";
            this.chbAutoLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbAutoLogin.RightToLeft")));
            this.chbAutoLogin.Size = ((System.Drawing.Size)(resources.GetObject("chbAutoLogin.Size")));
            this.chbAutoLogin.TabIndex = ((int)(resources.GetObject("chbAutoLogin.TabIndex")));
            this.chbAutoLogin.Text = resources.GetString("chbAutoLogin.Text");
            this.chbAutoLogin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbAutoLogin.TextAlign")));
            this.chbAutoLogin.Visible = ((bool)(resources.GetObject("chbAutoLogin.Visible")));
            // 
            // lbDefaultPath
            // 
            this.lbDefaultPath.AccessibleDescription = resources.GetString("lbDefaultPath.AccessibleDescription");
            this.lbDefaultPath.AccessibleName = resources.GetString("lbDefaultPath.AccessibleName");
            this.lbDefaultPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDefaultPath.Anchor")));
            this.lbDefaultPath.AutoSize = ((bool)(resources.GetObject("lbDefaultPath.AutoSize")));
            this.lbDefaultPath.BackColor = System.Drawing.Color.Transparent;
            this.lbDefaultPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDefaultPath.Dock")));
            this.lbDefaultPath.Enabled = ((bool)(resources.GetObject("lbDefaultPath.Enabled")));
            this.lbDefaultPath.Font = ((System.Drawing.Font)(resources.GetObject("lbDefaultPath.Font")));
            this.lbDefaultPath.Image = ((System.Drawing.Image)(resources.GetObject("lbDefaultPath.Image")));
            this.lbDefaultPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDefaultPath.ImageAlign")));
            this.lbDefaultPath.ImageIndex = ((int)(resources.GetObject("lbDefaultPath.ImageIndex")));
            this.lbDefaultPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDefaultPath.ImeMode")));
            this.lbDefaultPath.Location = ((System.Drawing.Point)(resources.GetObject("lbDefaultPath.Location")));
            this.lbDefaultPath.Name = "lbDefaultPath";
            this.lbDefaultPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDefaultPath.RightToLeft")));
            this.lbDefaultPath.Size = ((System.Drawing.Size)(resources.GetObject("lbDefaultPath.Size")));
            this.lbDefaultPath.TabIndex = ((int)(resources.GetObject("lbDefaultPath.TabIndex")));
            this.lbDefaultPath.Text = resources.GetString("lbDefaultPath.Text");
            this.lbDefaultPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDefaultPath.TextAlign")));
            this.lbDefaultPath.Visible = ((bool)(resources.GetObject("lbDefaultPath.Visible")));
            // 
            // lbDefaultPathV
            // 
            this.lbDefaultPathV.AccessibleDescription = resources.GetString("lbDefaultPathV.AccessibleDescription");
            this.lbDefaultPathV.AccessibleName = resources.GetString("lbDefaultPathV.AccessibleName");
            this.lbDefaultPathV.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDefaultPathV.Anchor")));
            this.lbDefaultPathV.AutoSize = ((bool)(resources.GetObject("lbDefaultPathV.AutoSize")));
            this.lbDefaultPathV.BackColor = System.Drawing.Color.White;
            this.lbDefaultPathV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDefaultPathV.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDefaultPathV.Dock")));
            this.lbDefaultPathV.Enabled = ((bool)(resources.GetObject("lbDefaultPathV.Enabled")));
            this.lbDefaultPathV.Font = ((System.Drawing.Font)(resources.GetObject("lbDefaultPathV.Font")));
            this.lbDefaultPathV.Image = ((System.Drawing.Image)(resources.GetObject("lbDefaultPathV.Image")));
            this.lbDefaultPathV.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDefaultPathV.ImageAlign")));
            this.lbDefaultPathV.ImageIndex = ((int)(resources.GetObject("lbDefaultPathV.ImageIndex")));
            this.lbDefaultPathV.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDefaultPathV.ImeMode")));
            this.lbDefaultPathV.Location = ((System.Drawing.Point)(resources.GetObject("lbDefaultPathV.Location")));
            this.lbDefaultPathV.Name = "lbDefaultPathV";
            this.lbDefaultPathV.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDefaultPathV.RightToLeft")));
            this.lbDefaultPathV.Size = ((System.Drawing.Size)(resources.GetObject("lbDefaultPathV.Size")));
            this.lbDefaultPathV.TabIndex = ((int)(resources.GetObject("lbDefaultPathV.TabIndex")));
            this.lbDefaultPathV.Text = resources.GetString("lbDefaultPathV.Text");
            this.lbDefaultPathV.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDefaultPathV.TextAlign")));
            this.lbDefaultPathV.Visible = ((bool)(resources.GetObject("lbDefaultPathV.Visible")));
            // 
            // sosbtnSave
            // 
            this.sosbtnSave.AccessibleDescription = resources.GetString("sosbtnSave.AccessibleDescription");
            this.sosbtnSave.AccessibleName = resources.GetString("sosbtnSave.AccessibleName");
            this.sosbtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sosbtnSave.Anchor")));
            this.sosbtnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sosbtnSave.BackgroundImage")));
            this.sosbtnSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sosbtnSave.Dock")));
            this.sosbtnSave.Enabled = ((bool)(resources.GetObject("sosbtnSave.Enabled")));
            this.sosbtnSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("sosbtnSave.FlatStyle")));
            this.sosbtnSave.Font = ((System.Drawing.Font)(resources.GetObject("sosbtnSave.Font")));
            this.sosbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("sosbtnSave.Image")));
            this.sosbtnSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("sosbtnSave.ImageAlign")));
            this.sosbtnSave.ImageIndex = ((int)(resources.GetObject("sosbtnSave.ImageIndex")));
            this.sosbtnSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sosbtnSave.ImeMode")));
            this.sosbtnSave.Location = ((System.Drawing.Point)(resources.GetObject("sosbtnSave.Location")));
            this.sosbtnSave.Name = "sosbtnSave";
            this.sosbtnSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sosbtnSave.RightToLeft")));
            this.sosbtnSave.Size = ((System.Drawing.Size)(resources.GetObject("sosbtnSave.Size")));
            this.sosbtnSave.TabIndex = ((int)(resources.GetObject("sosbtnSave.TabIndex")));
            this.sosbtnSave.Text = resources.GetString("sosbtnSave.Text");
            this.sosbtnSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("sosbtnSave.TextAlign")));
            this.sosbtnSave.Visible = ((bool)(resources.GetObject("sosbtnSave.Visible")));
            this.sosbtnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // sosbtnCancel
            // 
            this.sosbtnCancel.AccessibleDescription = resources.GetString("sosbtnCancel.AccessibleDescription");
            this.sosbtnCancel.AccessibleName = resources.GetString("sosbtnCancel.AccessibleName");
            this.sosbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sosbtnCancel.Anchor")));
            this.sosbtnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sosbtnCancel.BackgroundImage")));
            this.sosbtnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sosbtnCancel.Dock")));
            this.sosbtnCancel.Enabled = ((bool)(resources.GetObject("sosbtnCancel.Enabled")));
            this.sosbtnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("sosbtnCancel.FlatStyle")));
            this.sosbtnCancel.Font = ((System.Drawing.Font)(resources.GetObject("sosbtnCancel.Font")));
            this.sosbtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("sosbtnCancel.Image")));
            this.sosbtnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("sosbtnCancel.ImageAlign")));
            this.sosbtnCancel.ImageIndex = ((int)(resources.GetObject("sosbtnCancel.ImageIndex")));
            this.sosbtnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sosbtnCancel.ImeMode")));
            this.sosbtnCancel.Location = ((System.Drawing.Point)(resources.GetObject("sosbtnCancel.Location")));
            this.sosbtnCancel.Name = "sosbtnCancel";
            this.sosbtnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sosbtnCancel.RightToLeft")));
            this.sosbtnCancel.Size = ((System.Drawing.Size)(resources.GetObject("sosbtnCancel.Size")));
            this.sosbtnCancel.TabIndex = ((int)(resources.GetObject("sosbtnCancel.TabIndex")));
            this.sosbtnCancel.Text = resources.GetString("sosbtnCancel.Text");
            this.sosbtnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("sosbtnCancel.TextAlign")));
            this.sosbtnCancel.Visible = ((bool)(resources.GetObject("sosbtnCancel.Visible")));
            this.sosbtnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // sosbtnBrowse
            // 
            this.sosbtnBrowse.AccessibleDescription = resources.GetString("sosbtnBrowse.AccessibleDescription");
            this.sosbtnBrowse.AccessibleName = resources.GetString("sosbtnBrowse.AccessibleName");
            this.sosbtnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sosbtnBrowse.Anchor")));
            this.sosbtnBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sosbtnBrowse.BackgroundImage")));
            this.sosbtnBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sosbtnBrowse.Dock")));
            this.sosbtnBrowse.Enabled = ((bool)(resources.GetObject("sosbtnBrowse.Enabled")));
            this.sosbtnBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("sosbtnBrowse.FlatStyle")));
            this.sosbtnBrowse.Font = ((System.Drawing.Font)(resources.GetObject("sosbtnBrowse.Font")));
            this.sosbtnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("sosbtnBrowse.Image")));
            this.sosbtnBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("sosbtnBrowse.ImageAlign")));
            this.sosbtnBrowse.ImageIndex = ((int)(resources.GetObject("sosbtnBrowse.ImageIndex")));
            this.sosbtnBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sosbtnBrowse.ImeMode")));
            this.sosbtnBrowse.Location = ((System.Drawing.Point)(resources.GetObject("sosbtnBrowse.Location")));
            this.sosbtnBrowse.Name = "sosbtnBrowse";
            this.sosbtnBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sosbtnBrowse.RightToLeft")));
            this.sosbtnBrowse.Size = ((System.Drawing.Size)(resources.GetObject("sosbtnBrowse.Size")));
            this.sosbtnBrowse.TabIndex = ((int)(resources.GetObject("sosbtnBrowse.TabIndex")));
            this.sosbtnBrowse.Text = resources.GetString("sosbtnBrowse.Text");
            this.sosbtnBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("sosbtnBrowse.TextAlign")));
            this.sosbtnBrowse.Visible = ((bool)(resources.GetObject("sosbtnBrowse.Visible")));
            this.sosbtnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // pnLine
            // 
            this.pnLine.AccessibleDescription = resources.GetString("pnLine.AccessibleDescription");
            this.pnLine.AccessibleName = resources.GetString("pnLine.AccessibleName");
            this.pnLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnLine.Anchor")));
            this.pnLine.AutoScroll = ((bool)(resources.GetObject("pnLine.AutoScroll")));
            this.pnLine.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnLine.AutoScrollMargin")));
            this.pnLine.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnLine.AutoScrollMinSize")));
            this.pnLine.BackColor = System.Drawing.Color.Gray;
            this.pnLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnLine.BackgroundImage")));
            this.pnLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnLine.Dock")));
            this.pnLine.Enabled = ((bool)(resources.GetObject("pnLine.Enabled")));
            this.pnLine.Font = ((System.Drawing.Font)(resources.GetObject("pnLine.Font")));
            this.pnLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnLine.ImeMode")));
            this.pnLine.Location = ((System.Drawing.Point)(resources.GetObject("pnLine.Location")));
            this.pnLine.Name = "pnLine";
            this.pnLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnLine.RightToLeft")));
            this.pnLine.Size = ((System.Drawing.Size)(resources.GetObject("pnLine.Size")));
            this.pnLine.TabIndex = ((int)(resources.GetObject("pnLine.TabIndex")));
            this.pnLine.Text = resources.GetString("pnLine.Text");
            this.pnLine.Visible = ((bool)(resources.GetObject("pnLine.Visible")));
            // 
            // ucOptionsRecovery
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnLine);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sosbtnBrowse);
            this.Controls.Add(this.sosbtnCancel);
            this.Controls.Add(this.sosbtnSave);
            this.Controls.Add(this.lbDefaultPathV);
            this.Controls.Add(this.lbDefaultPath);
            this.Controls.Add(this.chbAutoLogin);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ucOptionsRecovery";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderBrower = new System.Windows.Forms.FolderBrowserDialog();
			// The dialog's result is not checked; only SelectedPath decides whether the label
			// changes.
			folderBrower.ShowDialog();

			// An empty SelectedPath keeps the path already shown, so closing the dialog without a
			// choice changes nothing.
			this.lbDefaultPathV.Text = folderBrower.SelectedPath != string.Empty ? folderBrower.SelectedPath : this.lbDefaultPathV.Text;
		}

		/// <summary>
		/// The path label's text is what gets stored. Auto sign-in goes to both the account and the
		/// configuration; the path goes only to the account.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Global._Account.AutoLogin = this.chbAutoLogin.Checked;
			Global._Account.RecoveryPath = this.lbDefaultPathV.Text;
			Global._Account.Save();

			Config.AutoLogin = this.chbAutoLogin.Checked;
			Config.Save();

			LanriVo.SysLog.Trace("Saving recovering properties...");
		}

		/// <summary>
		/// Restores both controls from the account, not from the configuration.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Config is not read or changed here. Because Save writes the same flag to both
			// stores, they match again after any Save.
			this.chbAutoLogin.Checked = Global._Account.AutoLogin;
			this.lbDefaultPathV.Text = Global._Account.RecoveryPath;
		}
	}
}
