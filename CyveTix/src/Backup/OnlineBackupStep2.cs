/*
 * Second page of the online backup wizard, built on the scheduler control. The constructor turns
 * on double-buffered user painting, allows a transparent background and sets white text. The page
 * supplies the prefix for the schedule description, and ToString condenses the chosen schedule
 * into a short summary. Title and Desc come from resources, with the application name inserted
 * into Desc.
 */
using System;
using System.Windows.Forms;
using LanriVo;
using CyveTix.Properties;

namespace CyveTix.Backup
{
	public class OnlineBackupStep2 : OnlineBackupSheduler, ISOSWizardStep
	{
		private System.ComponentModel.IContainer components;

		public OnlineBackupStep2()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.ResizeRedraw,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.UserPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			ucSheduleEdit.SetTransparent();						
			this.ForeColor = System.Drawing.Color.White;
		}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupStep2));
			this.SuspendLayout();
			// 
			// ucSheduleEdit
			// 
			((System.Windows.Forms.Control)(this.ucSheduleEdit)).Location = ((System.Drawing.Point)(resources.GetObject("ucSheduleEdit.Location")));
			((System.Windows.Forms.Control)(this.ucSheduleEdit)).Name = "ucSheduleEdit";
			((System.Windows.Forms.Control)(this.ucSheduleEdit)).Size = ((System.Drawing.Size)(resources.GetObject("ucSheduleEdit.Size")));
			// 
			// grpAllow
			// 
			this.grpAllow.Location = ((System.Drawing.Point)(resources.GetObject("grpAllow.Location")));
			this.grpAllow.Name = "grpAllow";
			this.grpAllow.Size = ((System.Drawing.Size)(resources.GetObject("grpAllow.Size")));
			this.grpAllow.Visible = ((bool)(resources.GetObject("grpAllow.Visible")));
			// 
			// chkAllow
			// 
			((System.Windows.Forms.Control)(this.chkAllow)).Location = ((System.Drawing.Point)(resources.GetObject("chkAllow.Location")));
			((System.Windows.Forms.Control)(this.chkAllow)).Name = "chkAllow";
			((System.Windows.Forms.Control)(this.chkAllow)).Size = ((System.Drawing.Size)(resources.GetObject("chkAllow.Size")));
			// 
			// lblScheduleDescription
			// 
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).Location = ((System.Drawing.Point)(resources.GetObject("lblScheduleDescription.Location")));
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).Name = "lblScheduleDescription";
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).Size = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.Size")));
			// 
			// chkAllowToRun
			// 
			((System.Windows.Forms.Control)(this.chkAllowToRun)).Location = ((System.Drawing.Point)(resources.GetObject("chkAllowToRun.Location")));
			((System.Windows.Forms.Control)(this.chkAllowToRun)).Name = "chkAllowToRun";
			((System.Windows.Forms.Control)(this.chkAllowToRun)).Size = ((System.Drawing.Size)(resources.GetObject("chkAllowToRun.Size")));
			((System.Windows.Forms.Control)(this.chkAllowToRun)).TabIndex = ((int)(resources.GetObject("chkAllowToRun.TabIndex")));
			// 
			// OnlineBackupStep2
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupStep2";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

		protected override string PrefixScheduleDescription
		{
			// The partner subclass overrides this and appends an RTF paragraph break to the value
			// returned here.
			get {return Resources.OnlineBackup_Sheduler_RunMyBackup;}
		}
	
		#region ISOSWizardStep Members

		public virtual string Title
		{
			get
			{
				return CyveTix.Properties.VALSAFENResources.OnlineBackupStep2_Title;
			}
		}

		public virtual string Desc
		{
			get
			{
				return string.Format(CyveTix.Properties.VALSAFENResources.OnlineBackupStep2_Desc, AppSettings.ApplicationName);
			}
		}

		#endregion

		/// <summary>
		/// Return short description of Step2
		/// </summary>
		public override string ToString()
		{
			// An unchecked chkAllow gives an empty summary, whatever the schedule settings are.
			if (!chkAllow.Checked)
				return string.Empty;

			System.Text.StringBuilder s = new System.Text.StringBuilder(TimeDescription);

			// Example: with both boxes checked, the result is TimeDescription, a newline, then the
			// allow-to-run resource text.
			if (chkAllowToRun.Checked)
			{
				s.Append(Environment.NewLine);
				s.Append(Resources.OnlineBackup_Sheduler_AllowToRun);
			}

			return s.ToString();
		}
	}
}
