/*
 * Branded first page of the online recovery wizard, built on OnlineRecoveryStep1 and its search
 * controls. Its designer layout loads the header and search-description RTF from IxroTixResources
 * and places the inherited controls from resources. The constructor then sets the info image.
 * Through IIxroTixWizardStep it reports wizard position 0 and a page-specific footer.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using LanriVo;
using NordaRix;
using SOSLibrary;
using SOSLibrary.SosClasses;

using CyveTix.Properties;

#endregion

namespace CyveTix.Recovery
{
	/// <summary>
	/// Summary description for IxroTixOnlineRecoveryStep1.
	/// </summary>
	public class IxroTixOnlineRecoveryStep1 : OnlineRecoveryStep1, IIxroTixWizardStep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Branded first page. It reuses the base search page and swaps in the branded texts, image
		/// and footer.
		/// </summary>
		public IxroTixOnlineRecoveryStep1()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// This runs after InitializeComponent because that method sets InfoImage to null,
			// which would overwrite an earlier assignment.
			ucSearchFile.DescriptionBox.InfoImage = ImageResource.IxroTix.Info;
		}

		#region IIxroTixWizardStep Members

		/// <summary>
		/// This is the page's position in the branded wizard. The second page returns 1.
		/// </summary>
		public int StepIndex
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Branded footer text for this page, read from IxroTixResources each time it is requested.
		/// </summary>
		public string Footer
		{
			get
			{
				return IxroTixResources.IxroTix_RecoveryStep1_Footer;
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// This always runs, so the base page releases its own controls in both cases.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineRecoveryStep1));
			this.SuspendLayout();
			// 
			// mcBackups
			// 
			this.mcBackups.Location = ((System.Drawing.Point)(resources.GetObject("mcBackups.Location")));
			this.mcBackups.Name = "mcBackups";
			// 
			// ucWaitButton
			// 
			this.ucWaitButton.Location = ((System.Drawing.Point)(resources.GetObject("ucWaitButton.Location")));
			this.ucWaitButton.Name = "ucWaitButton";
			// 
			// ucSearchFile
			// 
			this.ucSearchFile.BoldLabels = true;
			this.ucSearchFile.DescriptionBox.AccessibleDescription = resources.GetString("ucSearchFile.DescriptionBox.AccessibleDescription");
			this.ucSearchFile.DescriptionBox.AccessibleName = resources.GetString("ucSearchFile.DescriptionBox.AccessibleName");
			this.ucSearchFile.DescriptionBox.AllowBold = true;
			this.ucSearchFile.DescriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSearchFile.DescriptionBox.Anchor")));
			this.ucSearchFile.DescriptionBox.AutoScroll = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScroll")));
			this.ucSearchFile.DescriptionBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMargin")));
			this.ucSearchFile.DescriptionBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMinSize")));
			this.ucSearchFile.DescriptionBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(231)));
			this.ucSearchFile.DescriptionBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSearchFile.DescriptionBox.BackgroundImage")));
			this.ucSearchFile.DescriptionBox.BorderColor = System.Drawing.Color.Black;
			this.ucSearchFile.DescriptionBox.BorderThickness = 1;
			this.ucSearchFile.DescriptionBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSearchFile.DescriptionBox.Dock")));
			this.ucSearchFile.DescriptionBox.Enabled = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.Enabled")));
			this.ucSearchFile.DescriptionBox.Font = ((System.Drawing.Font)(resources.GetObject("ucSearchFile.DescriptionBox.Font")));
			this.ucSearchFile.DescriptionBox.ImageMarginLeft = 10;
			this.ucSearchFile.DescriptionBox.ImageMarginTop = 10;
			this.ucSearchFile.DescriptionBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSearchFile.DescriptionBox.ImeMode")));
			this.ucSearchFile.DescriptionBox.InfoImage = null;
			this.ucSearchFile.DescriptionBox.Location = ((System.Drawing.Point)(resources.GetObject("ucSearchFile.DescriptionBox.Location")));
			this.ucSearchFile.DescriptionBox.Name = "lblDescription";
			this.ucSearchFile.DescriptionBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSearchFile.DescriptionBox.RightToLeft")));
			this.ucSearchFile.DescriptionBox.Rtf = IxroTixResources.OnlineRecoveryStep1_DescBot;
			this.ucSearchFile.DescriptionBox.Size = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.Size")));
			this.ucSearchFile.DescriptionBox.TabIndex = ((int)(resources.GetObject("ucSearchFile.DescriptionBox.TabIndex")));
			this.ucSearchFile.DescriptionBox.TextMarginBottom = 5;
			this.ucSearchFile.DescriptionBox.TextMarginLeft = 5;
			this.ucSearchFile.DescriptionBox.TextMarginRigth = 20;
			this.ucSearchFile.DescriptionBox.TextMarginTop = 15;
			this.ucSearchFile.DescriptionBox.Visible = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.Visible")));
			this.ucSearchFile.Location = ((System.Drawing.Point)(resources.GetObject("ucSearchFile.Location")));
			this.ucSearchFile.Name = "ucSearchFile";
			this.ucSearchFile.Size = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.Size")));
			// 
			// lblHeader
			// 
			this.lblHeader.AllowBold = true;
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Rtf = IxroTixResources.OnlineRecoveryStep1_DescTop;
			this.lblHeader.Size = ((System.Drawing.Size)(resources.GetObject("lblHeader.Size")));
			// 
			// IxroTixOnlineRecoveryStep1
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
			this.Name = "IxroTixOnlineRecoveryStep1";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
