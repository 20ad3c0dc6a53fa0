/*
 * Adapts the online recovery summary page for the IxroTix wizard. The base constructor builds the
 * path control and details box first. This class's InitializeComponent then restyles the details
 * box, adds a footer label laid out from its own resources, and reorders the children so the
 * details box is frontmost. StepIndex and Footer return fixed values.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using LanriVo;
using System.ComponentModel;
using CyveTix.Properties;

namespace CyveTix.Recovery
{
    public class IxroTixOnlineRecoveryStep3 : OnlineRecoveryStep3, IIxroTixWizardStep
    {
        private Label lblFooter;
        private IContainer components;        

        public IxroTixOnlineRecoveryStep3()
        {
            InitializeComponent();
            // This runs after the base constructor, whose InitializeComponent sets InfoImage to
            // null.
            lblDetails.InfoImage = ImageResource.IxroTix.Info;
        }

        public int StepIndex
        {
            get { return 2; }
        }

        public string Footer
        {
            get { return CyveTix.Properties.IxroTixResources.IxroTix_RecoveryStep3_Footer; }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        private void InitializeComponent()
        {
            System.Resources.ResourceManager res_man = new System.Resources.ResourceManager(typeof(IxroTixOnlineRecoveryStep3));
            this.lblFooter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ucRecoverPath
            // 
            this.ucRecoverPath.Name = "ucRecoverPath";
            // 
            // lblDetails
            // 
            this.lblDetails.AllowBold = true;
            this.lblDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDetails.ImageMarginLeft = 15;
            this.lblDetails.ImageMarginTop = 15;
            this.lblDetails.Location = ((System.Drawing.Point)(res_man.GetObject("lblDetails.Location")));
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Rtf = CyveTix.Properties.Resources.OnlineRecoveryStep3_Summary;
            this.lblDetails.Size = ((System.Drawing.Size)(res_man.GetObject("lblDetails.Size")));
            this.lblDetails.TextMarginRigth = 25;
            this.lblDetails.TextMarginTop = 15;
            // 
            // lblFooter
            // 
            this.lblFooter.AccessibleDescription = ((string)(res_man.GetObject("lblFooter.AccessibleDescription")));
            this.lblFooter.AccessibleName = ((string)(res_man.GetObject("lblFooter.AccessibleName")));
            this.lblFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("lblFooter.Anchor")));
            this.lblFooter.AutoSize = ((bool)(res_man.GetObject("lblFooter.AutoSize")));
            this.lblFooter.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("lblFooter.Dock")));
            this.lblFooter.Enabled = ((bool)(res_man.GetObject("lblFooter.Enabled")));
            this.lblFooter.Font = ((System.Drawing.Font)(res_man.GetObject("lblFooter.Font")));
            this.lblFooter.Image = ((System.Drawing.Image)(res_man.GetObject("lblFooter.Image")));
            this.lblFooter.ImageAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("lblFooter.ImageAlign")));
            this.lblFooter.ImageIndex = ((int)(res_man.GetObject("lblFooter.ImageIndex")));
            this.lblFooter.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("lblFooter.ImeMode")));
            this.lblFooter.Location = ((System.Drawing.Point)(res_man.GetObject("lblFooter.Location")));
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("lblFooter.RightToLeft")));
            this.lblFooter.Size = ((System.Drawing.Size)(res_man.GetObject("lblFooter.Size")));
            this.lblFooter.TabIndex = ((int)(res_man.GetObject("lblFooter.TabIndex")));
            this.lblFooter.Text = res_man.GetString("lblFooter.Text");
            this.lblFooter.TextAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("lblFooter.TextAlign")));
            this.lblFooter.Visible = ((bool)(res_man.GetObject("lblFooter.Visible")));
            // 
            // IxroTixOnlineRecoveryStep3
            // 
            this.AccessibleDescription = ((string)(res_man.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(res_man.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(res_man.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(res_man.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(res_man.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblFooter);
            this.Enabled = ((bool)(res_man.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(res_man.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(res_man.GetObject("$this.Location")));
            this.Name = "IxroTixOnlineRecoveryStep3";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(res_man.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.lblFooter, 0);
            this.Controls.SetChildIndex(this.ucRecoverPath, 0);
            this.Controls.SetChildIndex(this.lblDetails, 0);
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
    }
}
