/*
 * Partner-branded variant of the second backup wizard page. It reuses the base schedule page and
 * adds a rich-text footer and a frequency label. It sets a clock icon on the schedule description
 * and reports step index 1 and its footer text through the wizard-step interface.
 */
using System;
using System.Windows.Forms;
using NordaRix;
using LanriVo;
using CyveTix.Properties;

namespace CyveTix.Backup
{
	public class IxroTixOnlineBackupStep2 : OnlineBackupStep2, IIxroTixWizardStep
	{
		private RichTextBoxNotEdit rtbFooter;
		private System.Windows.Forms.Label lblFrequencyTiming;
		private System.ComponentModel.IContainer components;

		public IxroTixOnlineBackupStep2()
		{
			InitializeComponent();

			// icon clock
			lblScheduleDescription.InfoImage = ImageResource.IxroTix.Clock;			
		}

		/// <summary>
		/// Place among the partner wizard pages; IxroTixOnlineBackupStep3 returns 2, so keep the
		/// two in sequence.
		/// </summary>
		public int StepIndex
		{
			get {return 1;}
		}

		/// <summary>
		/// Comes from the resource table on its own; rtbFooter's RTF is loaded from a different
		/// resource entry in InitializeComponent.
		/// </summary>
		public string Footer
		{
			get {return IxroTixResources.IxroTix_BackupStep2_Footer;}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineBackupStep2));
			this.rtbFooter = new RichTextBoxNotEdit();
			this.lblFrequencyTiming = new System.Windows.Forms.Label();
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
			// 
			// chkAllow
			// 
			((System.Windows.Forms.Control)(this.chkAllow)).Location = ((System.Drawing.Point)(resources.GetObject("chkAllow.Location")));
			((System.Windows.Forms.Control)(this.chkAllow)).Name = "chkAllow";
			((System.Windows.Forms.Control)(this.chkAllow)).Size = ((System.Drawing.Size)(resources.GetObject("chkAllow.Size")));
			// 
			// lblScheduleDescription
			// 
			this.lblScheduleDescription.AllowBold = true;
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblScheduleDescription.Anchor")));
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(231)));
			this.lblScheduleDescription.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(153)), ((System.Byte)(153)));
			this.lblScheduleDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).Location = ((System.Drawing.Point)(resources.GetObject("lblScheduleDescription.Location")));
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).Name = "lblScheduleDescription";
			((System.Windows.Forms.Control)(this.lblScheduleDescription)).Size = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.Size")));
			this.lblScheduleDescription.TextMarginLeft = 5;
			// 
			// chkAllowToRun
			// 
			((System.Windows.Forms.Control)(this.chkAllowToRun)).Location = ((System.Drawing.Point)(resources.GetObject("chkAllowToRun.Location")));
			((System.Windows.Forms.Control)(this.chkAllowToRun)).Name = "chkAllowToRun";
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
			this.rtbFooter.Rtf = IxroTixResources.OnlineBackupStep2_ShortDesc;
			this.rtbFooter.Size = ((System.Drawing.Size)(resources.GetObject("rtbFooter.Size")));
			this.rtbFooter.TabIndex = ((int)(resources.GetObject("rtbFooter.TabIndex")));
			this.rtbFooter.Visible = ((bool)(resources.GetObject("rtbFooter.Visible")));
			// 
			// lblFrequencyTiming
			// 
			this.lblFrequencyTiming.AccessibleDescription = resources.GetString("lblFrequencyTiming.AccessibleDescription");
			this.lblFrequencyTiming.AccessibleName = resources.GetString("lblFrequencyTiming.AccessibleName");
			this.lblFrequencyTiming.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFrequencyTiming.Anchor")));
			this.lblFrequencyTiming.AutoSize = ((bool)(resources.GetObject("lblFrequencyTiming.AutoSize")));
			this.lblFrequencyTiming.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFrequencyTiming.Dock")));
			this.lblFrequencyTiming.Enabled = ((bool)(resources.GetObject("lblFrequencyTiming.Enabled")));
			this.lblFrequencyTiming.Font = ((System.Drawing.Font)(resources.GetObject("lblFrequencyTiming.Font")));
			this.lblFrequencyTiming.Image = ((System.Drawing.Image)(resources.GetObject("lblFrequencyTiming.Image")));
			this.lblFrequencyTiming.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFrequencyTiming.ImageAlign")));
			this.lblFrequencyTiming.ImageIndex = ((int)(resources.GetObject("lblFrequencyTiming.ImageIndex")));
			this.lblFrequencyTiming.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFrequencyTiming.ImeMode")));
			this.lblFrequencyTiming.Location = ((System.Drawing.Point)(resources.GetObject("lblFrequencyTiming.Location")));
			this.lblFrequencyTiming.Name = "lblFrequencyTiming";
			this.lblFrequencyTiming.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFrequencyTiming.RightToLeft")));
			this.lblFrequencyTiming.Size = ((System.Drawing.Size)(resources.GetObject("lblFrequencyTiming.Size")));
			this.lblFrequencyTiming.TabIndex = ((int)(resources.GetObject("lblFrequencyTiming.TabIndex")));
			this.lblFrequencyTiming.Text = resources.GetString("lblFrequencyTiming.Text");
			this.lblFrequencyTiming.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFrequencyTiming.TextAlign")));
			this.lblFrequencyTiming.Visible = ((bool)(resources.GetObject("lblFrequencyTiming.Visible")));
			// 
			// IxroTixOnlineBackupStep2
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lblFrequencyTiming);
			this.Controls.Add(this.rtbFooter);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "IxroTixOnlineBackupStep2";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.rtbFooter, 0);
			this.Controls.SetChildIndex(this.lblFrequencyTiming, 0);
			this.Controls.SetChildIndex(this.lblScheduleDescription, 0);
			this.Controls.SetChildIndex(this.grpAllow, 0);
			this.Controls.SetChildIndex(this.chkAllowToRun, 0);
			this.Controls.SetChildIndex(this.ucSheduleEdit, 0);
			this.Controls.SetChildIndex(this.chkAllow, 0);
			this.ResumeLayout(false);
		}
		#endregion		

		protected override string PrefixScheduleDescription
		{
			// \par is the RTF paragraph mark, so text that follows the base prefix starts on a new
			// paragraph.
			get {return base.PrefixScheduleDescription + @"\par";}
		}
	}
}
