/*
 * Builds a wizard page on top of the inherited online backup step. It reuses that step's controls
 * and adds a rich text footer and a title label inside the progress panel. InitializeComponent
 * loads their layout and text from resources. The page reports a fixed step index and a footer
 * string through IIxroTixWizardStep.
 */
using System.Windows.Forms;
using CyveTix.Backup;
using CyveTix.Properties;

namespace CyveTix.Backup
{
	/// <summary>
	/// Summary description for IxroTixOnlineBackupStep1.
	/// </summary>
	public class IxroTixOnlineBackupStep1 : OnlineBackupStep1, IIxroTixWizardStep
	{
		private NordaRix.RichTextBoxNotEdit rtfFooter;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label lblTitle;

		public IxroTixOnlineBackupStep1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region IIxroTixWizardStep Implementation
		public int StepIndex
		{
			get { return 0; }
		}

		public string Footer
		{
			// Read through the generated resource class on each access, so the string follows the
			// current UI culture.
			get { return IxroTixResources.IxroTix_BackupStep1_Footer; }
		}
	
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check keeps it from being
				// dereferenced while null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base class's own cleanup always
			// happens.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineBackupStep1));
            this.rtfFooter = new NordaRix.RichTextBoxNotEdit();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAuto
            // 
            this.chkAuto.Location = ((System.Drawing.Point)(resources.GetObject("chkAuto.Location")));
            this.chkAuto.Name = "chkAuto";
            // 
            // lblAction
            // 
            this.lblAction.Name = "lblAction";
            this.lblAction.Text = resources.GetString("lblAction.Text");
            this.lblAction.Visible = ((bool)(resources.GetObject("lblAction.Visible")));
            // 
            // ucDirsAndFilesProtect
            // 
            this.ucDirsAndFilesProtect.Location = ((System.Drawing.Point)(resources.GetObject("ucDirsAndFilesProtect.Location")));
            this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
            this.ucDirsAndFilesProtect.Size = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.Size")));
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.lblTitle);
            this.pnlProgress.Location = ((System.Drawing.Point)(resources.GetObject("pnlProgress.Location")));
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = ((System.Drawing.Size)(resources.GetObject("pnlProgress.Size")));
            this.pnlProgress.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlProgress.Controls.SetChildIndex(this.chkAuto, 0);
            this.pnlProgress.Controls.SetChildIndex(this.lblAction, 0);
            // 
            // rtfFooter
            // 
            this.rtfFooter.AccessibleDescription = ((string)(resources.GetObject("rtfFooter.AccessibleDescription")));
            this.rtfFooter.AccessibleName = ((string)(resources.GetObject("rtfFooter.AccessibleName")));
            this.rtfFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rtfFooter.Anchor")));
            this.rtfFooter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rtfFooter.BackgroundImage")));
            this.rtfFooter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtfFooter.Dock")));
            this.rtfFooter.Enabled = ((bool)(resources.GetObject("rtfFooter.Enabled")));
            this.rtfFooter.Font = ((System.Drawing.Font)(resources.GetObject("rtfFooter.Font")));
            this.rtfFooter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtfFooter.ImeMode")));
            this.rtfFooter.Location = ((System.Drawing.Point)(resources.GetObject("rtfFooter.Location")));
            this.rtfFooter.Name = "rtfFooter";
            this.rtfFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rtfFooter.RightToLeft")));
            this.rtfFooter.Rtf = global::CyveTix.Properties.IxroTixResources.OnlineBackupStep1_ShortDesc;
            this.rtfFooter.Size = ((System.Drawing.Size)(resources.GetObject("rtfFooter.Size")));
            this.rtfFooter.TabIndex = ((int)(resources.GetObject("rtfFooter.TabIndex")));
            this.rtfFooter.Visible = ((bool)(resources.GetObject("rtfFooter.Visible")));
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = ((string)(resources.GetObject("lblTitle.AccessibleDescription")));
            this.lblTitle.AccessibleName = ((string)(resources.GetObject("lblTitle.AccessibleName")));
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
            this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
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
            // IxroTixOnlineBackupStep1
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.rtfFooter);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "IxroTixOnlineBackupStep1";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.rtfFooter, 0);
            this.Controls.SetChildIndex(this.ucDirsAndFilesProtect, 0);
            this.Controls.SetChildIndex(this.pnlProgress, 0);
            this.pnlProgress.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
