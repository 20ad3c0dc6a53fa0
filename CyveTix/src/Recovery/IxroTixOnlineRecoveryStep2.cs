/*
 * Branded second page of the online recovery wizard, built on OnlineRecoveryStep2 and its file
 * tree. Its layout adds a read-only rich text header with branded RTF and resizes the inherited
 * tree from resources. It then orders the children so the tree sits in front and the header just
 * behind it. Through IIxroTixWizardStep it reports position 1 and its own footer.
 */
#region Using directives

using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using NordaRix;
using LanriVo;
using SOSLibrary;
using SOSLibrary.SosClasses;

using CyveTix.Properties;

#endregion

namespace CyveTix.Recovery
{
	/// <summary>
	/// Summary description for IxroTixOnlineRecoveryStep2.
	/// </summary>
	public class IxroTixOnlineRecoveryStep2 : OnlineRecoveryStep2, IIxroTixWizardStep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private RichTextBoxNotEdit rtbHeader;
		/// <summary>
		/// rtbHeader is not tracked here. As a child in Controls, it is disposed along with the
		/// page.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Branded second page. It adds rtbHeader with branded text next to the base tree.
		/// </summary>
		public IxroTixOnlineRecoveryStep2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region IIxroTixWizardStep Members

		/// <summary>
		/// This is position 1, after the search page at 0.
		/// </summary>
		public int StepIndex
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Footer text shown by the branded wizard while this page is active.
		/// </summary>
		public string Footer
		{
			get
			{
				return IxroTixResources.IxroTix_RecoveryStep2_Footer;
			}
		}

		#endregion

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
			// This always runs, so the page's child controls, the header and the tree, are
			// disposed with it.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineRecoveryStep2));
            this.rtbHeader = new NordaRix.RichTextBoxNotEdit();
            this.SuspendLayout();
            // 
            // ucDirsAndFilesProtect
            // 
            this.ucDirsAndFilesProtect.Location = ((System.Drawing.Point)(resources.GetObject("ucDirsAndFilesProtect.Location")));
            this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
            this.ucDirsAndFilesProtect.Size = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.Size")));
            // 
            // rtbHeader
            // 
            this.rtbHeader.AccessibleDescription = resources.GetString("rtbHeader.AccessibleDescription");
            this.rtbHeader.AccessibleName = resources.GetString("rtbHeader.AccessibleName");
            this.rtbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rtbHeader.Anchor")));
            this.rtbHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rtbHeader.BackgroundImage")));
            this.rtbHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtbHeader.Dock")));
            this.rtbHeader.Enabled = ((bool)(resources.GetObject("rtbHeader.Enabled")));
            this.rtbHeader.Font = ((System.Drawing.Font)(resources.GetObject("rtbHeader.Font")));
            this.rtbHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtbHeader.ImeMode")));
            this.rtbHeader.Location = ((System.Drawing.Point)(resources.GetObject("rtbHeader.Location")));
            this.rtbHeader.Name = "rtbHeader";
            this.rtbHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rtbHeader.RightToLeft")));
            this.rtbHeader.Rtf = global::CyveTix.Properties.IxroTixResources.OnlineRecoveryStep2_DescTop;
            this.rtbHeader.Size = ((System.Drawing.Size)(resources.GetObject("rtbHeader.Size")));
            this.rtbHeader.TabIndex = ((int)(resources.GetObject("rtbHeader.TabIndex")));
            this.rtbHeader.Visible = ((bool)(resources.GetObject("rtbHeader.Visible")));
            // 
            // IxroTixOnlineRecoveryStep2
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.rtbHeader);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "IxroTixOnlineRecoveryStep2";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.rtbHeader, 0);
            this.Controls.SetChildIndex(this.ucDirsAndFilesProtect, 0);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
