/*
 * Shows the folders and files chosen for protection in a list, measures their sizes, and lets the
 * user pick what happens after the wizard ends. FillFinishStep creates an FSCacheProcess for the
 * given paths, starts its calculation, adds one list item per path tagged with that path, and
 * starts timerUpdateDetails. Each tick calls UpdateDetails, which reads that process's per-path
 * results and total size, rewrites the RTF detail text and the size column, and raises
 * ChangeTotalSize. Once every item has a result it stops the timer and raises FinishCalculate.
 * UpdateDetails must not run before FillFinishStep, because _cacheProcess starts as null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using NordaRix;
using PrinoVik.FSProviders;

using TaskScheduler;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections.Specialized;
using LanriVo;

namespace CyveTix
	{

	/// <summary>
	/// Step with progress information in Wizards
	/// </summary>
	public class WizardSummary : BaseWizardStep
		{

        protected NordaRix.InfoBox lblDetails;
        protected ColumnHeader columnHeaderPath;
        protected ColumnHeader columnHeaderSize;
        protected ColumnHeader columnHeaderType;
        protected ColumnHeader columnDateModified;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Timer timerUpdateDetails;
        /// <summary>
        /// Stays null until FillFinishStep runs, and each later call to it replaces the object, so
        /// UpdateDetails always reads the newest calculation.
        /// </summary>
        private PrinoVik.FSProviders.FSCacheProcess _cacheProcess = null;
        protected System.Windows.Forms.ListView lvwProtectList;
        private System.Windows.Forms.ImageList imlLarge;
        private System.Windows.Forms.ImageList imlSmall;
        protected System.Windows.Forms.PictureBox pctBackground;
        protected System.Windows.Forms.RadioButton rdoWizard;
        protected System.Windows.Forms.RadioButton rdoClassic;
        protected System.Windows.Forms.RadioButton rdoCloseSos;
        protected NordaRix.PictureCheckBox chkRunNow;
        protected System.Windows.Forms.Panel pnlControls;
        /// <summary>
        /// Generate the event when the calculation of all sizes is finished
        /// </summary>
        public event EventHandler FinishCalculate;
        /// <summary>
        /// Generate the event when size of backup change
        /// </summary>
        public event ChangeTotalSizeEventHandler ChangeTotalSize;
        /// <summary>
        /// Generate the event when the calculation of all sizes is finished
        /// </summary>
        protected virtual void OnFinishCalculate()
            {
            // Reached only from UpdateDetails when every list item has a result. Since the timer
            // is stopped at that moment, it is raised once per fill unless UpdateDetails is also
            // called directly.
            if (FinishCalculate != null)
                {
                FinishCalculate(this, EventArgs.Empty);
                }
            }
        /// <summary>
        /// Generate the event when size of backup change
        /// </summary>
        protected virtual void OnChangeTotalSize(long totalSize)
            {
            // Raised on every UpdateDetails call, even when the total has not changed since the
            // last tick.
            if (ChangeTotalSize != null)
                {
                ChangeTotalSize(this, new ChangeTotalSizeEventArgs(totalSize));
                }
            }
        /// <summary>
        /// Is true is user select run backup now
        /// </summary>
        public bool RunBackupNow
            {
            get
                {
                return this.chkRunNow.Checked;
                }
            }
        /// <summary>
        /// Set when not allow the check RunBackupNow
        /// </summary>
        public bool AllowNotRunNow
            {
            set
                {
                this.chkRunNow.Enabled = value;
                // Disabling the box also forces it on, so RunBackupNow then returns true; enabling
                // it leaves the current check state as it is.
                if (!value) this.chkRunNow.Checked = true;
                }
            }

        /// <summary>
        ///  Index of marked radiobutton. Index = 0 - SOS; Index = 1 - SecondRadio; Index = 2 - Wizard
        /// </summary>
        protected int SelectedRadio
            {
            get
                {
                // Checks run in order SOS, then classic; any other state, including none checked,
                // reads as 2.
                if (rdoCloseSos.Checked) return 0;
                else
                    if (rdoClassic.Checked) return 1;
                return 2;
                }
            set
                {
                // The three buttons share pnlControls, so checking one clears the others; any
                // value outside 0 to 2 throws.
                switch (value)
                    {
                    case 0:
                        rdoCloseSos.Checked = true;
                        break;
                    case 1:
                        rdoClassic.Checked = true;
                        break;
                    case 2:
                        rdoWizard.Checked = true;
                        break;
                    default:
                        throw new NotSupportedException();
                    }
                }
            }
        /// <summary>
        /// Virtual property, sed for redefined text on SecondRadioButton in derived classses (Backup Wizard and Restore Wizard)
        /// </summary>
        protected virtual string SecondRadioText
            {
            get
                {
                // The base returns an empty string. WizardSummary_Load copies this value onto
                // rdoClassic, so derived classes override it to label that button.
                return string.Empty;
                }
            }


        /// <summary>
        /// Icon cache handed to ImageService.GetIconIdx_List for every path. It lives as long as
        /// the control and is not cleared when the list is refilled.
        /// </summary>
        Hashtable _cacheForFinishImages = new Hashtable();
        /// <summary>
        /// Only the literal "{0}" is replaced in UpdateDetails, not string.Format, so the RTF
        /// braces in the format need no escaping.
        /// </summary>
        private string _detailsFormat = "{\\rtf1 {0} }";
        /// <summary>
        /// Create new control
        /// </summary>
        public WizardSummary()
            {
            InitializeComponent();
            this.chkRunNow.Text = Properties.Resources.BackupWizard_RunBackupNowThen;
            // The designer text holds the placeholder "SOS"; it is swapped for the configured
            // application name at run time.
            this.rdoCloseSos.Text = this.rdoCloseSos.Text.Replace("SOS", LanriVo.AppSettings.ApplicationName);
            this.rdoWizard.Text = this.rdoWizard.Text.Replace("SOS", LanriVo.AppSettings.ApplicationName);
            }

        /// <summary>
        /// components owns both image lists and the timer, so disposing it disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Most layout values are read from the resource file. The checked defaults (chkRunNow on,
        /// rdoWizard on) make RunBackupNow true and SelectedRadio 2 until the user changes them.
        /// This method also wires the timer Tick and the Load handlers.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardSummary));
            this.lblDetails = new NordaRix.InfoBox();
            this.lvwProtectList = new System.Windows.Forms.ListView();
            this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnDateModified = new System.Windows.Forms.ColumnHeader();
            this.imlLarge = new System.Windows.Forms.ImageList(this.components);
            this.imlSmall = new System.Windows.Forms.ImageList(this.components);
            this.timerUpdateDetails = new System.Windows.Forms.Timer(this.components);
            this.pctBackground = new System.Windows.Forms.PictureBox();
            this.chkRunNow = new NordaRix.PictureCheckBox();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.rdoWizard = new System.Windows.Forms.RadioButton();
            this.rdoClassic = new System.Windows.Forms.RadioButton();
            this.rdoCloseSos = new System.Windows.Forms.RadioButton();
            this.pctBackground.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDetails
            // 
            this.lblDetails.AccessibleDescription = resources.GetString("lblDetails.AccessibleDescription");
            this.lblDetails.AccessibleName = resources.GetString("lblDetails.AccessibleName");
            this.lblDetails.AllowBold = false;
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDetails.Anchor")));
            this.lblDetails.AutoScroll = ((bool)(resources.GetObject("lblDetails.AutoScroll")));
            this.lblDetails.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lblDetails.AutoScrollMargin")));
            this.lblDetails.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lblDetails.AutoScrollMinSize")));
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblDetails.BackgroundImage")));
            this.lblDetails.BorderColor = System.Drawing.Color.Black;
            this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDetails.Dock")));
            this.lblDetails.Enabled = ((bool)(resources.GetObject("lblDetails.Enabled")));
            this.lblDetails.Font = ((System.Drawing.Font)(resources.GetObject("lblDetails.Font")));
            this.lblDetails.ForeColor = System.Drawing.Color.White;
            this.lblDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDetails.ImeMode")));
            this.lblDetails.InfoImage = null;
            this.lblDetails.Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDetails.RightToLeft")));
            this.lblDetails.Rtf = "";
            this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
            this.lblDetails.TabIndex = ((int)(resources.GetObject("lblDetails.TabIndex")));
            this.lblDetails.Visible = ((bool)(resources.GetObject("lblDetails.Visible")));
            // 
            // lvwProtectList
            // 
            this.lvwProtectList.AccessibleDescription = resources.GetString("lvwProtectList.AccessibleDescription");
            this.lvwProtectList.AccessibleName = resources.GetString("lvwProtectList.AccessibleName");
            this.lvwProtectList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvwProtectList.Alignment")));
            this.lvwProtectList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvwProtectList.Anchor")));
            this.lvwProtectList.BackColor = System.Drawing.SystemColors.Window;
            this.lvwProtectList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvwProtectList.BackgroundImage")));
            this.lvwProtectList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPath,
            this.columnHeaderSize,
            this.columnHeaderType,
            this.columnDateModified});
            this.lvwProtectList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvwProtectList.Dock")));
            this.lvwProtectList.Enabled = ((bool)(resources.GetObject("lvwProtectList.Enabled")));
            this.lvwProtectList.Font = ((System.Drawing.Font)(resources.GetObject("lvwProtectList.Font")));
            this.lvwProtectList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lvwProtectList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvwProtectList.ImeMode")));
            this.lvwProtectList.LabelWrap = ((bool)(resources.GetObject("lvwProtectList.LabelWrap")));
            this.lvwProtectList.LargeImageList = this.imlLarge;
            this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
            this.lvwProtectList.Name = "lvwProtectList";
            this.lvwProtectList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvwProtectList.RightToLeft")));
            this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
            this.lvwProtectList.SmallImageList = this.imlSmall;
            this.lvwProtectList.TabIndex = ((int)(resources.GetObject("lvwProtectList.TabIndex")));
            this.lvwProtectList.Text = resources.GetString("lvwProtectList.Text");
            this.lvwProtectList.View = System.Windows.Forms.View.Details;
            this.lvwProtectList.Visible = ((bool)(resources.GetObject("lvwProtectList.Visible")));
            // 
            // columnHeaderPath
            // 
            this.columnHeaderPath.Text = resources.GetString("columnHeaderPath.Text");
            this.columnHeaderPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderPath.TextAlign")));
            this.columnHeaderPath.Width = ((int)(resources.GetObject("columnHeaderPath.Width")));
            // 
            // columnHeaderSize
            // 
            this.columnHeaderSize.Text = resources.GetString("columnHeaderSize.Text");
            this.columnHeaderSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderSize.TextAlign")));
            this.columnHeaderSize.Width = ((int)(resources.GetObject("columnHeaderSize.Width")));
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = resources.GetString("columnHeaderType.Text");
            this.columnHeaderType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderType.TextAlign")));
            this.columnHeaderType.Width = ((int)(resources.GetObject("columnHeaderType.Width")));
            // 
            // columnDateModified
            // 
            this.columnDateModified.Text = resources.GetString("columnDateModified.Text");
            this.columnDateModified.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnDateModified.TextAlign")));
            this.columnDateModified.Width = ((int)(resources.GetObject("columnDateModified.Width")));
            // 
            // imlLarge
            // 
            this.imlLarge.ImageSize = ((System.Drawing.Size)(resources.GetObject("imlLarge.ImageSize")));
            this.imlLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imlSmall
            // 
            this.imlSmall.ImageSize = ((System.Drawing.Size)(resources.GetObject("imlSmall.ImageSize")));
            this.imlSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerUpdateDetails
            // 
            this.timerUpdateDetails.Tick += new System.EventHandler(this.timerUpdateDetails_Tick);
            // 
            // pctBackground
            // 
            this.pctBackground.AccessibleDescription = resources.GetString("pctBackground.AccessibleDescription");
            this.pctBackground.AccessibleName = resources.GetString("pctBackground.AccessibleName");
            this.pctBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pctBackground.Anchor")));
            this.pctBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctBackground.BackgroundImage")));
            this.pctBackground.Controls.Add(this.chkRunNow);
            this.pctBackground.Controls.Add(this.pnlControls);
            this.pctBackground.Controls.Add(this.lvwProtectList);
            this.pctBackground.Controls.Add(this.lblDetails);
            this.pctBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pctBackground.Dock")));
            this.pctBackground.Enabled = ((bool)(resources.GetObject("pctBackground.Enabled")));
            this.pctBackground.Font = ((System.Drawing.Font)(resources.GetObject("pctBackground.Font")));
            this.pctBackground.Image = ((System.Drawing.Image)(resources.GetObject("pctBackground.Image")));
            this.pctBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pctBackground.ImeMode")));
            this.pctBackground.Location = ((System.Drawing.Point)(resources.GetObject("pctBackground.Location")));
            this.pctBackground.Name = "pctBackground";
            this.pctBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pctBackground.RightToLeft")));
            this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
            this.pctBackground.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pctBackground.SizeMode")));
            this.pctBackground.TabIndex = ((int)(resources.GetObject("pctBackground.TabIndex")));
            this.pctBackground.TabStop = false;
            this.pctBackground.Text = resources.GetString("pctBackground.Text");
            this.pctBackground.Visible = ((bool)(resources.GetObject("pctBackground.Visible")));
            // 
            // chkRunNow
            // 
            this.chkRunNow.AccessibleDescription = resources.GetString("chkRunNow.AccessibleDescription");
            this.chkRunNow.AccessibleName = resources.GetString("chkRunNow.AccessibleName");
            this.chkRunNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRunNow.Anchor")));
            this.chkRunNow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRunNow.Appearance")));
            this.chkRunNow.BackColor = System.Drawing.Color.Transparent;
            this.chkRunNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRunNow.BackgroundImage")));
            this.chkRunNow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.CheckAlign")));
            this.chkRunNow.Checked = true;
            this.chkRunNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRunNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRunNow.Dock")));
            this.chkRunNow.Enabled = ((bool)(resources.GetObject("chkRunNow.Enabled")));
            this.chkRunNow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRunNow.FlatStyle")));
            this.chkRunNow.Font = ((System.Drawing.Font)(resources.GetObject("chkRunNow.Font")));
            this.chkRunNow.ForeColor = System.Drawing.Color.White;
            this.chkRunNow.Image = ((System.Drawing.Image)(resources.GetObject("chkRunNow.Image")));
            this.chkRunNow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.ImageAlign")));
            this.chkRunNow.ImageIndex = ((int)(resources.GetObject("chkRunNow.ImageIndex")));
            this.chkRunNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRunNow.ImeMode")));
            this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
            this.chkRunNow.Name = "chkRunNow";
            this.chkRunNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRunNow.RightToLeft")));
            this.chkRunNow.Size = ((System.Drawing.Size)(resources.GetObject("chkRunNow.Size")));
            this.chkRunNow.TabIndex = ((int)(resources.GetObject("chkRunNow.TabIndex")));
            this.chkRunNow.Text = resources.GetString("chkRunNow.Text");
            this.chkRunNow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.TextAlign")));
            this.chkRunNow.Visible = ((bool)(resources.GetObject("chkRunNow.Visible")));
            // 
            // pnlControls
            // 
            this.pnlControls.AccessibleDescription = resources.GetString("pnlControls.AccessibleDescription");
            this.pnlControls.AccessibleName = resources.GetString("pnlControls.AccessibleName");
            this.pnlControls.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlControls.Anchor")));
            this.pnlControls.AutoScroll = ((bool)(resources.GetObject("pnlControls.AutoScroll")));
            this.pnlControls.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlControls.AutoScrollMargin")));
            this.pnlControls.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlControls.AutoScrollMinSize")));
            this.pnlControls.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlControls.BackgroundImage")));
            this.pnlControls.Controls.Add(this.rdoWizard);
            this.pnlControls.Controls.Add(this.rdoClassic);
            this.pnlControls.Controls.Add(this.rdoCloseSos);
            this.pnlControls.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlControls.Dock")));
            this.pnlControls.Enabled = ((bool)(resources.GetObject("pnlControls.Enabled")));
            this.pnlControls.Font = ((System.Drawing.Font)(resources.GetObject("pnlControls.Font")));
            this.pnlControls.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlControls.ImeMode")));
            this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlControls.RightToLeft")));
            this.pnlControls.Size = ((System.Drawing.Size)(resources.GetObject("pnlControls.Size")));
            this.pnlControls.TabIndex = ((int)(resources.GetObject("pnlControls.TabIndex")));
            this.pnlControls.Text = resources.GetString("pnlControls.Text");
            this.pnlControls.Visible = ((bool)(resources.GetObject("pnlControls.Visible")));
            // 
            // rdoWizard
            // 
            this.rdoWizard.AccessibleDescription = resources.GetString("rdoWizard.AccessibleDescription");
            this.rdoWizard.AccessibleName = resources.GetString("rdoWizard.AccessibleName");
            this.rdoWizard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoWizard.Anchor")));
            this.rdoWizard.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoWizard.Appearance")));
            this.rdoWizard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizard.BackgroundImage")));
            this.rdoWizard.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.CheckAlign")));
            this.rdoWizard.Checked = true;
            this.rdoWizard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoWizard.Dock")));
            this.rdoWizard.Enabled = ((bool)(resources.GetObject("rdoWizard.Enabled")));
            this.rdoWizard.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoWizard.FlatStyle")));
            this.rdoWizard.Font = ((System.Drawing.Font)(resources.GetObject("rdoWizard.Font")));
            this.rdoWizard.ForeColor = System.Drawing.Color.White;
            this.rdoWizard.Image = ((System.Drawing.Image)(resources.GetObject("rdoWizard.Image")));
            this.rdoWizard.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.ImageAlign")));
            this.rdoWizard.ImageIndex = ((int)(resources.GetObject("rdoWizard.ImageIndex")));
            this.rdoWizard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoWizard.ImeMode")));
            this.rdoWizard.Location = ((System.Drawing.Point)(resources.GetObject("rdoWizard.Location")));
            this.rdoWizard.Name = "rdoWizard";
            this.rdoWizard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoWizard.RightToLeft")));
            this.rdoWizard.Size = ((System.Drawing.Size)(resources.GetObject("rdoWizard.Size")));
            this.rdoWizard.TabIndex = ((int)(resources.GetObject("rdoWizard.TabIndex")));
            this.rdoWizard.TabStop = true;
            this.rdoWizard.Text = resources.GetString("rdoWizard.Text");
            this.rdoWizard.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.TextAlign")));
            this.rdoWizard.Visible = ((bool)(resources.GetObject("rdoWizard.Visible")));
            // 
            // rdoClassic
            // 
            this.rdoClassic.AccessibleDescription = resources.GetString("rdoClassic.AccessibleDescription");
            this.rdoClassic.AccessibleName = resources.GetString("rdoClassic.AccessibleName");
            this.rdoClassic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoClassic.Anchor")));
            this.rdoClassic.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoClassic.Appearance")));
            this.rdoClassic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoClassic.BackgroundImage")));
            this.rdoClassic.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoClassic.CheckAlign")));
            this.rdoClassic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoClassic.Dock")));
            this.rdoClassic.Enabled = ((bool)(resources.GetObject("rdoClassic.Enabled")));
            this.rdoClassic.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoClassic.FlatStyle")));
            this.rdoClassic.Font = ((System.Drawing.Font)(resources.GetObject("rdoClassic.Font")));
            this.rdoClassic.ForeColor = System.Drawing.Color.White;
            this.rdoClassic.Image = ((System.Drawing.Image)(resources.GetObject("rdoClassic.Image")));
            this.rdoClassic.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoClassic.ImageAlign")));
            this.rdoClassic.ImageIndex = ((int)(resources.GetObject("rdoClassic.ImageIndex")));
            this.rdoClassic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoClassic.ImeMode")));
            this.rdoClassic.Location = ((System.Drawing.Point)(resources.GetObject("rdoClassic.Location")));
            this.rdoClassic.Name = "rdoClassic";
            this.rdoClassic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoClassic.RightToLeft")));
            this.rdoClassic.Size = ((System.Drawing.Size)(resources.GetObject("rdoClassic.Size")));
            this.rdoClassic.TabIndex = ((int)(resources.GetObject("rdoClassic.TabIndex")));
            this.rdoClassic.Text = resources.GetString("rdoClassic.Text");
            this.rdoClassic.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoClassic.TextAlign")));
            this.rdoClassic.Visible = ((bool)(resources.GetObject("rdoClassic.Visible")));
            // 
            // rdoCloseSos
            // 
            this.rdoCloseSos.AccessibleDescription = resources.GetString("rdoCloseSos.AccessibleDescription");
            this.rdoCloseSos.AccessibleName = resources.GetString("rdoCloseSos.AccessibleName");
            this.rdoCloseSos.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoCloseSos.Anchor")));
            this.rdoCloseSos.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoCloseSos.Appearance")));
            this.rdoCloseSos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoCloseSos.BackgroundImage")));
            this.rdoCloseSos.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCloseSos.CheckAlign")));
            this.rdoCloseSos.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoCloseSos.Dock")));
            this.rdoCloseSos.Enabled = ((bool)(resources.GetObject("rdoCloseSos.Enabled")));
            this.rdoCloseSos.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoCloseSos.FlatStyle")));
            this.rdoCloseSos.Font = ((System.Drawing.Font)(resources.GetObject("rdoCloseSos.Font")));
            this.rdoCloseSos.ForeColor = System.Drawing.Color.White;
            this.rdoCloseSos.Image = ((System.Drawing.Image)(resources.GetObject("rdoCloseSos.Image")));
            this.rdoCloseSos.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCloseSos.ImageAlign")));
            this.rdoCloseSos.ImageIndex = ((int)(resources.GetObject("rdoCloseSos.ImageIndex")));
            this.rdoCloseSos.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCloseSos.ImeMode")));
            this.rdoCloseSos.Location = ((System.Drawing.Point)(resources.GetObject("rdoCloseSos.Location")));
            this.rdoCloseSos.Name = "rdoCloseSos";
            this.rdoCloseSos.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCloseSos.RightToLeft")));
            this.rdoCloseSos.Size = ((System.Drawing.Size)(resources.GetObject("rdoCloseSos.Size")));
            this.rdoCloseSos.TabIndex = ((int)(resources.GetObject("rdoCloseSos.TabIndex")));
            this.rdoCloseSos.Text = resources.GetString("rdoCloseSos.Text");
            this.rdoCloseSos.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCloseSos.TextAlign")));
            this.rdoCloseSos.Visible = ((bool)(resources.GetObject("rdoCloseSos.Visible")));
            // 
            // WizardSummary
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pctBackground);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "WizardSummary";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.WizardSummary_Load);
            this.pctBackground.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

            }

        /// <summary>
        /// Fill listview control with all  protected files and folders
        /// </summary>
        public void FillFinishStep(StringCollection sortedProtectedDirs, StringCollection sortedProtectedFiles)
            {
            // The calculation is started before the list is built, so it can run while the items
            // and icons are being loaded.
            _cacheProcess = new FSCacheProcess(sortedProtectedDirs, sortedProtectedFiles);
            _cacheProcess.StartCalc();

            this.lvwProtectList.Items.Clear();
            IntPtr intPtrIcon;
            // Two standard images are added only while the list is empty: index 0 from shell32
            // icon 0 and index 1 from icon 3. If an icon cannot be loaded, a blank 16 and 32 pixel
            // bitmap takes its slot so the later indices do not shift.
            if (this.lvwProtectList.SmallImageList.Images.Count == 0)
                {
                // Add standard images
                intPtrIcon = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 0);
                if (intPtrIcon == IntPtr.Zero)
                    {
                    this.lvwProtectList.SmallImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
                    this.lvwProtectList.LargeImageList.Images.Add(new System.Drawing.Bitmap(32, 32));
                    }
                else
                    {
                    this.lvwProtectList.SmallImageList.Images.Add(ImageService.Compress2(Bitmap.FromHicon(intPtrIcon)));
                    this.lvwProtectList.LargeImageList.Images.Add(System.Drawing.Icon.FromHandle(intPtrIcon));
                    }
                intPtrIcon = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 3);
                if (intPtrIcon == IntPtr.Zero)
                    {
                    this.lvwProtectList.SmallImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
                    this.lvwProtectList.LargeImageList.Images.Add(new System.Drawing.Bitmap(32, 32));
                    }
                else
                    {
                    this.lvwProtectList.SmallImageList.Images.Add(ImageService.Compress2(Bitmap.FromHicon(intPtrIcon)));
                    this.lvwProtectList.LargeImageList.Images.Add(System.Drawing.Icon.FromHandle(intPtrIcon));
                    }
                }
            int indexImage;

            // Folders are added before files. A path that throws is logged and skipped, so the
            // list can hold fewer items than were passed in.
            foreach (string dirPath in sortedProtectedDirs)
                {
                try
                    {
                    indexImage = ImageService.GetIconIdx_List(dirPath, this.lvwProtectList.SmallImageList, this.lvwProtectList.LargeImageList, _cacheForFinishImages);
                    DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
                    System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem();
                    // Column 1 (size) starts empty and is filled by UpdateDetails; columns 2 and 3
                    // hold the type and the last write time.
                    lvItem.SubItems.AddRange(new string[] { "", Properties.Resources.WizardSummary_Folder, dirInfo.LastWriteTime.ToString(AppSettings.ShortDateFormat + " " + AppSettings.TimeFormat) });
                    lvItem.Text = dirPath;
                    // A folder that resolves to image 0 is shown with the standard image at index
                    // 1 instead.
                    if (indexImage == 0)
                        indexImage = 1;
                    lvItem.ImageIndex = indexImage;
                    // The Tag must be exactly the path string, since UpdateDetails matches items
                    // against CalculatedPath.path by plain string equality.
                    lvItem.Tag = dirPath;
                    this.lvwProtectList.Items.Add(lvItem);
                    }
                catch (Exception e)
                    {
                    SysLog.LogError(e, "Errar added folder = {0} in finish list", dirPath);
                    }
                }
            foreach (string filePath in sortedProtectedFiles)
                {
                try
                    {
                    indexImage = ImageService.GetIconIdx_List(filePath, this.lvwProtectList.SmallImageList, this.lvwProtectList.LargeImageList, _cacheForFinishImages);
                    System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem();
                    FileInfo fileInfo = new FileInfo(filePath);
                    lvItem.SubItems.AddRange(new string[] { "", PrinoVik.FileInfoService.TypeOfFile_ByFileName(fileInfo.FullName), fileInfo.LastWriteTime.ToString(AppSettings.ShortDateFormat + " " + AppSettings.TimeFormat) });
                    lvItem.Text = filePath;
                    lvItem.ImageIndex = indexImage;
                    lvItem.Tag = filePath;
                    this.lvwProtectList.Items.Add(lvItem);
                    }
                catch (Exception e)
                    {
                    SysLog.LogError(e, "Errar added file = {0} in finish list", filePath);
                    }
                }
            // Polling begins only after every item exists, so the first tick already sees the
            // whole list.
            this.timerUpdateDetails.Start();
            }
        /// <summary>
        /// Set format detail labe
        /// </summary>
        /// <param name="format">example: {\rtf1 {0} } </param>
        public void SetDetailsFormat(string format)
            {
            _detailsFormat = format;
            }
        /// <summary>
        /// Refresh data in all controls (listview and details label)
        /// </summary>
        public void UpdateDetails()
            {
            // Throws if FillFinishStep has not run yet.
            ArrayList details = _cacheProcess.GetDetails();
            long size = _cacheProcess.GetSize();

            string newRTF = this._detailsFormat.Replace("{0}", PrinoVik.FileInfoService.SizeOfFile(size, PrinoVik.FileInfoService.DescSize.Long));
            // The RTF is assigned only when it differs, so an unchanged total is not re-rendered
            // on every tick.
            if (lblDetails.Rtf != newRTF)
                {
                lblDetails.Rtf = newRTF;
                }
            long currentSize = 0;
            bool allComplite = true;

            // Items are walked in list order and each matched item adds its size to currentSize.
            // At the first item with no result, that item shows the total minus the sizes matched
            // so far, plus the in-progress text, and the loop stops; later items keep their old
            // text. For example, with a total of 100 where item A matched 30 and item B has no
            // result, B shows 70 in progress.
            foreach (ListViewItem item in this.lvwProtectList.Items)
                {
                bool found = false;
                // A linear search is run for each item, so the work grows with the item count
                // times the detail count.
                foreach (FileSystemCache.CalculatedPath details1 in details)
                    {
                    if ((string)item.Tag == details1.path)
                        {
                        string strSize = PrinoVik.FileInfoService.SizeOfFile(details1.size);
                        if (item.SubItems[1].Text != strSize)
                            {
                            item.SubItems[1].Text = strSize;
                            }
                        currentSize += details1.size;
                        found = true;
                        break;
                        }
                    }
                if (!found)
                    {
                    string str = PrinoVik.FileInfoService.SizeOfFile(size - currentSize) + Properties.Resources.WizardSummary_InProgress;
                    if (item.SubItems[1].Text != str)
                        {
                        item.SubItems[1].Text = str;
                        }
                    allComplite = false;
                    break;
                    }
                }
            // This is true only if every item matched. An empty list counts as complete, so the
            // timer stops on the first tick and FinishCalculate is raised at once.
            if (allComplite)
                {
                this.timerUpdateDetails.Stop();
                }
            // ChangeTotalSize is raised before FinishCalculate, so handlers see the final total
            // first.
            OnChangeTotalSize(size);
            if (allComplite) OnFinishCalculate();

            }
        private void timerUpdateDetails_Tick(object sender, System.EventArgs e)
            {
            UpdateDetails();
            }

		/// <summary>
		/// Set parent as background for this control
		/// </summary>
		public virtual void SetTransparent()
			{
			// SupportsTransparentBackColor must be set before the fully transparent BackColor
			// below, because WinForms rejects a transparent back color without it.
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true ); // don't allow background painting
			this.SetStyle( ControlStyles.UserPaint, true );
			this.SetStyle( ControlStyles.DoubleBuffer, true );
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			this.BackColor = Color.FromArgb(0, 0, 0, 0);
			}        /// <summary>
		/// Set right image as background for this control
		/// </summary>
		public virtual void SetBackgroundImage(Image backgroundImage)
			{
			// pctBackground hosts every other child control, so this image sits behind the whole
			// step.
			this.pctBackground.Image = backgroundImage;
			}

        private void WizardSummary_Load(object sender, EventArgs e)
            {
            // Load runs after derived constructors have finished, so an overriding SecondRadioText
            // is used rather than the base empty string.
            this.rdoClassic.Text = this.SecondRadioText;
            }

        public override Color ForeColor
            {
            get
                {
                return base.ForeColor;
                }
            set
                {
                // The colour is pushed to the detail box, the checkbox and all three radio
                // buttons, which otherwise keep the white set in InitializeComponent.
                base.ForeColor = value;
                this.lblDetails.ForeColor = value;
                this.chkRunNow.ForeColor = value;
                this.rdoClassic.ForeColor = value;
                this.rdoCloseSos.ForeColor = value;
                this.rdoWizard.ForeColor = value;

                }
            }
        }
	}
