/*
 * A Windows Forms wizard page that builds on the base online-recovery first step. The constructor
 * lays out two extra section labels from the resource file, then overrides the header text and the
 * search control's field captions. Title and Desc supply the page texts from WiseResources, and
 * Desc inserts the application name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using NordaRix;
using LanriVo;
using CyveTix.Properties;

namespace CyveTix.Recovery
{
	public class WiseOnlineRecoveryStep1 : OnlineRecoveryStep1
	{
		/// <summary>
		/// Section captions added by this page; their text, position and visibility come from the
		/// resource file.
		/// </summary>
		private System.Windows.Forms.Label lblSearchByDate;
		private System.Windows.Forms.Label lblOtherFilters;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WiseOnlineRecoveryStep1()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Set after InitializeComponent so it replaces the header text assigned by the
			// designer or base class.
			lblHeader.Rtf = "{\\rtf1 To browse all files backed up, simply click Next. You can also search your online backup by date, or by the other filters provided below.}";

			// Captions for the search control's name, size and type filter fields.
			ucSearchFile.FileNameTitle = "File name (all or part):";
			ucSearchFile.SizeTitle = "File size:";
			ucSearchFile.TypeTitle = "File type:";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, never from the finalizer.
			if( disposing )
			{
				// This check is needed because InitializeComponent never creates components, so it
				// is still null here.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WiseOnlineRecoveryStep1));
			this.lblSearchByDate = new System.Windows.Forms.Label();
			this.lblOtherFilters = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mcBackups
			// 
			this.mcBackups.Name = "mcBackups";
			// 
			// ucWaitButton
			// 
			this.ucWaitButton.Name = "ucWaitButton";
			// 
			// ucSearchFile.DescriptionBox
			// 
			this.ucSearchFile.DescriptionBox.AccessibleDescription = ((string)(resources.GetObject("ucSearchFile.DescriptionBox.AccessibleDescription")));
			this.ucSearchFile.DescriptionBox.AccessibleName = ((string)(resources.GetObject("ucSearchFile.DescriptionBox.AccessibleName")));
			this.ucSearchFile.DescriptionBox.AllowBold = false;
			this.ucSearchFile.DescriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSearchFile.DescriptionBox.Anchor")));
			this.ucSearchFile.DescriptionBox.AutoScroll = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScroll")));
			this.ucSearchFile.DescriptionBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMargin")));
			this.ucSearchFile.DescriptionBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMinSize")));
			this.ucSearchFile.DescriptionBox.BackColor = System.Drawing.Color.Transparent;
			this.ucSearchFile.DescriptionBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSearchFile.DescriptionBox.BackgroundImage")));
			this.ucSearchFile.DescriptionBox.BorderColor = System.Drawing.Color.Black;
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
			this.ucSearchFile.DescriptionBox.Rtf = global::CyveTix.Properties.WiseResources.OnlineRecoveryStep1_DescBot;
			this.ucSearchFile.DescriptionBox.Size = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.Size")));
			this.ucSearchFile.DescriptionBox.TabIndex = ((int)(resources.GetObject("ucSearchFile.DescriptionBox.TabIndex")));
			this.ucSearchFile.DescriptionBox.TextMarginRigth = 20;
			this.ucSearchFile.DescriptionBox.TextMarginTop = 15;
			this.ucSearchFile.DescriptionBox.Visible = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.Visible")));
			this.ucSearchFile.Name = "ucSearchFile";
			// 
			// lblHeader
			// 
			this.lblHeader.Name = "lblHeader";
			// 
			// lblSearchByDate
			// 
			this.lblSearchByDate.AccessibleDescription = ((string)(resources.GetObject("lblSearchByDate.AccessibleDescription")));
			this.lblSearchByDate.AccessibleName = ((string)(resources.GetObject("lblSearchByDate.AccessibleName")));
			this.lblSearchByDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSearchByDate.Anchor")));
			this.lblSearchByDate.AutoSize = ((bool)(resources.GetObject("lblSearchByDate.AutoSize")));
			this.lblSearchByDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSearchByDate.Dock")));
			this.lblSearchByDate.Enabled = ((bool)(resources.GetObject("lblSearchByDate.Enabled")));
			this.lblSearchByDate.Font = ((System.Drawing.Font)(resources.GetObject("lblSearchByDate.Font")));
			this.lblSearchByDate.Image = ((System.Drawing.Image)(resources.GetObject("lblSearchByDate.Image")));
			this.lblSearchByDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSearchByDate.ImageAlign")));
			this.lblSearchByDate.ImageIndex = ((int)(resources.GetObject("lblSearchByDate.ImageIndex")));
			this.lblSearchByDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSearchByDate.ImeMode")));
			this.lblSearchByDate.Location = ((System.Drawing.Point)(resources.GetObject("lblSearchByDate.Location")));
			this.lblSearchByDate.Name = "lblSearchByDate";
			this.lblSearchByDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSearchByDate.RightToLeft")));
			this.lblSearchByDate.Size = ((System.Drawing.Size)(resources.GetObject("lblSearchByDate.Size")));
			this.lblSearchByDate.TabIndex = ((int)(resources.GetObject("lblSearchByDate.TabIndex")));
			this.lblSearchByDate.Text = resources.GetString("lblSearchByDate.Text");
			this.lblSearchByDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSearchByDate.TextAlign")));
			this.lblSearchByDate.Visible = ((bool)(resources.GetObject("lblSearchByDate.Visible")));
			// 
			// lblOtherFilters
			// 
			this.lblOtherFilters.AccessibleDescription = ((string)(resources.GetObject("lblOtherFilters.AccessibleDescription")));
			this.lblOtherFilters.AccessibleName = ((string)(resources.GetObject("lblOtherFilters.AccessibleName")));
			this.lblOtherFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOtherFilters.Anchor")));
			this.lblOtherFilters.AutoSize = ((bool)(resources.GetObject("lblOtherFilters.AutoSize")));
			this.lblOtherFilters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOtherFilters.Dock")));
			this.lblOtherFilters.Enabled = ((bool)(resources.GetObject("lblOtherFilters.Enabled")));
			this.lblOtherFilters.Font = ((System.Drawing.Font)(resources.GetObject("lblOtherFilters.Font")));
			this.lblOtherFilters.Image = ((System.Drawing.Image)(resources.GetObject("lblOtherFilters.Image")));
			this.lblOtherFilters.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOtherFilters.ImageAlign")));
			this.lblOtherFilters.ImageIndex = ((int)(resources.GetObject("lblOtherFilters.ImageIndex")));
			this.lblOtherFilters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOtherFilters.ImeMode")));
			this.lblOtherFilters.Location = ((System.Drawing.Point)(resources.GetObject("lblOtherFilters.Location")));
			this.lblOtherFilters.Name = "lblOtherFilters";
			this.lblOtherFilters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOtherFilters.RightToLeft")));
			this.lblOtherFilters.Size = ((System.Drawing.Size)(resources.GetObject("lblOtherFilters.Size")));
			this.lblOtherFilters.TabIndex = ((int)(resources.GetObject("lblOtherFilters.TabIndex")));
			this.lblOtherFilters.Text = resources.GetString("lblOtherFilters.Text");
			this.lblOtherFilters.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOtherFilters.TextAlign")));
			this.lblOtherFilters.Visible = ((bool)(resources.GetObject("lblOtherFilters.Visible")));
			// 
			// WiseOnlineRecoveryStep1
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lblOtherFilters);
			this.Controls.Add(this.lblSearchByDate);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WiseOnlineRecoveryStep1";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.ucSearchFile, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.mcBackups, 0);
			this.Controls.SetChildIndex(this.ucWaitButton, 0);
			this.Controls.SetChildIndex(this.lblSearchByDate, 0);
			this.Controls.SetChildIndex(this.lblOtherFilters, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Page title, read from WiseResources each time it is requested.
		/// </summary>
		public override string Title
		{
			get
			{
				return WiseResources.OnlineRecoveryStep1_Title;
			}
		}

		public override string Desc
		{
			get
			{
				// OnlineRecoveryStep1_Details may use {0} for the application name; any higher
				// placeholder index or unescaped brace makes String.Format throw FormatException.
				return String.Format(WiseResources.OnlineRecoveryStep1_Details, AppSettings.ApplicationName);
			}
		}
	}
}
