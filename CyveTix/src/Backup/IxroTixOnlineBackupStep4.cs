/*
 * Adapts the online backup finish step for the IxroTix wizard by adding a footer label inside
 * pctBackground, reporting a fixed step position and footer text through IIxroTixWizardStep, and
 * ignoring the radio choice so finishing leads to the home page. The base constructor runs first,
 * so this class's InitializeComponent then overrides the base layout with values from this class's
 * own resource file.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyveTix.Properties;
using LanriVo;

namespace CyveTix.Backup
{
    /// <summary>
    /// Partner variant that adds lblFooter and a fixed StepIndex.
    /// </summary>
    public class IxroTixOnlineBackupStep4 : OnlineBackupStep4, IIxroTixWizardStep
    {
        /// <summary>
        /// Created in InitializeComponent and added to pctBackground. Its text and layout come from
        /// this class's resource file.
        /// </summary>
        private Label lblFooter;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Always returns GoToHomePage, whichever radio is selected.
        /// </summary>
        public override FinishResult GetResultType
        {
            get
            {
                return FinishResult.GoToHomePage;
            }
        }

        #region IIxroTixWizardStep Members

        public int StepIndex
        {
            get { return 3; }
        }

        /// <summary>
        /// This string comes from IxroTixResources and is separate from lblFooter.Text, which
        /// InitializeComponent loads from this class's own resources.
        /// </summary>
        public string Footer
        {
            get { return CyveTix.Properties.IxroTixResources.IxroTix_BackupStep4_Footer; }
        }

        #endregion

        public IxroTixOnlineBackupStep4()
        {
            this.InitializeComponent();
            // Set after InitializeComponent so it replaces the text loaded from resources.
            this.chkRunNow.Text = CyveTix.Properties.Resources.BackupWizard_RunBackupNow;
            // Set after InitializeComponent, so it replaces any image the designer code left on
            // lblDetails.
            lblDetails.InfoImage = ImageResource.IxroTix.Info;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This disposes only this class's own components field. The base class disposes its
            // own through base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineBackupStep4));
			this.lblFooter = new System.Windows.Forms.Label();
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucUltraProgress
			// 
			this.ucUltraProgress.Location = ((System.Drawing.Point)(resources.GetObject("ucUltraProgress.Location")));
			this.ucUltraProgress.Name = "ucUltraProgress";
			this.ucUltraProgress.Size = ((System.Drawing.Size)(resources.GetObject("ucUltraProgress.Size")));
			// 
			// lblDetails
			// 
			this.lblDetails.AllowBold = true;
			this.lblDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDetails.Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
			// 
			// columnHeaderPath
			// 
			this.columnHeaderPath.Width = ((int)(resources.GetObject("columnHeaderPath.Width")));
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Width = ((int)(resources.GetObject("columnHeaderType.Width")));
			// 
			// columnDateModified
			// 
			this.columnDateModified.Width = ((int)(resources.GetObject("columnDateModified.Width")));
			// 
			// lvwProtectList
			// 
			this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
			this.lvwProtectList.Name = "lvwProtectList";
			this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
			// 
			// pctBackground
			// 
			this.pctBackground.Controls.Add(this.lblFooter);
			this.pctBackground.Name = "pctBackground";
			this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
			this.pctBackground.Controls.SetChildIndex(this.chkRunNow, 0);
			this.pctBackground.Controls.SetChildIndex(this.lblFooter, 0);
			this.pctBackground.Controls.SetChildIndex(this.lblDetails, 0);
			this.pctBackground.Controls.SetChildIndex(this.lvwProtectList, 0);
			this.pctBackground.Controls.SetChildIndex(this.pnlControls, 0);
			// 
			// rdoWizard
			// 
			this.rdoWizard.Name = "rdoWizard";
			// 
			// rdoClassic
			// 
			this.rdoClassic.Name = "rdoClassic";
			this.rdoClassic.Text = resources.GetString("rdoClassic.Text");
			// 
			// rdoCloseValsafen
			// 
			this.rdoCloseSos.Name = "rdoCloseSos";
			// 
			// chkRunNow
			// 
			this.chkRunNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRunNow.Anchor")));
			this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
			this.chkRunNow.Size = ((System.Drawing.Size)(resources.GetObject("chkRunNow.Size")));
			this.chkRunNow.Name = "chkRunNow";
			// 
			// pnlControls
			// 
			this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.Size = ((System.Drawing.Size)(resources.GetObject("pnlControls.Size")));
			this.pnlControls.Visible = ((bool)(resources.GetObject("pnlControls.Visible")));
			// 
			// lblFooter
			// 
			this.lblFooter.AccessibleDescription = resources.GetString("lblFooter.AccessibleDescription");
			this.lblFooter.AccessibleName = resources.GetString("lblFooter.AccessibleName");
			this.lblFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFooter.Anchor")));
			this.lblFooter.AutoSize = ((bool)(resources.GetObject("lblFooter.AutoSize")));
			this.lblFooter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFooter.Dock")));
			this.lblFooter.Enabled = ((bool)(resources.GetObject("lblFooter.Enabled")));
			this.lblFooter.Font = ((System.Drawing.Font)(resources.GetObject("lblFooter.Font")));
			this.lblFooter.Image = ((System.Drawing.Image)(resources.GetObject("lblFooter.Image")));
			this.lblFooter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooter.ImageAlign")));
			this.lblFooter.ImageIndex = ((int)(resources.GetObject("lblFooter.ImageIndex")));
			this.lblFooter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFooter.ImeMode")));
			this.lblFooter.Location = ((System.Drawing.Point)(resources.GetObject("lblFooter.Location")));
			this.lblFooter.Name = "lblFooter";
			this.lblFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFooter.RightToLeft")));
			this.lblFooter.Size = ((System.Drawing.Size)(resources.GetObject("lblFooter.Size")));
			this.lblFooter.TabIndex = ((int)(resources.GetObject("lblFooter.TabIndex")));
			this.lblFooter.Text = resources.GetString("lblFooter.Text");
			this.lblFooter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooter.TextAlign")));
			this.lblFooter.Visible = ((bool)(resources.GetObject("lblFooter.Visible")));
			// 
			// IxroTixOnlineBackupStep4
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
			this.Name = "IxroTixOnlineBackupStep4";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pctBackground.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

    }
}
