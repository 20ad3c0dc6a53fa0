/*
 * Partner-branded variant of the third backup wizard page. It subclasses the base email-report
 * page and adds its own footer box and email-reports label. It exposes step index 2 and a footer
 * string through the wizard-step interface.
 */
using System.Windows.Forms;
using NordaRix;
using LanriVo;
using CyveTix.Properties;

namespace CyveTix.Backup
{
	public class IxroTixOnlineBackupStep3 : OnlineBackupStep3, IIxroTixWizardStep
	{
		private RichTextBoxNotEdit rtbFooter;
		private System.Windows.Forms.Label lblEmailBackupReports;
		private System.ComponentModel.IContainer components;

		public IxroTixOnlineBackupStep3()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region IIxroTixWizardStep Members

		/// <summary>
		/// Follows IxroTixOnlineBackupStep2, which returns 1.
		/// </summary>
		public int StepIndex
		{
			get {return 2;}
		}

		/// <summary>
		/// Independent of rtbFooter, whose RTF is read from the separate
		/// OnlineBackupStep3_ShortDesc entry.
		/// </summary>
		public string Footer
		{
			get {return IxroTixResources.IxroTix_BackupStep3_Footer;}
		}

		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineBackupStep3));
			this.rtbFooter = new RichTextBoxNotEdit();
			this.lblEmailBackupReports = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ucRadioSpeedControl
			// 
			this.ucRadioSpeedControl.Location = ((System.Drawing.Point)(resources.GetObject("ucRadioSpeedControl.Location")));
			this.ucRadioSpeedControl.Name = "ucRadioSpeedControl";
			this.ucRadioSpeedControl.Size = ((System.Drawing.Size)(resources.GetObject("ucRadioSpeedControl.Size")));
			// 
			// grpEmail
			// 
			this.grpEmail.Location = ((System.Drawing.Point)(resources.GetObject("grpEmail.Location")));
			this.grpEmail.Name = "grpEmail";
			this.grpEmail.Size = ((System.Drawing.Size)(resources.GetObject("grpEmail.Size")));
			this.grpEmail.Visible = ((bool)(resources.GetObject("grpEmail.Visible")));
			// 
			// chkAutomatic
			// 
			this.chkAutomatic.Location = ((System.Drawing.Point)(resources.GetObject("chkAutomatic.Location")));
			this.chkAutomatic.Name = "chkAutomatic";
			this.chkAutomatic.Text = resources.GetString("chkAutomatic.Text");
			// 
			// txtEmail
			// 
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEmail.Anchor")));
			this.txtEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtEmail.Location")));
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtEmail.Size")));
			// 
			// lblEmail
			// 
			this.lblEmail.Location = ((System.Drawing.Point)(resources.GetObject("lblEmail.Location")));
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Text = resources.GetString("lblEmail.Text");
			// 
			// rtbFooter
			// 
			this.rtbFooter.AccessibleDescription = resources.GetString("rtbFooter.AccessibleDescription");
			this.rtbFooter.AccessibleName = resources.GetString("rtbFooter.AccessibleName");
			this.rtbFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rtbFooter.Anchor")));
			((System.Windows.Forms.Control)(this.rtbFooter)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rtbFooter.BackgroundImage")));
			this.rtbFooter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtbFooter.Dock")));
			this.rtbFooter.Enabled = ((bool)(resources.GetObject("rtbFooter.Enabled")));
			this.rtbFooter.Font = ((System.Drawing.Font)(resources.GetObject("rtbFooter.Font")));
			this.rtbFooter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtbFooter.ImeMode")));
			this.rtbFooter.Location = ((System.Drawing.Point)(resources.GetObject("rtbFooter.Location")));
			this.rtbFooter.Name = "rtbFooter";
			this.rtbFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rtbFooter.RightToLeft")));
			this.rtbFooter.Rtf = IxroTixResources.OnlineBackupStep3_ShortDesc;
			this.rtbFooter.Size = ((System.Drawing.Size)(resources.GetObject("rtbFooter.Size")));
			this.rtbFooter.TabIndex = ((int)(resources.GetObject("rtbFooter.TabIndex")));
			this.rtbFooter.Visible = ((bool)(resources.GetObject("rtbFooter.Visible")));
			// 
			// lblEmailBackupReports
			// 
			this.lblEmailBackupReports.AccessibleDescription = resources.GetString("lblEmailBackupReports.AccessibleDescription");
			this.lblEmailBackupReports.AccessibleName = resources.GetString("lblEmailBackupReports.AccessibleName");
			this.lblEmailBackupReports.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmailBackupReports.Anchor")));
			this.lblEmailBackupReports.AutoSize = ((bool)(resources.GetObject("lblEmailBackupReports.AutoSize")));
			this.lblEmailBackupReports.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmailBackupReports.Dock")));
			this.lblEmailBackupReports.Enabled = ((bool)(resources.GetObject("lblEmailBackupReports.Enabled")));
			this.lblEmailBackupReports.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailBackupReports.Font")));
			this.lblEmailBackupReports.Image = ((System.Drawing.Image)(resources.GetObject("lblEmailBackupReports.Image")));
			this.lblEmailBackupReports.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailBackupReports.ImageAlign")));
			this.lblEmailBackupReports.ImageIndex = ((int)(resources.GetObject("lblEmailBackupReports.ImageIndex")));
			this.lblEmailBackupReports.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmailBackupReports.ImeMode")));
			this.lblEmailBackupReports.Location = ((System.Drawing.Point)(resources.GetObject("lblEmailBackupReports.Location")));
			this.lblEmailBackupReports.Name = "lblEmailBackupReports";
			this.lblEmailBackupReports.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmailBackupReports.RightToLeft")));
			this.lblEmailBackupReports.Size = ((System.Drawing.Size)(resources.GetObject("lblEmailBackupReports.Size")));
			this.lblEmailBackupReports.TabIndex = ((int)(resources.GetObject("lblEmailBackupReports.TabIndex")));
			this.lblEmailBackupReports.Text = resources.GetString("lblEmailBackupReports.Text");
			this.lblEmailBackupReports.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailBackupReports.TextAlign")));
			this.lblEmailBackupReports.Visible = ((bool)(resources.GetObject("lblEmailBackupReports.Visible")));
			// 
			// IxroTixOnlineBackupStep3
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lblEmailBackupReports);
			this.Controls.Add(this.rtbFooter);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "IxroTixOnlineBackupStep3";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.lblEmail, 0);
			this.Controls.SetChildIndex(this.txtEmail, 0);
			this.Controls.SetChildIndex(this.rtbFooter, 0);
			this.Controls.SetChildIndex(this.lblEmailBackupReports, 0);
			this.Controls.SetChildIndex(this.grpEmail, 0);
			this.Controls.SetChildIndex(this.ucRadioSpeedControl, 0);
			this.Controls.SetChildIndex(this.chkAutomatic, 0);
			this.ResumeLayout(false);
		}
		#endregion		
	}
}
