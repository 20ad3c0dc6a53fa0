using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;
using System.Data;
using System.Security;
using System.Xml.Serialization;
using System.Timers;

using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;

using NordaRix;
using SOSLibrary;
using LanriVo;
using CyveTix;

namespace SStorageLib
{
	public partial class fmMain : NordaRix.SOSForm
	{
		#region generated
		/// <summary>
		/// Most property values come from fmMain resources keyed "control.Property", so renaming a
		/// control also needs its resource keys renamed.
		/// </summary>
		private void InitializeComponentPart4()
		{
		   System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMain));
            this.btnRecover.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnRecover.PressedImage")));
            this.btnRecover.Pushed = false;
            this.btnRecover.PushedButton = false;
            this.btnRecover.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnRecover.Size = ((System.Drawing.Size)(resources.GetObject("btnRecover.Size")));
            this.btnRecover.Text = resources.GetString("btnRecover.Text");
            this.btnRecover.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnRecover.ToolTip = "Restore selected files/folders";
            this.btnRecover.Visible = ((bool)(resources.GetObject("btnRecover.Visible")));
            this.btnRecover.Click += new System.EventHandler(this.fbtnRecover_Click);
            this.btnRecover.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnRecover.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnRecover.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // btnBackup
            // 
            this.btnBackup.AccessibleDescription = resources.GetString("btnBackup.AccessibleDescription");
            this.btnBackup.AccessibleName = resources.GetString("btnBackup.AccessibleName");
            this.btnBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBackup.Anchor")));
            this.btnBackup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.btnBackup.ButtonForm = NordaRix.eButtonForm.bfRound;
            this.btnBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBackup.Dock")));
            this.btnBackup.Enabled = ((bool)(resources.GetObject("btnBackup.Enabled")));
            this.btnBackup.Font = ((System.Drawing.Font)(resources.GetObject("btnBackup.Font")));
            this.btnBackup.HighlightColor = System.Drawing.Color.Gainsboro;
            this.btnBackup.HottrackImage = ((System.Drawing.Image)(resources.GetObject("btnBackup.HottrackImage")));
            this.btnBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBackup.ImeMode")));
            this.btnBackup.Location = ((System.Drawing.Point)(resources.GetObject("btnBackup.Location")));
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnBackup.NormalImage")));
            this.btnBackup.OnlyShowBitmap = false;
            this.btnBackup.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnBackup.PressedImage")));
            this.btnBackup.Pushed = false;
            this.btnBackup.PushedButton = false;
            this.btnBackup.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnBackup.Size = ((System.Drawing.Size)(resources.GetObject("btnBackup.Size")));
            this.btnBackup.Text = resources.GetString("btnBackup.Text");
            this.btnBackup.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnBackup.ToolTip = "Run backup";
            this.btnBackup.Visible = ((bool)(resources.GetObject("btnBackup.Visible")));
            this.btnBackup.Click += new System.EventHandler(this.fbtnBackup_Click);
            this.btnBackup.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnBackup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnBackup.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // btnView
            // 
            this.btnView.AccessibleDescription = resources.GetString("btnView.AccessibleDescription");
            this.btnView.AccessibleName = resources.GetString("btnView.AccessibleName");
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnView.Anchor")));
            this.btnView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.btnView.ButtonForm = NordaRix.eButtonForm.bfRound;
            this.btnView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnView.Dock")));
            this.btnView.Enabled = ((bool)(resources.GetObject("btnView.Enabled")));
            this.btnView.Font = ((System.Drawing.Font)(resources.GetObject("btnView.Font")));
            this.btnView.HighlightColor = System.Drawing.Color.Gainsboro;
            this.btnView.HottrackImage = ((System.Drawing.Image)(resources.GetObject("btnView.HottrackImage")));
            this.btnView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnView.ImeMode")));
            this.btnView.Location = ((System.Drawing.Point)(resources.GetObject("btnView.Location")));
            this.btnView.Name = "btnView";
            this.btnView.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnView.NormalImage")));
            this.btnView.OnlyShowBitmap = false;
            this.btnView.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnView.PressedImage")));
            this.btnView.Pushed = false;
            this.btnView.PushedButton = false;
            this.btnView.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnView.Size = ((System.Drawing.Size)(resources.GetObject("btnView.Size")));
            this.btnView.Text = resources.GetString("btnView.Text");
            this.btnView.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnView.ToolTip = "Change view";
            this.btnView.Visible = ((bool)(resources.GetObject("btnView.Visible")));
            this.btnView.Click += new System.EventHandler(this.fbtnView_Click);
            this.btnView.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnView.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // btnFolders
            // 
            this.btnFolders.AccessibleDescription = resources.GetString("btnFolders.AccessibleDescription");
            this.btnFolders.AccessibleName = resources.GetString("btnFolders.AccessibleName");
            this.btnFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFolders.Anchor")));
            this.btnFolders.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.btnFolders.ButtonForm = NordaRix.eButtonForm.bfRound;
            this.btnFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFolders.Dock")));
            this.btnFolders.Enabled = ((bool)(resources.GetObject("btnFolders.Enabled")));
            this.btnFolders.Font = ((System.Drawing.Font)(resources.GetObject("btnFolders.Font")));
            this.btnFolders.HighlightColor = System.Drawing.Color.Gainsboro;
            this.btnFolders.HottrackImage = ((System.Drawing.Image)(resources.GetObject("btnFolders.HottrackImage")));
            this.btnFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFolders.ImeMode")));
            this.btnFolders.Location = ((System.Drawing.Point)(resources.GetObject("btnFolders.Location")));
            this.btnFolders.Name = "btnFolders";
            this.btnFolders.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnFolders.NormalImage")));
            this.btnFolders.OnlyShowBitmap = false;
            this.btnFolders.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnFolders.PressedImage")));
            this.btnFolders.Pushed = false;
            this.btnFolders.PushedButton = true;
            this.btnFolders.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnFolders.Size = ((System.Drawing.Size)(resources.GetObject("btnFolders.Size")));
            this.btnFolders.Text = resources.GetString("btnFolders.Text");
            this.btnFolders.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnFolders.ToolTip = "Show/hide folders tree";
            this.btnFolders.Visible = ((bool)(resources.GetObject("btnFolders.Visible")));
            this.btnFolders.Click += new System.EventHandler(this.fbtnFolders_Click);
            this.btnFolders.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnFolders.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnFolders.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // btnSearchBackuped
            // 
            this.btnSearchBackuped.AccessibleDescription = resources.GetString("btnSearchBackuped.AccessibleDescription");
            this.btnSearchBackuped.AccessibleName = resources.GetString("btnSearchBackuped.AccessibleName");
            this.btnSearchBackuped.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSearchBackuped.Anchor")));
            this.btnSearchBackuped.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.btnSearchBackuped.ButtonForm = NordaRix.eButtonForm.bfRound;
            this.btnSearchBackuped.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSearchBackuped.Dock")));
            this.btnSearchBackuped.Enabled = ((bool)(resources.GetObject("btnSearchBackuped.Enabled")));
            this.btnSearchBackuped.Font = ((System.Drawing.Font)(resources.GetObject("btnSearchBackuped.Font")));
            this.btnSearchBackuped.HighlightColor = System.Drawing.Color.Gainsboro;
            this.btnSearchBackuped.HottrackImage = ((System.Drawing.Image)(resources.GetObject("btnSearchBackuped.HottrackImage")));
            this.btnSearchBackuped.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSearchBackuped.ImeMode")));
            this.btnSearchBackuped.Location = ((System.Drawing.Point)(resources.GetObject("btnSearchBackuped.Location")));
            this.btnSearchBackuped.Name = "btnSearchBackuped";
            this.btnSearchBackuped.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSearchBackuped.NormalImage")));
            this.btnSearchBackuped.OnlyShowBitmap = false;
            this.btnSearchBackuped.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnSearchBackuped.PressedImage")));
            this.btnSearchBackuped.Pushed = false;
            this.btnSearchBackuped.PushedButton = true;
            this.btnSearchBackuped.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnSearchBackuped.Size = ((System.Drawing.Size)(resources.GetObject("btnSearchBackuped.Size")));
            this.btnSearchBackuped.Text = resources.GetString("btnSearchBackuped.Text");
            this.btnSearchBackuped.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnSearchBackuped.ToolTip = "Search files from backed up before";
            this.btnSearchBackuped.Visible = ((bool)(resources.GetObject("btnSearchBackuped.Visible")));
            this.btnSearchBackuped.Click += new System.EventHandler(this.fbtnSearch_Click);
            this.btnSearchBackuped.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnSearchBackuped.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnSearchBackuped.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // btnLevelUp
            // 
            this.btnLevelUp.AccessibleDescription = resources.GetString("btnLevelUp.AccessibleDescription");
            this.btnLevelUp.AccessibleName = resources.GetString("btnLevelUp.AccessibleName");
            this.btnLevelUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnLevelUp.Anchor")));
            this.btnLevelUp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.btnLevelUp.ButtonForm = NordaRix.eButtonForm.bfRound;
            this.btnLevelUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnLevelUp.Dock")));
            this.btnLevelUp.Enabled = ((bool)(resources.GetObject("btnLevelUp.Enabled")));
            this.btnLevelUp.Font = ((System.Drawing.Font)(resources.GetObject("btnLevelUp.Font")));
            this.btnLevelUp.HighlightColor = System.Drawing.Color.Gainsboro;
            this.btnLevelUp.HottrackImage = ((System.Drawing.Image)(resources.GetObject("btnLevelUp.HottrackImage")));
            this.btnLevelUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnLevelUp.ImeMode")));
            this.btnLevelUp.Location = ((System.Drawing.Point)(resources.GetObject("btnLevelUp.Location")));
            this.btnLevelUp.Name = "btnLevelUp";
            this.btnLevelUp.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnLevelUp.NormalImage")));
            this.btnLevelUp.OnlyShowBitmap = false;
            this.btnLevelUp.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnLevelUp.PressedImage")));
            this.btnLevelUp.Pushed = false;
            this.btnLevelUp.PushedButton = false;
            this.btnLevelUp.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnLevelUp.Size = ((System.Drawing.Size)(resources.GetObject("btnLevelUp.Size")));
            this.btnLevelUp.Text = resources.GetString("btnLevelUp.Text");
            this.btnLevelUp.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnLevelUp.ToolTip = "Level Up";
            this.btnLevelUp.Visible = ((bool)(resources.GetObject("btnLevelUp.Visible")));
            this.btnLevelUp.Click += new System.EventHandler(this.fbtnLevelUp_Click);
            this.btnLevelUp.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnLevelUp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnLevelUp.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // btnForward
            // 
            this.btnForward.AccessibleDescription = resources.GetString("btnForward.AccessibleDescription");
            this.btnForward.AccessibleName = resources.GetString("btnForward.AccessibleName");
            this.btnForward.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnForward.Anchor")));
            this.btnForward.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.btnForward.ButtonForm = NordaRix.eButtonForm.bfRound;
            this.btnForward.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnForward.Dock")));
            this.btnForward.Enabled = ((bool)(resources.GetObject("btnForward.Enabled")));
            this.btnForward.Font = ((System.Drawing.Font)(resources.GetObject("btnForward.Font")));
            this.btnForward.HighlightColor = System.Drawing.Color.Gainsboro;
            this.btnForward.HottrackImage = ((System.Drawing.Image)(resources.GetObject("btnForward.HottrackImage")));
            this.btnForward.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnForward.ImeMode")));
            this.btnForward.Location = ((System.Drawing.Point)(resources.GetObject("btnForward.Location")));
            this.btnForward.Name = "btnForward";
            this.btnForward.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnForward.NormalImage")));
            this.btnForward.OnlyShowBitmap = false;
            this.btnForward.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnForward.PressedImage")));
            this.btnForward.Pushed = false;
            this.btnForward.PushedButton = false;
            this.btnForward.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnForward.Size = ((System.Drawing.Size)(resources.GetObject("btnForward.Size")));
            this.btnForward.Text = resources.GetString("btnForward.Text");
            this.btnForward.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnForward.ToolTip = "Next selected folder";
            this.btnForward.Visible = ((bool)(resources.GetObject("btnForward.Visible")));
            this.btnForward.Click += new System.EventHandler(this.fbtnForward_Click);
            this.btnForward.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnForward.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnForward.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleDescription = resources.GetString("btnBack.AccessibleDescription");
            this.btnBack.AccessibleName = resources.GetString("btnBack.AccessibleName");
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBack.Anchor")));
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.btnBack.ButtonForm = NordaRix.eButtonForm.bfRound;
            this.btnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBack.Dock")));
            this.btnBack.Enabled = ((bool)(resources.GetObject("btnBack.Enabled")));
            this.btnBack.Font = ((System.Drawing.Font)(resources.GetObject("btnBack.Font")));
            this.btnBack.HighlightColor = System.Drawing.Color.Gainsboro;
            this.btnBack.HottrackImage = ((System.Drawing.Image)(resources.GetObject("btnBack.HottrackImage")));
            this.btnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBack.ImeMode")));
            this.btnBack.Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnBack.NormalImage")));
            this.btnBack.OnlyShowBitmap = false;
            this.btnBack.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnBack.PressedImage")));
            this.btnBack.Pushed = false;
            this.btnBack.PushedButton = false;
            this.btnBack.PushedColor = System.Drawing.Color.WhiteSmoke;
            this.btnBack.Size = ((System.Drawing.Size)(resources.GetObject("btnBack.Size")));
            this.btnBack.Text = resources.GetString("btnBack.Text");
            this.btnBack.TextAlign = NordaRix.eTextAlign.taLeft;
            this.btnBack.ToolTip = "Previous selected folder";
            this.btnBack.Visible = ((bool)(resources.GetObject("btnBack.Visible")));
            this.btnBack.Click += new System.EventHandler(this.fbtnBack_Click);
            this.btnBack.MouseEnter += new System.EventHandler(this.FlatButtonEnter);
            this.btnBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FlatButtonMove);
            this.btnBack.MouseLeave += new System.EventHandler(this.FlatButtonLeave);
            // 
            // cmbHistory
            // 
            this.cmbHistory.AccessibleDescription = resources.GetString("cmbHistory.AccessibleDescription");
            this.cmbHistory.AccessibleName = resources.GetString("cmbHistory.AccessibleName");
            this.cmbHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbHistory.Anchor")));
            this.cmbHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbHistory.BackgroundImage")));
            this.cmbHistory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbHistory.Dock")));
            this.cmbHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHistory.Enabled = ((bool)(resources.GetObject("cmbHistory.Enabled")));
            this.cmbHistory.Font = ((System.Drawing.Font)(resources.GetObject("cmbHistory.Font")));
            this.cmbHistory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbHistory.ImeMode")));
            this.cmbHistory.IntegralHeight = ((bool)(resources.GetObject("cmbHistory.IntegralHeight")));
            this.cmbHistory.ItemHeight = ((int)(resources.GetObject("cmbHistory.ItemHeight")));
            this.cmbHistory.Location = ((System.Drawing.Point)(resources.GetObject("cmbHistory.Location")));
            this.cmbHistory.MaxDropDownItems = ((int)(resources.GetObject("cmbHistory.MaxDropDownItems")));
            this.cmbHistory.MaxLength = ((int)(resources.GetObject("cmbHistory.MaxLength")));
            this.cmbHistory.Name = "cmbHistory";
            this.cmbHistory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbHistory.RightToLeft")));
            this.cmbHistory.Size = ((System.Drawing.Size)(resources.GetObject("cmbHistory.Size")));
            this.cmbHistory.TabIndex = ((int)(resources.GetObject("cmbHistory.TabIndex")));
            this.cmbHistory.Text = resources.GetString("cmbHistory.Text");
            this.cmbHistory.Visible = ((bool)(resources.GetObject("cmbHistory.Visible")));
            this.cmbHistory.SelectionChangeCommitted += new System.EventHandler(this.cmbHistory_SelectionChangeCommitted);
            this.cmbHistory.SelectedIndexChanged += new System.EventHandler(this.cmbHistory_SelectedIndexChanged);
            // 
            // pnWait
            // 
            this.pnWait.AccessibleDescription = resources.GetString("pnWait.AccessibleDescription");
            this.pnWait.AccessibleName = resources.GetString("pnWait.AccessibleName");
            this.pnWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnWait.Anchor")));
            this.pnWait.AutoScroll = ((bool)(resources.GetObject("pnWait.AutoScroll")));
            this.pnWait.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnWait.AutoScrollMargin")));
            this.pnWait.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnWait.AutoScrollMinSize")));
            this.pnWait.BackColor = System.Drawing.Color.Transparent;
            this.pnWait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnWait.BackgroundImage")));
            this.pnWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnWait.Dock")));
            this.pnWait.Enabled = ((bool)(resources.GetObject("pnWait.Enabled")));
            this.pnWait.Font = ((System.Drawing.Font)(resources.GetObject("pnWait.Font")));
            this.pnWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnWait.ImeMode")));
            this.pnWait.Location = ((System.Drawing.Point)(resources.GetObject("pnWait.Location")));
            this.pnWait.Name = "pnWait";
            this.pnWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnWait.RightToLeft")));
            this.pnWait.Size = ((System.Drawing.Size)(resources.GetObject("pnWait.Size")));
            this.pnWait.TabIndex = ((int)(resources.GetObject("pnWait.TabIndex")));
            this.pnWait.Text = resources.GetString("pnWait.Text");
            this.pnWait.Visible = ((bool)(resources.GetObject("pnWait.Visible")));
            // 
            // lbAddress_1
            // 
            this.lbAddress_1.AccessibleDescription = resources.GetString("lbAddress_1.AccessibleDescription");
            this.lbAddress_1.AccessibleName = resources.GetString("lbAddress_1.AccessibleName");
            this.lbAddress_1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddress_1.Anchor")));
            this.lbAddress_1.AutoSize = ((bool)(resources.GetObject("lbAddress_1.AutoSize")));
            this.lbAddress_1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddress_1.Dock")));
            this.lbAddress_1.Enabled = ((bool)(resources.GetObject("lbAddress_1.Enabled")));
            this.lbAddress_1.Font = ((System.Drawing.Font)(resources.GetObject("lbAddress_1.Font")));
            this.lbAddress_1.Image = ((System.Drawing.Image)(resources.GetObject("lbAddress_1.Image")));
            this.lbAddress_1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress_1.ImageAlign")));
            this.lbAddress_1.ImageIndex = ((int)(resources.GetObject("lbAddress_1.ImageIndex")));
            this.lbAddress_1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddress_1.ImeMode")));
            this.lbAddress_1.Location = ((System.Drawing.Point)(resources.GetObject("lbAddress_1.Location")));
            this.lbAddress_1.Name = "lbAddress_1";
            this.lbAddress_1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddress_1.RightToLeft")));
            this.lbAddress_1.Size = ((System.Drawing.Size)(resources.GetObject("lbAddress_1.Size")));
            this.lbAddress_1.TabIndex = ((int)(resources.GetObject("lbAddress_1.TabIndex")));
            this.lbAddress_1.Text = resources.GetString("lbAddress_1.Text");
            this.lbAddress_1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress_1.TextAlign")));
            this.lbAddress_1.Visible = ((bool)(resources.GetObject("lbAddress_1.Visible")));
            // 
            // tpBackup
            // 
            this.tpBackup.AccessibleDescription = resources.GetString("tpBackup.AccessibleDescription");
            this.tpBackup.AccessibleName = resources.GetString("tpBackup.AccessibleName");
            this.tpBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpBackup.Anchor")));
            this.tpBackup.AutoScroll = ((bool)(resources.GetObject("tpBackup.AutoScroll")));
            this.tpBackup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpBackup.AutoScrollMargin")));
            this.tpBackup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpBackup.AutoScrollMinSize")));
            this.tpBackup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.tpBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpBackup.BackgroundImage")));
            this.tpBackup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpBackup.Controls.Add(this.gbLiveProtect);
            this.tpBackup.Controls.Add(this.tcBackupModeExtra);
            this.tpBackup.Controls.Add(this.gbBackupSchedule);
            this.tpBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpBackup.Dock")));
            this.tpBackup.Enabled = ((bool)(resources.GetObject("tpBackup.Enabled")));
            this.tpBackup.Font = ((System.Drawing.Font)(resources.GetObject("tpBackup.Font")));
            this.tpBackup.ImageIndex = ((int)(resources.GetObject("tpBackup.ImageIndex")));
            this.tpBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpBackup.ImeMode")));
            this.tpBackup.Location = ((System.Drawing.Point)(resources.GetObject("tpBackup.Location")));
            this.tpBackup.Name = "tpBackup";
            this.tpBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpBackup.RightToLeft")));
            this.tpBackup.Size = ((System.Drawing.Size)(resources.GetObject("tpBackup.Size")));
            this.tpBackup.TabIndex = ((int)(resources.GetObject("tpBackup.TabIndex")));
            this.tpBackup.Text = resources.GetString("tpBackup.Text");
            this.tpBackup.ToolTipText = resources.GetString("tpBackup.ToolTipText");
            this.tpBackup.Visible = ((bool)(resources.GetObject("tpBackup.Visible")));
            this.tpBackup.Resize += new System.EventHandler(this.tpBackup_Resize);
            // 
            // gbLiveProtect
            // 
            this.gbLiveProtect.AccessibleDescription = resources.GetString("gbLiveProtect.AccessibleDescription");
            this.gbLiveProtect.AccessibleName = resources.GetString("gbLiveProtect.AccessibleName");
            this.gbLiveProtect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbLiveProtect.Anchor")));
            this.gbLiveProtect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbLiveProtect.BackgroundImage")));
            this.gbLiveProtect.Controls.Add(this.chbEvriTro);
            this.gbLiveProtect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbLiveProtect.Dock")));
            this.gbLiveProtect.Enabled = ((bool)(resources.GetObject("gbLiveProtect.Enabled")));
            this.gbLiveProtect.Font = ((System.Drawing.Font)(resources.GetObject("gbLiveProtect.Font")));
            this.gbLiveProtect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbLiveProtect.ImeMode")));
            this.gbLiveProtect.Location = ((System.Drawing.Point)(resources.GetObject("gbLiveProtect.Location")));
            this.gbLiveProtect.Name = "gbLiveProtect";
            this.gbLiveProtect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbLiveProtect.RightToLeft")));
            this.gbLiveProtect.Size = ((System.Drawing.Size)(resources.GetObject("gbLiveProtect.Size")));
            this.gbLiveProtect.TabIndex = ((int)(resources.GetObject("gbLiveProtect.TabIndex")));
            this.gbLiveProtect.TabStop = false;
            this.gbLiveProtect.Text = resources.GetString("gbLiveProtect.Text");
            this.gbLiveProtect.Visible = ((bool)(resources.GetObject("gbLiveProtect.Visible")));
            this.gbLiveProtect.Enter += new System.EventHandler(this.cbLiveProtect_Enter);
            // 
            // chbEvriTro
            // 
            this.chbEvriTro.AccessibleDescription = resources.GetString("chbEvriTro.AccessibleDescription");
            this.chbEvriTro.AccessibleName = resources.GetString("chbEvriTro.AccessibleName");
            this.chbEvriTro.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbEvriTro.Anchor")));
            this.chbEvriTro.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbEvriTro.Appearance")));
            this.chbEvriTro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbEvriTro.BackgroundImage")));
            this.chbEvriTro.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbEvriTro.CheckAlign")));
            this.chbEvriTro.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbEvriTro.Dock")));
            this.chbEvriTro.Enabled = ((bool)(resources.GetObject("chbEvriTro.Enabled")));
            this.chbEvriTro.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbEvriTro.FlatStyle")));
            this.chbEvriTro.Font = ((System.Drawing.Font)(resources.GetObject("chbEvriTro.Font")));
            this.chbEvriTro.Image = ((System.Drawing.Image)(resources.GetObject("chbEvriTro.Image")));
            this.chbEvriTro.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbEvriTro.ImageAlign")));
            this.chbEvriTro.ImageIndex = ((int)(resources.GetObject("chbEvriTro.ImageIndex")));
            this.chbEvriTro.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbEvriTro.ImeMode")));
            this.chbEvriTro.Location = ((System.Drawing.Point)(resources.GetObject("chbEvriTro.Location")));
            this.chbEvriTro.Name = "chbEvriTro";
            this.chbEvriTro.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbEvriTro.RightToLeft")));
            this.chbEvriTro.Size = ((System.Drawing.Size)(resources.GetObject("chbEvriTro.Size")));
            this.chbEvriTro.TabIndex = ((int)(resources.GetObject("chbEvriTro.TabIndex")));
            this.chbEvriTro.Text = resources.GetString("chbEvriTro.Text");
            this.chbEvriTro.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbEvriTro.TextAlign")));
            this.chbEvriTro.Visible = ((bool)(resources.GetObject("chbEvriTro.Visible")));
            this.chbEvriTro.Click += new System.EventHandler(this.chbEvriTro_Click);
            // 
            // tcBackupModeExtra
            // 
            this.tcBackupModeExtra.AccessibleDescription = resources.GetString("tcBackupModeExtra.AccessibleDescription");
            this.tcBackupModeExtra.AccessibleName = resources.GetString("tcBackupModeExtra.AccessibleName");
            this.tcBackupModeExtra.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tcBackupModeExtra.Alignment")));
            this.tcBackupModeExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tcBackupModeExtra.Anchor")));
            this.tcBackupModeExtra.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tcBackupModeExtra.Appearance")));
            this.tcBackupModeExtra.BackgroundColor = System.Drawing.Color.Empty;
            this.tcBackupModeExtra.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tcBackupModeExtra.BackgroundImage")));
            this.tcBackupModeExtra.Controls.Add(this.tpDrag);
            this.tcBackupModeExtra.Controls.Add(this.tpExplorer);
            this.tcBackupModeExtra.Controls.Add(this.tpSearch);
            this.tcBackupModeExtra.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tcBackupModeExtra.Dock")));
            this.tcBackupModeExtra.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tcBackupModeExtra.Enabled = ((bool)(resources.GetObject("tcBackupModeExtra.Enabled")));
            this.tcBackupModeExtra.Font = ((System.Drawing.Font)(resources.GetObject("tcBackupModeExtra.Font")));
            this.tcBackupModeExtra.FontColor = System.Drawing.SystemColors.ControlText;
            this.tcBackupModeExtra.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tcBackupModeExtra.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tcBackupModeExtra.ImeMode")));
            this.tcBackupModeExtra.ItemSize = ((System.Drawing.Size)(resources.GetObject("tcBackupModeExtra.ItemSize")));
            this.tcBackupModeExtra.Location = ((System.Drawing.Point)(resources.GetObject("tcBackupModeExtra.Location")));
            this.tcBackupModeExtra.Name = "tcBackupModeExtra";
            this.tcBackupModeExtra.Padding = ((System.Drawing.Point)(resources.GetObject("tcBackupModeExtra.Padding")));
            this.tcBackupModeExtra.PagesBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tcBackupModeExtra.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tcBackupModeExtra.RightToLeft")));
            this.tcBackupModeExtra.SelectedIndex = 0;
            this.tcBackupModeExtra.SelectedPage = this.tpExplorer;
            this.tcBackupModeExtra.SelectedTabFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tcBackupModeExtra.SelectedTabForeColor = System.Drawing.Color.Navy;
            this.tcBackupModeExtra.ShowToolTips = ((bool)(resources.GetObject("tcBackupModeExtra.ShowToolTips")));
            this.tcBackupModeExtra.Size = ((System.Drawing.Size)(resources.GetObject("tcBackupModeExtra.Size")));
            this.tcBackupModeExtra.TabIndex = ((int)(resources.GetObject("tcBackupModeExtra.TabIndex")));
            this.tcBackupModeExtra.Text = resources.GetString("tcBackupModeExtra.Text");
            this.tcBackupModeExtra.Visible = ((bool)(resources.GetObject("tcBackupModeExtra.Visible")));
            this.tcBackupModeExtra.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tcBackupModeExtra_MouseMove);
            this.tcBackupModeExtra.MouseLeave += new System.EventHandler(this.lbHideShow_MouseLeave);
            this.tcBackupModeExtra.SelectedIndexChanged += new System.EventHandler(this.tcBackupModeExtra_SelectedIndexChanged);
            // 
            // tpDrag
            // 
            this.tpDrag.AccessibleDescription = resources.GetString("tpDrag.AccessibleDescription");
            this.tpDrag.AccessibleName = resources.GetString("tpDrag.AccessibleName");
            this.tpDrag.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpDrag.Anchor")));
            this.tpDrag.AutoScroll = ((bool)(resources.GetObject("tpDrag.AutoScroll")));
            this.tpDrag.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpDrag.AutoScrollMargin")));
            this.tpDrag.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpDrag.AutoScrollMinSize")));
            this.tpDrag.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.tpDrag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpDrag.BackgroundImage")));
            this.tpDrag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpDrag.Controls.Add(this.lvBackFiles);
            this.tpDrag.Controls.Add(this.btnRemoveSelected);
            this.tpDrag.Controls.Add(this.chbSelectAll);
            this.tpDrag.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpDrag.Dock")));
            this.tpDrag.Enabled = ((bool)(resources.GetObject("tpDrag.Enabled")));
            this.tpDrag.Font = ((System.Drawing.Font)(resources.GetObject("tpDrag.Font")));
            this.tpDrag.ImageIndex = ((int)(resources.GetObject("tpDrag.ImageIndex")));
            this.tpDrag.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpDrag.ImeMode")));
            this.tpDrag.Location = ((System.Drawing.Point)(resources.GetObject("tpDrag.Location")));
            this.tpDrag.Name = "tpDrag";
            this.tpDrag.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpDrag.RightToLeft")));
            this.tpDrag.Size = ((System.Drawing.Size)(resources.GetObject("tpDrag.Size")));
            this.tpDrag.TabIndex = ((int)(resources.GetObject("tpDrag.TabIndex")));
            this.tpDrag.Text = resources.GetString("tpDrag.Text");
            this.tpDrag.ToolTipText = resources.GetString("tpDrag.ToolTipText");
            this.tpDrag.Visible = ((bool)(resources.GetObject("tpDrag.Visible")));
            // 
            // lvBackFiles
            // 
            this.lvBackFiles.AccessibleDescription = resources.GetString("lvBackFiles.AccessibleDescription");
            this.lvBackFiles.AccessibleName = resources.GetString("lvBackFiles.AccessibleName");
            this.lvBackFiles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvBackFiles.Alignment")));
            this.lvBackFiles.AllowDrop = true;
            this.lvBackFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvBackFiles.Anchor")));
            this.lvBackFiles.BackColor = System.Drawing.SystemColors.Window;
            this.lvBackFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvBackFiles.BackgroundImage")));
            this.lvBackFiles.CheckBoxes = true;
            this.lvBackFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader1,
																						   this.chPath,
																						   this.chSize1});
            this.lvBackFiles.ContextMenu = this.cmActions;
            this.lvBackFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvBackFiles.Dock")));
            this.lvBackFiles.Enabled = ((bool)(resources.GetObject("lvBackFiles.Enabled")));
            this.lvBackFiles.Font = ((System.Drawing.Font)(resources.GetObject("lvBackFiles.Font")));
            this.lvBackFiles.FullRowSelect = true;
            this.lvBackFiles.GridLines = true;
            this.lvBackFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvBackFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvBackFiles.ImeMode")));
            this.lvBackFiles.LabelWrap = ((bool)(resources.GetObject("lvBackFiles.LabelWrap")));
            this.lvBackFiles.Location = ((System.Drawing.Point)(resources.GetObject("lvBackFiles.Location")));
            this.lvBackFiles.Name = "lvBackFiles";
            this.lvBackFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvBackFiles.RightToLeft")));
            this.lvBackFiles.Size = ((System.Drawing.Size)(resources.GetObject("lvBackFiles.Size")));
            this.lvBackFiles.TabIndex = ((int)(resources.GetObject("lvBackFiles.TabIndex")));
            this.lvBackFiles.Text = resources.GetString("lvBackFiles.Text");
            this.lvBackFiles.View = System.Windows.Forms.View.Details;
            this.lvBackFiles.Visible = ((bool)(resources.GetObject("lvBackFiles.Visible")));
            this.lvBackFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvBackFiles_DragDrop);
            this.lvBackFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvBackFiles_DragEnter);
            this.lvBackFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvBackFiles_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = resources.GetString("columnHeader1.Text");
            this.columnHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader1.TextAlign")));
            this.columnHeader1.Width = ((int)(resources.GetObject("columnHeader1.Width")));
            // 
            // chPath
            // 
            this.chPath.Text = resources.GetString("chPath.Text");
            this.chPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chPath.TextAlign")));
            this.chPath.Width = ((int)(resources.GetObject("chPath.Width")));
            // 
            // chSize1
            // 
            this.chSize1.Text = resources.GetString("chSize1.Text");
            this.chSize1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSize1.TextAlign")));
            this.chSize1.Width = ((int)(resources.GetObject("chSize1.Width")));
            // 
            // btnRemoveSelected
            // 
            this.btnRemoveSelected.AccessibleDescription = resources.GetString("btnRemoveSelected.AccessibleDescription");
            this.btnRemoveSelected.AccessibleName = resources.GetString("btnRemoveSelected.AccessibleName");
            this.btnRemoveSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRemoveSelected.Anchor")));
            this.btnRemoveSelected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelected.BackgroundImage")));
            this.btnRemoveSelected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRemoveSelected.Dock")));
            this.btnRemoveSelected.Enabled = ((bool)(resources.GetObject("btnRemoveSelected.Enabled")));
            this.btnRemoveSelected.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRemoveSelected.FlatStyle")));
            this.btnRemoveSelected.Font = ((System.Drawing.Font)(resources.GetObject("btnRemoveSelected.Font")));
            this.btnRemoveSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelected.Image")));
            this.btnRemoveSelected.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemoveSelected.ImageAlign")));
            this.btnRemoveSelected.ImageIndex = ((int)(resources.GetObject("btnRemoveSelected.ImageIndex")));
            this.btnRemoveSelected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRemoveSelected.ImeMode")));
            this.btnRemoveSelected.Location = ((System.Drawing.Point)(resources.GetObject("btnRemoveSelected.Location")));
            this.btnRemoveSelected.Name = "btnRemoveSelected";
            this.btnRemoveSelected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRemoveSelected.RightToLeft")));
            this.btnRemoveSelected.Size = ((System.Drawing.Size)(resources.GetObject("btnRemoveSelected.Size")));
            this.btnRemoveSelected.TabIndex = ((int)(resources.GetObject("btnRemoveSelected.TabIndex")));
            this.btnRemoveSelected.Text = resources.GetString("btnRemoveSelected.Text");
            this.btnRemoveSelected.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemoveSelected.TextAlign")));
            this.btnRemoveSelected.Visible = ((bool)(resources.GetObject("btnRemoveSelected.Visible")));
            this.btnRemoveSelected.Click += new System.EventHandler(this.btnRemoveSelected_Click);
            // 
            // chbSelectAll
            // 
            this.chbSelectAll.AccessibleDescription = resources.GetString("chbSelectAll.AccessibleDescription");
            this.chbSelectAll.AccessibleName = resources.GetString("chbSelectAll.AccessibleName");
            this.chbSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbSelectAll.Anchor")));
            this.chbSelectAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbSelectAll.Appearance")));
            this.chbSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbSelectAll.BackgroundImage")));
            this.chbSelectAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSelectAll.CheckAlign")));
            this.chbSelectAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbSelectAll.Dock")));
            this.chbSelectAll.Enabled = ((bool)(resources.GetObject("chbSelectAll.Enabled")));
            this.chbSelectAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbSelectAll.FlatStyle")));
            this.chbSelectAll.Font = ((System.Drawing.Font)(resources.GetObject("chbSelectAll.Font")));
            this.chbSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("chbSelectAll.Image")));
            this.chbSelectAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSelectAll.ImageAlign")));
            this.chbSelectAll.ImageIndex = ((int)(resources.GetObject("chbSelectAll.ImageIndex")));
            this.chbSelectAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbSelectAll.ImeMode")));
            this.chbSelectAll.Location = ((System.Drawing.Point)(resources.GetObject("chbSelectAll.Location")));
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbSelectAll.RightToLeft")));
            this.chbSelectAll.Size = ((System.Drawing.Size)(resources.GetObject("chbSelectAll.Size")));
            this.chbSelectAll.TabIndex = ((int)(resources.GetObject("chbSelectAll.TabIndex")));
            this.chbSelectAll.Text = resources.GetString("chbSelectAll.Text");
            this.chbSelectAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSelectAll.TextAlign")));
            this.chbSelectAll.Visible = ((bool)(resources.GetObject("chbSelectAll.Visible")));
            this.chbSelectAll.Click += new System.EventHandler(this.chbSelectAll_Click);
            // 
            // tpExplorer
            // 
            this.tpExplorer.AccessibleDescription = resources.GetString("tpExplorer.AccessibleDescription");
            this.tpExplorer.AccessibleName = resources.GetString("tpExplorer.AccessibleName");
            this.tpExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpExplorer.Anchor")));
            this.tpExplorer.AutoScroll = ((bool)(resources.GetObject("tpExplorer.AutoScroll")));
            this.tpExplorer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpExplorer.AutoScrollMargin")));
            this.tpExplorer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpExplorer.AutoScrollMinSize")));
            this.tpExplorer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.tpExplorer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpExplorer.BackgroundImage")));
            this.tpExplorer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpExplorer.Controls.Add(this.compExplorer);
            this.tpExplorer.Controls.Add(this.btnApplyProtected);
            this.tpExplorer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpExplorer.Dock")));
            this.tpExplorer.Enabled = ((bool)(resources.GetObject("tpExplorer.Enabled")));
            this.tpExplorer.Font = ((System.Drawing.Font)(resources.GetObject("tpExplorer.Font")));
            this.tpExplorer.ImageIndex = ((int)(resources.GetObject("tpExplorer.ImageIndex")));
            this.tpExplorer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpExplorer.ImeMode")));
            this.tpExplorer.Location = ((System.Drawing.Point)(resources.GetObject("tpExplorer.Location")));
            this.tpExplorer.Name = "tpExplorer";
            this.tpExplorer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpExplorer.RightToLeft")));
            this.tpExplorer.Size = ((System.Drawing.Size)(resources.GetObject("tpExplorer.Size")));
            this.tpExplorer.TabIndex = ((int)(resources.GetObject("tpExplorer.TabIndex")));
            this.tpExplorer.Text = resources.GetString("tpExplorer.Text");
            this.tpExplorer.ToolTipText = resources.GetString("tpExplorer.ToolTipText");
            this.tpExplorer.Visible = ((bool)(resources.GetObject("tpExplorer.Visible")));
            // 
            // compExplorer
            // 
            this.compExplorer.AccessibleDescription = resources.GetString("compExplorer.AccessibleDescription");
            this.compExplorer.AccessibleName = resources.GetString("compExplorer.AccessibleName");
            this.compExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("compExplorer.Anchor")));
            this.compExplorer.AutoScroll = ((bool)(resources.GetObject("compExplorer.AutoScroll")));
            this.compExplorer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("compExplorer.AutoScrollMargin")));
            this.compExplorer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("compExplorer.AutoScrollMinSize")));
            this.compExplorer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.compExplorer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compExplorer.BackgroundImage")));
            this.compExplorer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("compExplorer.Dock")));
            this.compExplorer.Enabled = ((bool)(resources.GetObject("compExplorer.Enabled")));
            this.compExplorer.Font = ((System.Drawing.Font)(resources.GetObject("compExplorer.Font")));
            this.compExplorer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("compExplorer.ImeMode")));
            this.compExplorer.Location = ((System.Drawing.Point)(resources.GetObject("compExplorer.Location")));
            this.compExplorer.Name = "compExplorer";
            this.compExplorer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("compExplorer.RightToLeft")));
            this.compExplorer.Size = ((System.Drawing.Size)(resources.GetObject("compExplorer.Size")));
            this.compExplorer.TabIndex = ((int)(resources.GetObject("compExplorer.TabIndex")));
            this.compExplorer.Visible = ((bool)(resources.GetObject("compExplorer.Visible")));
            this.compExplorer.SizeOverflow += new System.EventHandler(this.compExplorer_SizeOverflow);
            // 
            // btnApplyProtected
            // 
            this.btnApplyProtected.AccessibleDescription = resources.GetString("btnApplyProtected.AccessibleDescription");
            this.btnApplyProtected.AccessibleName = resources.GetString("btnApplyProtected.AccessibleName");
            this.btnApplyProtected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnApplyProtected.Anchor")));
            this.btnApplyProtected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApplyProtected.BackgroundImage")));
            this.btnApplyProtected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnApplyProtected.Dock")));
            this.btnApplyProtected.Enabled = ((bool)(resources.GetObject("btnApplyProtected.Enabled")));
            this.btnApplyProtected.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnApplyProtected.FlatStyle")));
            this.btnApplyProtected.Font = ((System.Drawing.Font)(resources.GetObject("btnApplyProtected.Font")));
            this.btnApplyProtected.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyProtected.Image")));
            this.btnApplyProtected.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApplyProtected.ImageAlign")));
            this.btnApplyProtected.ImageIndex = ((int)(resources.GetObject("btnApplyProtected.ImageIndex")));
            this.btnApplyProtected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnApplyProtected.ImeMode")));
            this.btnApplyProtected.Location = ((System.Drawing.Point)(resources.GetObject("btnApplyProtected.Location")));
            this.btnApplyProtected.Name = "btnApplyProtected";
            this.btnApplyProtected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnApplyProtected.RightToLeft")));
            this.btnApplyProtected.Size = ((System.Drawing.Size)(resources.GetObject("btnApplyProtected.Size")));
            this.btnApplyProtected.TabIndex = ((int)(resources.GetObject("btnApplyProtected.TabIndex")));
            this.btnApplyProtected.Text = resources.GetString("btnApplyProtected.Text");
            this.btnApplyProtected.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApplyProtected.TextAlign")));
            this.btnApplyProtected.Visible = ((bool)(resources.GetObject("btnApplyProtected.Visible")));
            this.btnApplyProtected.Click += new System.EventHandler(this.btnApplyProtected_Click);
        }
		#endregion
	}
}
