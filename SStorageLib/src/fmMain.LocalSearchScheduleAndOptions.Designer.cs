using System;
using System.Drawing;
using System.Windows.Forms;
using LanriVo;
using NordaRix;
using CyveTix;

namespace SStorageLib
{
    public partial class fmMain : NordaRix.SOSForm
    {
        private void InitializeComponentPart5()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMain));
            this.tpSearch.AccessibleDescription = resources.GetString("tpSearch.AccessibleDescription");
            this.tpSearch.AccessibleName = resources.GetString("tpSearch.AccessibleName");
            this.tpSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpSearch.Anchor")));
            this.tpSearch.AutoScroll = ((bool)(resources.GetObject("tpSearch.AutoScroll")));
            this.tpSearch.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpSearch.AutoScrollMargin")));
            this.tpSearch.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpSearch.AutoScrollMinSize")));
            this.tpSearch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.tpSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpSearch.BackgroundImage")));
            this.tpSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpSearch.Controls.Add(this.chbSearchedSelecAll);
            this.tpSearch.Controls.Add(this.btnProtectSearched);
            this.tpSearch.Controls.Add(this.lvSearchedFiles);
            this.tpSearch.Controls.Add(this.btnSearchFiles);
            this.tpSearch.Controls.Add(this.btnBrowse);
            this.tpSearch.Controls.Add(this.cmbExtensions);
            this.tpSearch.Controls.Add(this.txtPathForSearch);
            this.tpSearch.Controls.Add(this.lbFileExstension);
            this.tpSearch.Controls.Add(this.lbPathForSearch);
            this.tpSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpSearch.Dock")));
            this.tpSearch.Enabled = ((bool)(resources.GetObject("tpSearch.Enabled")));
            this.tpSearch.Font = ((System.Drawing.Font)(resources.GetObject("tpSearch.Font")));
            this.tpSearch.ImageIndex = ((int)(resources.GetObject("tpSearch.ImageIndex")));
            this.tpSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpSearch.ImeMode")));
            this.tpSearch.Location = ((System.Drawing.Point)(resources.GetObject("tpSearch.Location")));
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpSearch.RightToLeft")));
            this.tpSearch.Size = ((System.Drawing.Size)(resources.GetObject("tpSearch.Size")));
            this.tpSearch.TabIndex = ((int)(resources.GetObject("tpSearch.TabIndex")));
            this.tpSearch.Text = resources.GetString("tpSearch.Text");
            this.tpSearch.ToolTipText = resources.GetString("tpSearch.ToolTipText");
            this.tpSearch.Visible = ((bool)(resources.GetObject("tpSearch.Visible")));
            // 
            // chbSearchedSelecAll
            // 
            this.chbSearchedSelecAll.AccessibleDescription = resources.GetString("chbSearchedSelecAll.AccessibleDescription");
            this.chbSearchedSelecAll.AccessibleName = resources.GetString("chbSearchedSelecAll.AccessibleName");
            this.chbSearchedSelecAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbSearchedSelecAll.Anchor")));
            this.chbSearchedSelecAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbSearchedSelecAll.Appearance")));
            this.chbSearchedSelecAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbSearchedSelecAll.BackgroundImage")));
            this.chbSearchedSelecAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSearchedSelecAll.CheckAlign")));
            this.chbSearchedSelecAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbSearchedSelecAll.Dock")));
            this.chbSearchedSelecAll.Enabled = ((bool)(resources.GetObject("chbSearchedSelecAll.Enabled")));
            this.chbSearchedSelecAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbSearchedSelecAll.FlatStyle")));
            this.chbSearchedSelecAll.Font = ((System.Drawing.Font)(resources.GetObject("chbSearchedSelecAll.Font")));
            this.chbSearchedSelecAll.Image = ((System.Drawing.Image)(resources.GetObject("chbSearchedSelecAll.Image")));
            this.chbSearchedSelecAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSearchedSelecAll.ImageAlign")));
            this.chbSearchedSelecAll.ImageIndex = ((int)(resources.GetObject("chbSearchedSelecAll.ImageIndex")));
            this.chbSearchedSelecAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbSearchedSelecAll.ImeMode")));
            this.chbSearchedSelecAll.Location = ((System.Drawing.Point)(resources.GetObject("chbSearchedSelecAll.Location")));
            this.chbSearchedSelecAll.Name = "chbSearchedSelecAll";
            this.chbSearchedSelecAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbSearchedSelecAll.RightToLeft")));
            this.chbSearchedSelecAll.Size = ((System.Drawing.Size)(resources.GetObject("chbSearchedSelecAll.Size")));
            this.chbSearchedSelecAll.TabIndex = ((int)(resources.GetObject("chbSearchedSelecAll.TabIndex")));
            this.chbSearchedSelecAll.Text = resources.GetString("chbSearchedSelecAll.Text");
            this.chbSearchedSelecAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSearchedSelecAll.TextAlign")));
            this.chbSearchedSelecAll.Visible = ((bool)(resources.GetObject("chbSearchedSelecAll.Visible")));
            this.chbSearchedSelecAll.Click += new System.EventHandler(this.chbSearchedSelecAll_Click);
            // 
            // btnProtectSearched
            // 
            this.btnProtectSearched.AccessibleDescription = resources.GetString("btnProtectSearched.AccessibleDescription");
            this.btnProtectSearched.AccessibleName = resources.GetString("btnProtectSearched.AccessibleName");
            this.btnProtectSearched.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnProtectSearched.Anchor")));
            this.btnProtectSearched.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnProtectSearched.BackgroundImage")));
            this.btnProtectSearched.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnProtectSearched.Dock")));
            this.btnProtectSearched.Enabled = ((bool)(resources.GetObject("btnProtectSearched.Enabled")));
            this.btnProtectSearched.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnProtectSearched.FlatStyle")));
            this.btnProtectSearched.Font = ((System.Drawing.Font)(resources.GetObject("btnProtectSearched.Font")));
            this.btnProtectSearched.Image = ((System.Drawing.Image)(resources.GetObject("btnProtectSearched.Image")));
            this.btnProtectSearched.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnProtectSearched.ImageAlign")));
            this.btnProtectSearched.ImageIndex = ((int)(resources.GetObject("btnProtectSearched.ImageIndex")));
            this.btnProtectSearched.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnProtectSearched.ImeMode")));
            this.btnProtectSearched.Location = ((System.Drawing.Point)(resources.GetObject("btnProtectSearched.Location")));
            this.btnProtectSearched.Name = "btnProtectSearched";
            this.btnProtectSearched.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnProtectSearched.RightToLeft")));
            this.btnProtectSearched.Size = ((System.Drawing.Size)(resources.GetObject("btnProtectSearched.Size")));
            this.btnProtectSearched.TabIndex = ((int)(resources.GetObject("btnProtectSearched.TabIndex")));
            this.btnProtectSearched.Text = resources.GetString("btnProtectSearched.Text");
            this.btnProtectSearched.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnProtectSearched.TextAlign")));
            this.btnProtectSearched.Visible = ((bool)(resources.GetObject("btnProtectSearched.Visible")));
            this.btnProtectSearched.Click += new System.EventHandler(this.btnProtectSearched_Click);
            // 
            // lvSearchedFiles
            // 
            this.lvSearchedFiles.AccessibleDescription = resources.GetString("lvSearchedFiles.AccessibleDescription");
            this.lvSearchedFiles.AccessibleName = resources.GetString("lvSearchedFiles.AccessibleName");
            this.lvSearchedFiles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvSearchedFiles.Alignment")));
            this.lvSearchedFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvSearchedFiles.Anchor")));
            this.lvSearchedFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvSearchedFiles.BackgroundImage")));
            this.lvSearchedFiles.CheckBoxes = true;
            this.lvSearchedFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.chEmpty,
																								this.chName_SF,
																								this.chSize_SF,
																								this.chType_SF,
																								this.chDate_SF});
            this.lvSearchedFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvSearchedFiles.Dock")));
            this.lvSearchedFiles.Enabled = ((bool)(resources.GetObject("lvSearchedFiles.Enabled")));
            this.lvSearchedFiles.Font = ((System.Drawing.Font)(resources.GetObject("lvSearchedFiles.Font")));
            this.lvSearchedFiles.GridLines = true;
            this.lvSearchedFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSearchedFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvSearchedFiles.ImeMode")));
            this.lvSearchedFiles.LabelWrap = ((bool)(resources.GetObject("lvSearchedFiles.LabelWrap")));
            this.lvSearchedFiles.Location = ((System.Drawing.Point)(resources.GetObject("lvSearchedFiles.Location")));
            this.lvSearchedFiles.Name = "lvSearchedFiles";
            this.lvSearchedFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvSearchedFiles.RightToLeft")));
            this.lvSearchedFiles.Size = ((System.Drawing.Size)(resources.GetObject("lvSearchedFiles.Size")));
            this.lvSearchedFiles.TabIndex = ((int)(resources.GetObject("lvSearchedFiles.TabIndex")));
            this.lvSearchedFiles.Text = resources.GetString("lvSearchedFiles.Text");
            this.lvSearchedFiles.View = System.Windows.Forms.View.Details;
            this.lvSearchedFiles.Visible = ((bool)(resources.GetObject("lvSearchedFiles.Visible")));
            this.lvSearchedFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvSearchedFiles_ItemCheck);
            // 
            // chEmpty
            // 
            this.chEmpty.Text = resources.GetString("chEmpty.Text");
            this.chEmpty.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chEmpty.TextAlign")));
            this.chEmpty.Width = ((int)(resources.GetObject("chEmpty.Width")));
            // 
            // chName_SF
            // 
            this.chName_SF.Text = resources.GetString("chName_SF.Text");
            this.chName_SF.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chName_SF.TextAlign")));
            this.chName_SF.Width = ((int)(resources.GetObject("chName_SF.Width")));
            // 
            // chSize_SF
            // 
            this.chSize_SF.Text = resources.GetString("chSize_SF.Text");
            this.chSize_SF.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSize_SF.TextAlign")));
            this.chSize_SF.Width = ((int)(resources.GetObject("chSize_SF.Width")));
            // 
            // chType_SF
            // 
            this.chType_SF.Text = resources.GetString("chType_SF.Text");
            this.chType_SF.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chType_SF.TextAlign")));
            this.chType_SF.Width = ((int)(resources.GetObject("chType_SF.Width")));
            // 
            // chDate_SF
            // 
            this.chDate_SF.Text = resources.GetString("chDate_SF.Text");
            this.chDate_SF.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDate_SF.TextAlign")));
            this.chDate_SF.Width = ((int)(resources.GetObject("chDate_SF.Width")));
            // 
            // btnSearchFiles
            // 
            this.btnSearchFiles.AccessibleDescription = resources.GetString("btnSearchFiles.AccessibleDescription");
            this.btnSearchFiles.AccessibleName = resources.GetString("btnSearchFiles.AccessibleName");
            this.btnSearchFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSearchFiles.Anchor")));
            this.btnSearchFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchFiles.BackgroundImage")));
            this.btnSearchFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSearchFiles.Dock")));
            this.btnSearchFiles.Enabled = ((bool)(resources.GetObject("btnSearchFiles.Enabled")));
            this.btnSearchFiles.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSearchFiles.FlatStyle")));
            this.btnSearchFiles.Font = ((System.Drawing.Font)(resources.GetObject("btnSearchFiles.Font")));
            this.btnSearchFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchFiles.Image")));
            this.btnSearchFiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSearchFiles.ImageAlign")));
            this.btnSearchFiles.ImageIndex = ((int)(resources.GetObject("btnSearchFiles.ImageIndex")));
            this.btnSearchFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSearchFiles.ImeMode")));
            this.btnSearchFiles.Location = ((System.Drawing.Point)(resources.GetObject("btnSearchFiles.Location")));
            this.btnSearchFiles.Name = "btnSearchFiles";
            this.btnSearchFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSearchFiles.RightToLeft")));
            this.btnSearchFiles.Size = ((System.Drawing.Size)(resources.GetObject("btnSearchFiles.Size")));
            this.btnSearchFiles.TabIndex = ((int)(resources.GetObject("btnSearchFiles.TabIndex")));
            this.btnSearchFiles.Text = resources.GetString("btnSearchFiles.Text");
            this.btnSearchFiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSearchFiles.TextAlign")));
            this.btnSearchFiles.Visible = ((bool)(resources.GetObject("btnSearchFiles.Visible")));
            this.btnSearchFiles.Click += new System.EventHandler(this.btnSearchFiles_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleDescription = resources.GetString("btnBrowse.AccessibleDescription");
            this.btnBrowse.AccessibleName = resources.GetString("btnBrowse.AccessibleName");
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBrowse.Anchor")));
            this.btnBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.BackgroundImage")));
            this.btnBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBrowse.Dock")));
            this.btnBrowse.Enabled = ((bool)(resources.GetObject("btnBrowse.Enabled")));
            this.btnBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBrowse.FlatStyle")));
            this.btnBrowse.Font = ((System.Drawing.Font)(resources.GetObject("btnBrowse.Font")));
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.ImageAlign")));
            this.btnBrowse.ImageIndex = ((int)(resources.GetObject("btnBrowse.ImageIndex")));
            this.btnBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBrowse.ImeMode")));
            this.btnBrowse.Location = ((System.Drawing.Point)(resources.GetObject("btnBrowse.Location")));
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBrowse.RightToLeft")));
            this.btnBrowse.Size = ((System.Drawing.Size)(resources.GetObject("btnBrowse.Size")));
            this.btnBrowse.TabIndex = ((int)(resources.GetObject("btnBrowse.TabIndex")));
            this.btnBrowse.Text = resources.GetString("btnBrowse.Text");
            this.btnBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.TextAlign")));
            this.btnBrowse.Visible = ((bool)(resources.GetObject("btnBrowse.Visible")));
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // cmbExtensions
            // 
            this.cmbExtensions.AccessibleDescription = resources.GetString("cmbExtensions.AccessibleDescription");
            this.cmbExtensions.AccessibleName = resources.GetString("cmbExtensions.AccessibleName");
            this.cmbExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbExtensions.Anchor")));
            this.cmbExtensions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbExtensions.BackgroundImage")));
            this.cmbExtensions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbExtensions.Dock")));
            this.cmbExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtensions.Enabled = ((bool)(resources.GetObject("cmbExtensions.Enabled")));
            this.cmbExtensions.Font = ((System.Drawing.Font)(resources.GetObject("cmbExtensions.Font")));
            this.cmbExtensions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbExtensions.ImeMode")));
            this.cmbExtensions.IntegralHeight = ((bool)(resources.GetObject("cmbExtensions.IntegralHeight")));
            this.cmbExtensions.ItemHeight = ((int)(resources.GetObject("cmbExtensions.ItemHeight")));
            this.cmbExtensions.Location = ((System.Drawing.Point)(resources.GetObject("cmbExtensions.Location")));
            this.cmbExtensions.MaxDropDownItems = ((int)(resources.GetObject("cmbExtensions.MaxDropDownItems")));
            this.cmbExtensions.MaxLength = ((int)(resources.GetObject("cmbExtensions.MaxLength")));
            this.cmbExtensions.Name = "cmbExtensions";
            this.cmbExtensions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbExtensions.RightToLeft")));
            this.cmbExtensions.Size = ((System.Drawing.Size)(resources.GetObject("cmbExtensions.Size")));
            this.cmbExtensions.TabIndex = ((int)(resources.GetObject("cmbExtensions.TabIndex")));
            this.cmbExtensions.Text = resources.GetString("cmbExtensions.Text");
            this.cmbExtensions.Visible = ((bool)(resources.GetObject("cmbExtensions.Visible")));
            // 
            // txtPathForSearch
            // 
            this.txtPathForSearch.AccessibleDescription = resources.GetString("txtPathForSearch.AccessibleDescription");
            this.txtPathForSearch.AccessibleName = resources.GetString("txtPathForSearch.AccessibleName");
            this.txtPathForSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPathForSearch.Anchor")));
            this.txtPathForSearch.AutoSize = ((bool)(resources.GetObject("txtPathForSearch.AutoSize")));
            this.txtPathForSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPathForSearch.BackgroundImage")));
            this.txtPathForSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPathForSearch.Dock")));
            this.txtPathForSearch.Enabled = ((bool)(resources.GetObject("txtPathForSearch.Enabled")));
            this.txtPathForSearch.Font = ((System.Drawing.Font)(resources.GetObject("txtPathForSearch.Font")));
            this.txtPathForSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPathForSearch.ImeMode")));
            this.txtPathForSearch.Location = ((System.Drawing.Point)(resources.GetObject("txtPathForSearch.Location")));
            this.txtPathForSearch.MaxLength = ((int)(resources.GetObject("txtPathForSearch.MaxLength")));
            this.txtPathForSearch.Multiline = ((bool)(resources.GetObject("txtPathForSearch.Multiline")));
            this.txtPathForSearch.Name = "txtPathForSearch";
            this.txtPathForSearch.PasswordChar = ((char)(resources.GetObject("txtPathForSearch.PasswordChar")));
            this.txtPathForSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPathForSearch.RightToLeft")));
            this.txtPathForSearch.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPathForSearch.ScrollBars")));
            this.txtPathForSearch.Size = ((System.Drawing.Size)(resources.GetObject("txtPathForSearch.Size")));
            this.txtPathForSearch.TabIndex = ((int)(resources.GetObject("txtPathForSearch.TabIndex")));
            this.txtPathForSearch.Text = resources.GetString("txtPathForSearch.Text");
            this.txtPathForSearch.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPathForSearch.TextAlign")));
            this.txtPathForSearch.Visible = ((bool)(resources.GetObject("txtPathForSearch.Visible")));
            this.txtPathForSearch.WordWrap = ((bool)(resources.GetObject("txtPathForSearch.WordWrap")));
            // 
            // lbFileExstension
            // 
            this.lbFileExstension.AccessibleDescription = resources.GetString("lbFileExstension.AccessibleDescription");
            this.lbFileExstension.AccessibleName = resources.GetString("lbFileExstension.AccessibleName");
            this.lbFileExstension.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbFileExstension.Anchor")));
            this.lbFileExstension.AutoSize = ((bool)(resources.GetObject("lbFileExstension.AutoSize")));
            this.lbFileExstension.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbFileExstension.Dock")));
            this.lbFileExstension.Enabled = ((bool)(resources.GetObject("lbFileExstension.Enabled")));
            this.lbFileExstension.Font = ((System.Drawing.Font)(resources.GetObject("lbFileExstension.Font")));
            this.lbFileExstension.Image = ((System.Drawing.Image)(resources.GetObject("lbFileExstension.Image")));
            this.lbFileExstension.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFileExstension.ImageAlign")));
            this.lbFileExstension.ImageIndex = ((int)(resources.GetObject("lbFileExstension.ImageIndex")));
            this.lbFileExstension.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbFileExstension.ImeMode")));
            this.lbFileExstension.Location = ((System.Drawing.Point)(resources.GetObject("lbFileExstension.Location")));
            this.lbFileExstension.Name = "lbFileExstension";
            this.lbFileExstension.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbFileExstension.RightToLeft")));
            this.lbFileExstension.Size = ((System.Drawing.Size)(resources.GetObject("lbFileExstension.Size")));
            this.lbFileExstension.TabIndex = ((int)(resources.GetObject("lbFileExstension.TabIndex")));
            this.lbFileExstension.Text = resources.GetString("lbFileExstension.Text");
            this.lbFileExstension.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFileExstension.TextAlign")));
            this.lbFileExstension.Visible = ((bool)(resources.GetObject("lbFileExstension.Visible")));
            // 
            // lbPathForSearch
            // 
            this.lbPathForSearch.AccessibleDescription = resources.GetString("lbPathForSearch.AccessibleDescription");
            this.lbPathForSearch.AccessibleName = resources.GetString("lbPathForSearch.AccessibleName");
            this.lbPathForSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPathForSearch.Anchor")));
            this.lbPathForSearch.AutoSize = ((bool)(resources.GetObject("lbPathForSearch.AutoSize")));
            this.lbPathForSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPathForSearch.Dock")));
            this.lbPathForSearch.Enabled = ((bool)(resources.GetObject("lbPathForSearch.Enabled")));
            this.lbPathForSearch.Font = ((System.Drawing.Font)(resources.GetObject("lbPathForSearch.Font")));
            this.lbPathForSearch.Image = ((System.Drawing.Image)(resources.GetObject("lbPathForSearch.Image")));
            this.lbPathForSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPathForSearch.ImageAlign")));
            this.lbPathForSearch.ImageIndex = ((int)(resources.GetObject("lbPathForSearch.ImageIndex")));
            this.lbPathForSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPathForSearch.ImeMode")));
            this.lbPathForSearch.Location = ((System.Drawing.Point)(resources.GetObject("lbPathForSearch.Location")));
            this.lbPathForSearch.Name = "lbPathForSearch";
            this.lbPathForSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPathForSearch.RightToLeft")));
            this.lbPathForSearch.Size = ((System.Drawing.Size)(resources.GetObject("lbPathForSearch.Size")));
            this.lbPathForSearch.TabIndex = ((int)(resources.GetObject("lbPathForSearch.TabIndex")));
            this.lbPathForSearch.Text = resources.GetString("lbPathForSearch.Text");
            this.lbPathForSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPathForSearch.TextAlign")));
            this.lbPathForSearch.Visible = ((bool)(resources.GetObject("lbPathForSearch.Visible")));
            // 
            // gbBackupSchedule
            // 
            this.gbBackupSchedule.AccessibleDescription = resources.GetString("gbBackupSchedule.AccessibleDescription");
            this.gbBackupSchedule.AccessibleName = resources.GetString("gbBackupSchedule.AccessibleName");
            this.gbBackupSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbBackupSchedule.Anchor")));
            this.gbBackupSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbBackupSchedule.BackgroundImage")));
            this.gbBackupSchedule.Controls.Add(this.gbSchedule);
            this.gbBackupSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbBackupSchedule.Dock")));
            this.gbBackupSchedule.Enabled = ((bool)(resources.GetObject("gbBackupSchedule.Enabled")));
            this.gbBackupSchedule.Font = ((System.Drawing.Font)(resources.GetObject("gbBackupSchedule.Font")));
            this.gbBackupSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbBackupSchedule.ImeMode")));
            this.gbBackupSchedule.Location = ((System.Drawing.Point)(resources.GetObject("gbBackupSchedule.Location")));
            this.gbBackupSchedule.Name = "gbBackupSchedule";
            this.gbBackupSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbBackupSchedule.RightToLeft")));
            this.gbBackupSchedule.Size = ((System.Drawing.Size)(resources.GetObject("gbBackupSchedule.Size")));
            this.gbBackupSchedule.TabIndex = ((int)(resources.GetObject("gbBackupSchedule.TabIndex")));
            this.gbBackupSchedule.TabStop = false;
            this.gbBackupSchedule.Text = resources.GetString("gbBackupSchedule.Text");
            this.gbBackupSchedule.Visible = ((bool)(resources.GetObject("gbBackupSchedule.Visible")));
            // 
            // gbSchedule
            // 
            this.gbSchedule.AccessibleDescription = resources.GetString("gbSchedule.AccessibleDescription");
            this.gbSchedule.AccessibleName = resources.GetString("gbSchedule.AccessibleName");
            this.gbSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbSchedule.Anchor")));
            this.gbSchedule.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.gbSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbSchedule.BackgroundImage")));
            this.gbSchedule.Controls.Add(this.ucOnlineBackupSheduler);
            this.gbSchedule.Controls.Add(this.panel2);
            this.gbSchedule.Controls.Add(this.lbDescription2);
            this.gbSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbSchedule.Dock")));
            this.gbSchedule.Enabled = ((bool)(resources.GetObject("gbSchedule.Enabled")));
            this.gbSchedule.Font = ((System.Drawing.Font)(resources.GetObject("gbSchedule.Font")));
            this.gbSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbSchedule.ImeMode")));
            this.gbSchedule.Location = ((System.Drawing.Point)(resources.GetObject("gbSchedule.Location")));
            this.gbSchedule.Name = "gbSchedule";
            this.gbSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbSchedule.RightToLeft")));
            this.gbSchedule.Size = ((System.Drawing.Size)(resources.GetObject("gbSchedule.Size")));
            this.gbSchedule.TabIndex = ((int)(resources.GetObject("gbSchedule.TabIndex")));
            this.gbSchedule.TabStop = false;
            this.gbSchedule.Text = resources.GetString("gbSchedule.Text");
            this.gbSchedule.Visible = ((bool)(resources.GetObject("gbSchedule.Visible")));
            // 
            // ucOnlineBackupSheduler
            // 
            this.ucOnlineBackupSheduler.AccessibleDescription = resources.GetString("ucOnlineBackupSheduler.AccessibleDescription");
            this.ucOnlineBackupSheduler.AccessibleName = resources.GetString("ucOnlineBackupSheduler.AccessibleName");
            this.ucOnlineBackupSheduler.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucOnlineBackupSheduler.Anchor")));
            this.ucOnlineBackupSheduler.AutoScroll = ((bool)(resources.GetObject("ucOnlineBackupSheduler.AutoScroll")));
            this.ucOnlineBackupSheduler.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucOnlineBackupSheduler.AutoScrollMargin")));
            this.ucOnlineBackupSheduler.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucOnlineBackupSheduler.AutoScrollMinSize")));
            this.ucOnlineBackupSheduler.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucOnlineBackupSheduler.BackgroundImage")));
            this.ucOnlineBackupSheduler.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucOnlineBackupSheduler.Dock")));
            this.ucOnlineBackupSheduler.Enabled = ((bool)(resources.GetObject("ucOnlineBackupSheduler.Enabled")));
            this.ucOnlineBackupSheduler.Font = ((System.Drawing.Font)(resources.GetObject("ucOnlineBackupSheduler.Font")));
            this.ucOnlineBackupSheduler.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucOnlineBackupSheduler.ImeMode")));
            this.ucOnlineBackupSheduler.Location = ((System.Drawing.Point)(resources.GetObject("ucOnlineBackupSheduler.Location")));
            this.ucOnlineBackupSheduler.Name = "ucOnlineBackupSheduler";
            this.ucOnlineBackupSheduler.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucOnlineBackupSheduler.RightToLeft")));
            this.ucOnlineBackupSheduler.Size = ((System.Drawing.Size)(resources.GetObject("ucOnlineBackupSheduler.Size")));
            this.ucOnlineBackupSheduler.TabIndex = ((int)(resources.GetObject("ucOnlineBackupSheduler.TabIndex")));
            this.ucOnlineBackupSheduler.Visible = ((bool)(resources.GetObject("ucOnlineBackupSheduler.Visible")));
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = resources.GetString("panel2.AccessibleDescription");
            this.panel2.AccessibleName = resources.GetString("panel2.AccessibleName");
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel2.Anchor")));
            this.panel2.AutoScroll = ((bool)(resources.GetObject("panel2.AutoScroll")));
            this.panel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMargin")));
            this.panel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMinSize")));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnBackupNow);
            this.panel2.Controls.Add(this.btnApply);
            this.panel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel2.Dock")));
            this.panel2.Enabled = ((bool)(resources.GetObject("panel2.Enabled")));
            this.panel2.Font = ((System.Drawing.Font)(resources.GetObject("panel2.Font")));
            this.panel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel2.ImeMode")));
            this.panel2.Location = ((System.Drawing.Point)(resources.GetObject("panel2.Location")));
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel2.RightToLeft")));
            this.panel2.Size = ((System.Drawing.Size)(resources.GetObject("panel2.Size")));
            this.panel2.TabIndex = ((int)(resources.GetObject("panel2.TabIndex")));
            this.panel2.Text = resources.GetString("panel2.Text");
            this.panel2.Visible = ((bool)(resources.GetObject("panel2.Visible")));
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBackupNow
            // 
            this.btnBackupNow.AccessibleDescription = resources.GetString("btnBackupNow.AccessibleDescription");
            this.btnBackupNow.AccessibleName = resources.GetString("btnBackupNow.AccessibleName");
            this.btnBackupNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBackupNow.Anchor")));
            this.btnBackupNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackupNow.BackgroundImage")));
            this.btnBackupNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBackupNow.Dock")));
            this.btnBackupNow.Enabled = ((bool)(resources.GetObject("btnBackupNow.Enabled")));
            this.btnBackupNow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBackupNow.FlatStyle")));
            this.btnBackupNow.Font = ((System.Drawing.Font)(resources.GetObject("btnBackupNow.Font")));
            this.btnBackupNow.Image = ((System.Drawing.Image)(resources.GetObject("btnBackupNow.Image")));
            this.btnBackupNow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBackupNow.ImageAlign")));
            this.btnBackupNow.ImageIndex = ((int)(resources.GetObject("btnBackupNow.ImageIndex")));
            this.btnBackupNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBackupNow.ImeMode")));
            this.btnBackupNow.Location = ((System.Drawing.Point)(resources.GetObject("btnBackupNow.Location")));
            this.btnBackupNow.Name = "btnBackupNow";
            this.btnBackupNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBackupNow.RightToLeft")));
            this.btnBackupNow.Size = ((System.Drawing.Size)(resources.GetObject("btnBackupNow.Size")));
            this.btnBackupNow.TabIndex = ((int)(resources.GetObject("btnBackupNow.TabIndex")));
            this.btnBackupNow.Text = resources.GetString("btnBackupNow.Text");
            this.btnBackupNow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBackupNow.TextAlign")));
            this.btnBackupNow.Visible = ((bool)(resources.GetObject("btnBackupNow.Visible")));
            this.btnBackupNow.Click += new System.EventHandler(this.lbFullBackup_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleDescription = resources.GetString("btnApply.AccessibleDescription");
            this.btnApply.AccessibleName = resources.GetString("btnApply.AccessibleName");
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnApply.Anchor")));
            this.btnApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApply.BackgroundImage")));
            this.btnApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnApply.Dock")));
            this.btnApply.Enabled = ((bool)(resources.GetObject("btnApply.Enabled")));
            this.btnApply.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnApply.FlatStyle")));
            this.btnApply.Font = ((System.Drawing.Font)(resources.GetObject("btnApply.Font")));
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.ImageAlign")));
            this.btnApply.ImageIndex = ((int)(resources.GetObject("btnApply.ImageIndex")));
            this.btnApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnApply.ImeMode")));
            this.btnApply.Location = ((System.Drawing.Point)(resources.GetObject("btnApply.Location")));
            this.btnApply.Name = "btnApply";
            this.btnApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnApply.RightToLeft")));
            this.btnApply.Size = ((System.Drawing.Size)(resources.GetObject("btnApply.Size")));
            this.btnApply.TabIndex = ((int)(resources.GetObject("btnApply.TabIndex")));
            this.btnApply.Text = resources.GetString("btnApply.Text");
            this.btnApply.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.TextAlign")));
            this.btnApply.Visible = ((bool)(resources.GetObject("btnApply.Visible")));
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lbDescription2
            // 
            this.lbDescription2.AccessibleDescription = resources.GetString("lbDescription2.AccessibleDescription");
            this.lbDescription2.AccessibleName = resources.GetString("lbDescription2.AccessibleName");
            this.lbDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDescription2.Anchor")));
            this.lbDescription2.AutoSize = ((bool)(resources.GetObject("lbDescription2.AutoSize")));
            this.lbDescription2.BackColor = System.Drawing.Color.Transparent;
            this.lbDescription2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDescription2.Dock")));
            this.lbDescription2.Enabled = ((bool)(resources.GetObject("lbDescription2.Enabled")));
            this.lbDescription2.Font = ((System.Drawing.Font)(resources.GetObject("lbDescription2.Font")));
            this.lbDescription2.Image = ((System.Drawing.Image)(resources.GetObject("lbDescription2.Image")));
            this.lbDescription2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDescription2.ImageAlign")));
            this.lbDescription2.ImageIndex = ((int)(resources.GetObject("lbDescription2.ImageIndex")));
            this.lbDescription2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDescription2.ImeMode")));
            this.lbDescription2.Location = ((System.Drawing.Point)(resources.GetObject("lbDescription2.Location")));
            this.lbDescription2.Name = "lbDescription2";
            this.lbDescription2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDescription2.RightToLeft")));
            this.lbDescription2.Size = ((System.Drawing.Size)(resources.GetObject("lbDescription2.Size")));
            this.lbDescription2.TabIndex = ((int)(resources.GetObject("lbDescription2.TabIndex")));
            this.lbDescription2.Text = resources.GetString("lbDescription2.Text");
            this.lbDescription2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDescription2.TextAlign")));
            this.lbDescription2.Visible = ((bool)(resources.GetObject("lbDescription2.Visible")));
            // 
            // tpOptions
            // 
            this.tpOptions.AccessibleDescription = resources.GetString("tpOptions.AccessibleDescription");
            this.tpOptions.AccessibleName = resources.GetString("tpOptions.AccessibleName");
            this.tpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpOptions.Anchor")));
            this.tpOptions.AutoScroll = ((bool)(resources.GetObject("tpOptions.AutoScroll")));
            this.tpOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpOptions.AutoScrollMargin")));
            this.tpOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpOptions.AutoScrollMinSize")));
            this.tpOptions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.tpOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpOptions.BackgroundImage")));
            this.tpOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpOptions.Controls.Add(this.ucOptionsContainer);
            this.tpOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpOptions.Dock")));
            this.tpOptions.Enabled = ((bool)(resources.GetObject("tpOptions.Enabled")));
            this.tpOptions.Font = ((System.Drawing.Font)(resources.GetObject("tpOptions.Font")));
            this.tpOptions.ImageIndex = ((int)(resources.GetObject("tpOptions.ImageIndex")));
            this.tpOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpOptions.ImeMode")));
            this.tpOptions.Location = ((System.Drawing.Point)(resources.GetObject("tpOptions.Location")));
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpOptions.RightToLeft")));
            this.tpOptions.Size = ((System.Drawing.Size)(resources.GetObject("tpOptions.Size")));
            this.tpOptions.TabIndex = ((int)(resources.GetObject("tpOptions.TabIndex")));
            this.tpOptions.Text = resources.GetString("tpOptions.Text");
            this.tpOptions.ToolTipText = resources.GetString("tpOptions.ToolTipText");
            this.tpOptions.Visible = ((bool)(resources.GetObject("tpOptions.Visible")));
            this.tpOptions.Resize += new System.EventHandler(this.tpOptions_Resize);
            // 
            // ucOptionsContainer
            // 
            this.ucOptionsContainer.AccessibleDescription = resources.GetString("ucOptionsContainer.AccessibleDescription");
            this.ucOptionsContainer.AccessibleName = resources.GetString("ucOptionsContainer.AccessibleName");
            this.ucOptionsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucOptionsContainer.Anchor")));
            this.ucOptionsContainer.AutoScroll = ((bool)(resources.GetObject("ucOptionsContainer.AutoScroll")));
            this.ucOptionsContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucOptionsContainer.AutoScrollMargin")));
            this.ucOptionsContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucOptionsContainer.AutoScrollMinSize")));
            this.ucOptionsContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucOptionsContainer.BackgroundImage")));
            this.ucOptionsContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucOptionsContainer.Dock")));
            this.ucOptionsContainer.Enabled = ((bool)(resources.GetObject("ucOptionsContainer.Enabled")));
            this.ucOptionsContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucOptionsContainer.Font")));
            this.ucOptionsContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucOptionsContainer.ImeMode")));
            this.ucOptionsContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucOptionsContainer.Location")));
            this.ucOptionsContainer.Name = "ucOptionsContainer";
            this.ucOptionsContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucOptionsContainer.RightToLeft")));
            this.ucOptionsContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucOptionsContainer.Size")));
            this.ucOptionsContainer.TabIndex = ((int)(resources.GetObject("ucOptionsContainer.TabIndex")));
            this.ucOptionsContainer.Visible = ((bool)(resources.GetObject("ucOptionsContainer.Visible")));
            // 
            // tpLocalBackup
            // 
            this.tpLocalBackup.AccessibleDescription = resources.GetString("tpLocalBackup.AccessibleDescription");
            this.tpLocalBackup.AccessibleName = resources.GetString("tpLocalBackup.AccessibleName");
            this.tpLocalBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpLocalBackup.Anchor")));
            this.tpLocalBackup.AutoScroll = ((bool)(resources.GetObject("tpLocalBackup.AutoScroll")));
            this.tpLocalBackup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpLocalBackup.AutoScrollMargin")));
            this.tpLocalBackup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpLocalBackup.AutoScrollMinSize")));
            this.tpLocalBackup.BackColor = System.Drawing.Color.Silver;
            this.tpLocalBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpLocalBackup.BackgroundImage")));
            this.tpLocalBackup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpLocalBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpLocalBackup.Dock")));
            this.tpLocalBackup.Enabled = ((bool)(resources.GetObject("tpLocalBackup.Enabled")));
            this.tpLocalBackup.Font = ((System.Drawing.Font)(resources.GetObject("tpLocalBackup.Font")));
            this.tpLocalBackup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tpLocalBackup.ImageIndex = ((int)(resources.GetObject("tpLocalBackup.ImageIndex")));
            this.tpLocalBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpLocalBackup.ImeMode")));
            this.tpLocalBackup.Location = ((System.Drawing.Point)(resources.GetObject("tpLocalBackup.Location")));
            this.tpLocalBackup.Name = "tpLocalBackup";
            this.tpLocalBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpLocalBackup.RightToLeft")));
            this.tpLocalBackup.Size = ((System.Drawing.Size)(resources.GetObject("tpLocalBackup.Size")));
            this.tpLocalBackup.TabIndex = ((int)(resources.GetObject("tpLocalBackup.TabIndex")));
            this.tpLocalBackup.Text = resources.GetString("tpLocalBackup.Text");
            this.tpLocalBackup.ToolTipText = resources.GetString("tpLocalBackup.ToolTipText");
            this.tpLocalBackup.Visible = ((bool)(resources.GetObject("tpLocalBackup.Visible")));
            this.tpLocalBackup.Resize += new System.EventHandler(this.tpLocalBackup_Resize);
            // 
            // tpBackupCommon
            // 
            this.tpBackupCommon.AccessibleDescription = resources.GetString("tpBackupCommon.AccessibleDescription");
            this.tpBackupCommon.AccessibleName = resources.GetString("tpBackupCommon.AccessibleName");
            this.tpBackupCommon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpBackupCommon.Anchor")));
            this.tpBackupCommon.AutoScroll = ((bool)(resources.GetObject("tpBackupCommon.AutoScroll")));
            this.tpBackupCommon.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpBackupCommon.AutoScrollMargin")));
            this.tpBackupCommon.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpBackupCommon.AutoScrollMinSize")));
            this.tpBackupCommon.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.tpBackupCommon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpBackupCommon.BackgroundImage")));
            this.tpBackupCommon.Controls.Add(this.lbDescription);
            this.tpBackupCommon.Controls.Add(this.lbRegistryOK);
            this.tpBackupCommon.Controls.Add(this.lbDriversOK);
            this.tpBackupCommon.Controls.Add(this.btnRegistry);
            this.tpBackupCommon.Controls.Add(this.btnProtectDrivers);
            this.tpBackupCommon.Controls.Add(this.lbRegistry);
            this.tpBackupCommon.Controls.Add(this.lbDrivers);
            this.tpBackupCommon.Controls.Add(this.lbPisturesOK);
            this.tpBackupCommon.Controls.Add(this.lbFavoritesOK);
            this.tpBackupCommon.Controls.Add(this.lbDocumentOK);
            this.tpBackupCommon.Controls.Add(this.lbDesktopOK);
            this.tpBackupCommon.Controls.Add(this.btnPictures);
            this.tpBackupCommon.Controls.Add(this.btnFavorites);
            this.tpBackupCommon.Controls.Add(this.btnMyDocuments);
            this.tpBackupCommon.Controls.Add(this.btnDesktop);
            this.tpBackupCommon.Controls.Add(this.lbPictures);
            this.tpBackupCommon.Controls.Add(this.lbFavorites);
            this.tpBackupCommon.Controls.Add(this.lbDocuments);
            this.tpBackupCommon.Controls.Add(this.lbDesktop);
            this.tpBackupCommon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpBackupCommon.Dock")));
            this.tpBackupCommon.Enabled = ((bool)(resources.GetObject("tpBackupCommon.Enabled")));
            this.tpBackupCommon.Font = ((System.Drawing.Font)(resources.GetObject("tpBackupCommon.Font")));
            this.tpBackupCommon.ImageIndex = ((int)(resources.GetObject("tpBackupCommon.ImageIndex")));
        }
    }
}
