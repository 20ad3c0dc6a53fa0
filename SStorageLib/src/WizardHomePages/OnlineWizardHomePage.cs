/*
 * Home screen for online mode that offers backup, recovery and an advanced context menu. Hover
 * handlers swap each button between its normal and active image from imageArray and change the
 * prompt in lbWhatYouLike. Click handlers hide this form, run a wizard as a modal dialog, then
 * pass the wizard's FinishResult to WizardAction. Menu items and the close label instead send a
 * fixed FinishResult, start a backup or open a browser. The constructor must run
 * InitializeComponent first, because the image assignments after it need the controls to exist.
 */
namespace SStorageLib.WizardHomePages
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using NordaRix;
    using SOSLibrary;
    using Global = SStorageLib.Global;
    using CyveTix;
    using CyveTix.Backup;
    using LanriVo;

    /// <summary>
    /// Summary description for OnlineWizardHomePage.
    /// </summary>
    public class OnlineWizardHomePage : BaseWizardHomePage
    {
        #region member variables

        private Panel pnMain;
        private PictureBox pbImage;
        /// <summary>
        /// Only slots 0 to 3 are filled: 0 backup normal, 1 backup active, 2 recover normal, 3
        /// recover active; the other four stay null.
        /// </summary>
        private Image[] imageArray = new Image[8];
        private Label lbDescription;
        public CheckBox chbShowOnStartup;
        private Label lbClose;
        private Label lbWhatYouLike;
        private System.ComponentModel.IContainer components;
        private ImageList ilClose;
        private PictureBox pbBackup;
        private PictureBox pbRecover;
        private PictureBox pbLogo;
        private PictureBox pbLapTop;
        private PictureBox pbAdvanced;
        private ContextMenu ctmClassicView;
        private MenuItem mniGetMoreOnlineStorage;
        private MenuItem mniOnlineSupport;
        private MenuItem mniClassicView;
        private MenuItem miLaunchPMU;
        private MenuItem mniLogout;
        private MenuItem menuItem1;
        private MenuItem menuItem2;

        #endregion

        #region constructor

        public OnlineWizardHomePage()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // These assignments replace the images the designer loaded from resources, so the
            // image resources decide what is drawn rather than the resource file.
            this.pbImage.Image = LanriVo.ImageResource.HomePageBackground;
            this.pbLogo.Image = LanriVo.ImageResource.WizardLogo;

            // backup image
            this.imageArray[0] = LanriVo.ImageResource.LaunchFormOnlineBackupNormal;
            this.imageArray[1] = LanriVo.ImageResource.LaunchFormOnlineBackupActive;
            this.imageArray[2] = LanriVo.ImageResource.LaunchFormOnlineRecoverNormal;
            this.imageArray[3] = LanriVo.ImageResource.LaunchFormOnlineRecoverActive;

            // Both buttons start in their normal state (slots 0 and 2), the same state that the
            // leave handlers and pbImage_MouseEnter restore.
            this.pbBackup.Image = this.imageArray[0];
            this.pbRecover.Image = this.imageArray[2];
            this.pbAdvanced.Image = LanriVo.ImageResource.LaunchFormAdvancedButtonNormal;
        }

        #endregion

        #region public override methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds ilClose, because it was created with this.components, so the
            // close-arrow image list is released here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows.Forms Designer


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineWizardHomePage));
            this.pnMain = new System.Windows.Forms.Panel();
            this.pbAdvanced = new System.Windows.Forms.PictureBox();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lbWhatYouLike = new System.Windows.Forms.Label();
            this.lbClose = new System.Windows.Forms.Label();
            this.ilClose = new System.Windows.Forms.ImageList(this.components);
            this.chbShowOnStartup = new System.Windows.Forms.CheckBox();
            this.lbDescription = new System.Windows.Forms.Label();
            this.pbRecover = new System.Windows.Forms.PictureBox();
            this.pbBackup = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pbLapTop = new System.Windows.Forms.PictureBox();
            this.ctmClassicView = new System.Windows.Forms.ContextMenu();
            this.mniClassicView = new System.Windows.Forms.MenuItem();
            this.miLaunchPMU = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mniGetMoreOnlineStorage = new System.Windows.Forms.MenuItem();
            this.mniOnlineSupport = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mniLogout = new System.Windows.Forms.MenuItem();
            this.pnMain.SuspendLayout();
            this.pbImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.AccessibleDescription = resources.GetString("pnMain.AccessibleDescription");
            this.pnMain.AccessibleName = resources.GetString("pnMain.AccessibleName");
            this.pnMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnMain.Anchor")));
            this.pnMain.AutoScroll = ((bool)(resources.GetObject("pnMain.AutoScroll")));
            this.pnMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnMain.AutoScrollMargin")));
            this.pnMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnMain.AutoScrollMinSize")));
            this.pnMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMain.BackgroundImage")));
            this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMain.Controls.Add(this.pbAdvanced);
            this.pnMain.Controls.Add(this.pbImage);
            this.pnMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnMain.Dock")));
            this.pnMain.Enabled = ((bool)(resources.GetObject("pnMain.Enabled")));
            this.pnMain.Font = ((System.Drawing.Font)(resources.GetObject("pnMain.Font")));
            this.pnMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnMain.ImeMode")));
            this.pnMain.Location = ((System.Drawing.Point)(resources.GetObject("pnMain.Location")));
            this.pnMain.Name = "pnMain";
            this.pnMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnMain.RightToLeft")));
            this.pnMain.Size = ((System.Drawing.Size)(resources.GetObject("pnMain.Size")));
            this.pnMain.TabIndex = ((int)(resources.GetObject("pnMain.TabIndex")));
            this.pnMain.Text = resources.GetString("pnMain.Text");
            this.pnMain.Visible = ((bool)(resources.GetObject("pnMain.Visible")));
            // 
            // pbAdvanced
            // 
            this.pbAdvanced.AccessibleDescription = resources.GetString("pbAdvanced.AccessibleDescription");
            this.pbAdvanced.AccessibleName = resources.GetString("pbAdvanced.AccessibleName");
            this.pbAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbAdvanced.Anchor")));
            this.pbAdvanced.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbAdvanced.BackgroundImage")));
            this.pbAdvanced.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbAdvanced.Dock")));
            this.pbAdvanced.Enabled = ((bool)(resources.GetObject("pbAdvanced.Enabled")));
            this.pbAdvanced.Font = ((System.Drawing.Font)(resources.GetObject("pbAdvanced.Font")));
            this.pbAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("pbAdvanced.Image")));
            this.pbAdvanced.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbAdvanced.ImeMode")));
            this.pbAdvanced.Location = ((System.Drawing.Point)(resources.GetObject("pbAdvanced.Location")));
            this.pbAdvanced.Name = "pbAdvanced";
            this.pbAdvanced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbAdvanced.RightToLeft")));
            this.pbAdvanced.Size = ((System.Drawing.Size)(resources.GetObject("pbAdvanced.Size")));
            this.pbAdvanced.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbAdvanced.SizeMode")));
            this.pbAdvanced.TabIndex = ((int)(resources.GetObject("pbAdvanced.TabIndex")));
            this.pbAdvanced.TabStop = false;
            this.pbAdvanced.Text = resources.GetString("pbAdvanced.Text");
            this.pbAdvanced.Visible = ((bool)(resources.GetObject("pbAdvanced.Visible")));
            this.pbAdvanced.Click += new System.EventHandler(this.pbAdvanced_Click);
            this.pbAdvanced.MouseEnter += new System.EventHandler(this.pbAdvanced_MouseEnter);
            this.pbAdvanced.MouseLeave += new System.EventHandler(this.pbAdvanced_MouseLeave);
            // 
            // pbImage
            // 
            this.pbImage.AccessibleDescription = resources.GetString("pbImage.AccessibleDescription");
            this.pbImage.AccessibleName = resources.GetString("pbImage.AccessibleName");
            this.pbImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbImage.Anchor")));
            this.pbImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbImage.BackgroundImage")));
            this.pbImage.Controls.Add(this.lbWhatYouLike);
            this.pbImage.Controls.Add(this.lbClose);
            this.pbImage.Controls.Add(this.chbShowOnStartup);
            this.pbImage.Controls.Add(this.lbDescription);
            this.pbImage.Controls.Add(this.pbRecover);
            this.pbImage.Controls.Add(this.pbBackup);
            this.pbImage.Controls.Add(this.pbLogo);
            this.pbImage.Controls.Add(this.pbLapTop);
            this.pbImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbImage.Dock")));
            this.pbImage.Enabled = ((bool)(resources.GetObject("pbImage.Enabled")));
            this.pbImage.Font = ((System.Drawing.Font)(resources.GetObject("pbImage.Font")));
            this.pbImage.Image = ((System.Drawing.Image)(resources.GetObject("pbImage.Image")));
            this.pbImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbImage.ImeMode")));
            this.pbImage.Location = ((System.Drawing.Point)(resources.GetObject("pbImage.Location")));
            this.pbImage.Name = "pbImage";
            this.pbImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbImage.RightToLeft")));
            this.pbImage.Size = ((System.Drawing.Size)(resources.GetObject("pbImage.Size")));
            this.pbImage.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbImage.SizeMode")));
            this.pbImage.TabIndex = ((int)(resources.GetObject("pbImage.TabIndex")));
            this.pbImage.TabStop = false;
            this.pbImage.Text = resources.GetString("pbImage.Text");
            this.pbImage.Visible = ((bool)(resources.GetObject("pbImage.Visible")));
            this.pbImage.MouseEnter += new System.EventHandler(this.pbImage_MouseEnter);
            this.pbImage.MouseHover += new System.EventHandler(this.pbImage_MouseEnter);
            // 
            // lbWhatYouLike
            // 
            this.lbWhatYouLike.AccessibleDescription = resources.GetString("lbWhatYouLike.AccessibleDescription");
            this.lbWhatYouLike.AccessibleName = resources.GetString("lbWhatYouLike.AccessibleName");
            this.lbWhatYouLike.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWhatYouLike.Anchor")));
            this.lbWhatYouLike.AutoSize = ((bool)(resources.GetObject("lbWhatYouLike.AutoSize")));
            this.lbWhatYouLike.BackColor = System.Drawing.Color.Transparent;
            this.lbWhatYouLike.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWhatYouLike.Dock")));
            this.lbWhatYouLike.Enabled = ((bool)(resources.GetObject("lbWhatYouLike.Enabled")));
            this.lbWhatYouLike.Font = ((System.Drawing.Font)(resources.GetObject("lbWhatYouLike.Font")));
            this.lbWhatYouLike.ForeColor = System.Drawing.Color.White;
            this.lbWhatYouLike.Image = ((System.Drawing.Image)(resources.GetObject("lbWhatYouLike.Image")));
            this.lbWhatYouLike.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWhatYouLike.ImageAlign")));
            this.lbWhatYouLike.ImageIndex = ((int)(resources.GetObject("lbWhatYouLike.ImageIndex")));
            this.lbWhatYouLike.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWhatYouLike.ImeMode")));
            this.lbWhatYouLike.Location = ((System.Drawing.Point)(resources.GetObject("lbWhatYouLike.Location")));
            this.lbWhatYouLike.Name = "lbWhatYouLike";
            this.lbWhatYouLike.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWhatYouLike.RightToLeft")));
            this.lbWhatYouLike.Size = ((System.Drawing.Size)(resources.GetObject("lbWhatYouLike.Size")));
            this.lbWhatYouLike.TabIndex = ((int)(resources.GetObject("lbWhatYouLike.TabIndex")));
            this.lbWhatYouLike.Text = resources.GetString("lbWhatYouLike.Text");
            this.lbWhatYouLike.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWhatYouLike.TextAlign")));
            this.lbWhatYouLike.Visible = ((bool)(resources.GetObject("lbWhatYouLike.Visible")));
            // 
            // lbClose
            // 
            this.lbClose.AccessibleDescription = resources.GetString("lbClose.AccessibleDescription");
            this.lbClose.AccessibleName = resources.GetString("lbClose.AccessibleName");
            this.lbClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbClose.Anchor")));
            this.lbClose.AutoSize = ((bool)(resources.GetObject("lbClose.AutoSize")));
            this.lbClose.BackColor = System.Drawing.Color.Transparent;
            this.lbClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbClose.Dock")));
            this.lbClose.Enabled = ((bool)(resources.GetObject("lbClose.Enabled")));
            this.lbClose.Font = ((System.Drawing.Font)(resources.GetObject("lbClose.Font")));
            this.lbClose.ForeColor = System.Drawing.Color.White;
            this.lbClose.Image = ((System.Drawing.Image)(resources.GetObject("lbClose.Image")));
            this.lbClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbClose.ImageAlign")));
            this.lbClose.ImageIndex = ((int)(resources.GetObject("lbClose.ImageIndex")));
            this.lbClose.ImageList = this.ilClose;
            this.lbClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbClose.ImeMode")));
            this.lbClose.Location = ((System.Drawing.Point)(resources.GetObject("lbClose.Location")));
            this.lbClose.Name = "lbClose";
            this.lbClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbClose.RightToLeft")));
            this.lbClose.Size = ((System.Drawing.Size)(resources.GetObject("lbClose.Size")));
            this.lbClose.TabIndex = ((int)(resources.GetObject("lbClose.TabIndex")));
            this.lbClose.Text = resources.GetString("lbClose.Text");
            this.lbClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbClose.TextAlign")));
            this.lbClose.Visible = ((bool)(resources.GetObject("lbClose.Visible")));
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            this.lbClose.MouseEnter += new System.EventHandler(this.lbClose_MouseEnter);
            this.lbClose.MouseLeave += new System.EventHandler(this.lbClose_MouseLeave);
            // 
            // ilClose
            // 
            this.ilClose.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilClose.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilClose.ImageSize")));
            this.ilClose.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilClose.ImageStream")));
            this.ilClose.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // chbShowOnStartup
            // 
            this.chbShowOnStartup.AccessibleDescription = resources.GetString("chbShowOnStartup.AccessibleDescription");
            this.chbShowOnStartup.AccessibleName = resources.GetString("chbShowOnStartup.AccessibleName");
            this.chbShowOnStartup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbShowOnStartup.Anchor")));
            this.chbShowOnStartup.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbShowOnStartup.Appearance")));
            this.chbShowOnStartup.BackColor = System.Drawing.Color.Transparent;
            this.chbShowOnStartup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbShowOnStartup.BackgroundImage")));
            this.chbShowOnStartup.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbShowOnStartup.CheckAlign")));
            this.chbShowOnStartup.Checked = true;
            this.chbShowOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbShowOnStartup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbShowOnStartup.Dock")));
            this.chbShowOnStartup.Enabled = ((bool)(resources.GetObject("chbShowOnStartup.Enabled")));
            this.chbShowOnStartup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbShowOnStartup.FlatStyle")));
            this.chbShowOnStartup.Font = ((System.Drawing.Font)(resources.GetObject("chbShowOnStartup.Font")));
            this.chbShowOnStartup.ForeColor = System.Drawing.Color.White;
            this.chbShowOnStartup.Image = ((System.Drawing.Image)(resources.GetObject("chbShowOnStartup.Image")));
            this.chbShowOnStartup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbShowOnStartup.ImageAlign")));
            this.chbShowOnStartup.ImageIndex = ((int)(resources.GetObject("chbShowOnStartup.ImageIndex")));
            this.chbShowOnStartup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbShowOnStartup.ImeMode")));
            this.chbShowOnStartup.Location = ((System.Drawing.Point)(resources.GetObject("chbShowOnStartup.Location")));
            this.chbShowOnStartup.Name = "chbShowOnStartup";
            this.chbShowOnStartup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbShowOnStartup.RightToLeft")));
            this.chbShowOnStartup.Size = ((System.Drawing.Size)(resources.GetObject("chbShowOnStartup.Size")));
            this.chbShowOnStartup.TabIndex = ((int)(resources.GetObject("chbShowOnStartup.TabIndex")));
            this.chbShowOnStartup.Text = resources.GetString("chbShowOnStartup.Text");
            this.chbShowOnStartup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbShowOnStartup.TextAlign")));
            this.chbShowOnStartup.Visible = ((bool)(resources.GetObject("chbShowOnStartup.Visible")));
            this.chbShowOnStartup.Click += new System.EventHandler(this.chbShowOnStartup_Click);
            // 
            // lbDescription
            // 
            this.lbDescription.AccessibleDescription = resources.GetString("lbDescription.AccessibleDescription");
            this.lbDescription.AccessibleName = resources.GetString("lbDescription.AccessibleName");
            this.lbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDescription.Anchor")));
            this.lbDescription.AutoSize = ((bool)(resources.GetObject("lbDescription.AutoSize")));
            this.lbDescription.BackColor = System.Drawing.Color.Transparent;
            this.lbDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDescription.Dock")));
            this.lbDescription.Enabled = ((bool)(resources.GetObject("lbDescription.Enabled")));
            this.lbDescription.Font = ((System.Drawing.Font)(resources.GetObject("lbDescription.Font")));
            this.lbDescription.ForeColor = System.Drawing.Color.White;
            this.lbDescription.Image = ((System.Drawing.Image)(resources.GetObject("lbDescription.Image")));
            this.lbDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDescription.ImageAlign")));
            this.lbDescription.ImageIndex = ((int)(resources.GetObject("lbDescription.ImageIndex")));
            this.lbDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDescription.ImeMode")));
            this.lbDescription.Location = ((System.Drawing.Point)(resources.GetObject("lbDescription.Location")));
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDescription.RightToLeft")));
            this.lbDescription.Size = ((System.Drawing.Size)(resources.GetObject("lbDescription.Size")));
            this.lbDescription.TabIndex = ((int)(resources.GetObject("lbDescription.TabIndex")));
            this.lbDescription.Text = resources.GetString("lbDescription.Text");
            this.lbDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDescription.TextAlign")));
            this.lbDescription.Visible = ((bool)(resources.GetObject("lbDescription.Visible")));
            // 
            // pbRecover
            // 
            this.pbRecover.AccessibleDescription = resources.GetString("pbRecover.AccessibleDescription");
            this.pbRecover.AccessibleName = resources.GetString("pbRecover.AccessibleName");
            this.pbRecover.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbRecover.Anchor")));
            this.pbRecover.BackColor = System.Drawing.Color.Transparent;
            this.pbRecover.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbRecover.BackgroundImage")));
            this.pbRecover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRecover.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbRecover.Dock")));
            this.pbRecover.Enabled = ((bool)(resources.GetObject("pbRecover.Enabled")));
            this.pbRecover.Font = ((System.Drawing.Font)(resources.GetObject("pbRecover.Font")));
            this.pbRecover.Image = ((System.Drawing.Image)(resources.GetObject("pbRecover.Image")));
            this.pbRecover.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbRecover.ImeMode")));
            this.pbRecover.Location = ((System.Drawing.Point)(resources.GetObject("pbRecover.Location")));
            this.pbRecover.Name = "pbRecover";
            this.pbRecover.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbRecover.RightToLeft")));
            this.pbRecover.Size = ((System.Drawing.Size)(resources.GetObject("pbRecover.Size")));
            this.pbRecover.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbRecover.SizeMode")));
            this.pbRecover.TabIndex = ((int)(resources.GetObject("pbRecover.TabIndex")));
            this.pbRecover.TabStop = false;
            this.pbRecover.Text = resources.GetString("pbRecover.Text");
            this.pbRecover.Visible = ((bool)(resources.GetObject("pbRecover.Visible")));
            this.pbRecover.Click += new System.EventHandler(this.lbRecover_Click);
            this.pbRecover.MouseEnter += new System.EventHandler(this.lbRecover_MouseEnter);
            this.pbRecover.MouseLeave += new System.EventHandler(this.lbRecover_MouseLeave);
            // 
            // pbBackup
            // 
            this.pbBackup.AccessibleDescription = resources.GetString("pbBackup.AccessibleDescription");
            this.pbBackup.AccessibleName = resources.GetString("pbBackup.AccessibleName");
            this.pbBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbBackup.Anchor")));
            this.pbBackup.BackColor = System.Drawing.Color.Transparent;
            this.pbBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBackup.BackgroundImage")));
            this.pbBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbBackup.Dock")));
            this.pbBackup.Enabled = ((bool)(resources.GetObject("pbBackup.Enabled")));
            this.pbBackup.Font = ((System.Drawing.Font)(resources.GetObject("pbBackup.Font")));
            this.pbBackup.Image = ((System.Drawing.Image)(resources.GetObject("pbBackup.Image")));
            this.pbBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbBackup.ImeMode")));
            this.pbBackup.Location = ((System.Drawing.Point)(resources.GetObject("pbBackup.Location")));
            this.pbBackup.Name = "pbBackup";
            this.pbBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbBackup.RightToLeft")));
            this.pbBackup.Size = ((System.Drawing.Size)(resources.GetObject("pbBackup.Size")));
            this.pbBackup.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbBackup.SizeMode")));
            this.pbBackup.TabIndex = ((int)(resources.GetObject("pbBackup.TabIndex")));
            this.pbBackup.TabStop = false;
            this.pbBackup.Text = resources.GetString("pbBackup.Text");
            this.pbBackup.Visible = ((bool)(resources.GetObject("pbBackup.Visible")));
            this.pbBackup.Click += new System.EventHandler(this.lbBackup_Click);
            this.pbBackup.MouseEnter += new System.EventHandler(this.lbBackup_MouseEnter);
            this.pbBackup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbBackup_MouseMove);
            this.pbBackup.MouseLeave += new System.EventHandler(this.lbBackupInternet_MouseLeave);
            // 
            // pbLogo
            // 
            this.pbLogo.AccessibleDescription = resources.GetString("pbLogo.AccessibleDescription");
            this.pbLogo.AccessibleName = resources.GetString("pbLogo.AccessibleName");
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLogo.Anchor")));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLogo.BackgroundImage")));
            this.pbLogo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLogo.Dock")));
            this.pbLogo.Enabled = ((bool)(resources.GetObject("pbLogo.Enabled")));
            this.pbLogo.Font = ((System.Drawing.Font)(resources.GetObject("pbLogo.Font")));
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLogo.ImeMode")));
            this.pbLogo.Location = ((System.Drawing.Point)(resources.GetObject("pbLogo.Location")));
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLogo.RightToLeft")));
            this.pbLogo.Size = ((System.Drawing.Size)(resources.GetObject("pbLogo.Size")));
            this.pbLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLogo.SizeMode")));
            this.pbLogo.TabIndex = ((int)(resources.GetObject("pbLogo.TabIndex")));
            this.pbLogo.TabStop = false;
            this.pbLogo.Text = resources.GetString("pbLogo.Text");
            this.pbLogo.Visible = ((bool)(resources.GetObject("pbLogo.Visible")));
            // 
            // pbLapTop
            // 
            this.pbLapTop.AccessibleDescription = resources.GetString("pbLapTop.AccessibleDescription");
            this.pbLapTop.AccessibleName = resources.GetString("pbLapTop.AccessibleName");
            this.pbLapTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLapTop.Anchor")));
            this.pbLapTop.BackColor = System.Drawing.Color.Transparent;
            this.pbLapTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLapTop.BackgroundImage")));
            this.pbLapTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLapTop.Dock")));
            this.pbLapTop.Enabled = ((bool)(resources.GetObject("pbLapTop.Enabled")));
            this.pbLapTop.Font = ((System.Drawing.Font)(resources.GetObject("pbLapTop.Font")));
            this.pbLapTop.Image = ((System.Drawing.Image)(resources.GetObject("pbLapTop.Image")));
            this.pbLapTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLapTop.ImeMode")));
            this.pbLapTop.Location = ((System.Drawing.Point)(resources.GetObject("pbLapTop.Location")));
            this.pbLapTop.Name = "pbLapTop";
            this.pbLapTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLapTop.RightToLeft")));
            this.pbLapTop.Size = ((System.Drawing.Size)(resources.GetObject("pbLapTop.Size")));
            this.pbLapTop.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLapTop.SizeMode")));
            this.pbLapTop.TabIndex = ((int)(resources.GetObject("pbLapTop.TabIndex")));
            this.pbLapTop.TabStop = false;
            this.pbLapTop.Text = resources.GetString("pbLapTop.Text");
            this.pbLapTop.Visible = ((bool)(resources.GetObject("pbLapTop.Visible")));
            // 
            // ctmClassicView
            // 
            this.ctmClassicView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.mniClassicView,
                                                                                            this.miLaunchPMU,
                                                                                            this.menuItem1,
                                                                                            this.mniGetMoreOnlineStorage,
                                                                                            this.mniOnlineSupport,
                                                                                            this.menuItem2,
                                                                                            this.mniLogout});
            this.ctmClassicView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctmClassicView.RightToLeft")));
            // 
            // mniClassicView
            // 
            this.mniClassicView.Enabled = ((bool)(resources.GetObject("mniClassicView.Enabled")));
            this.mniClassicView.Index = 0;
            this.mniClassicView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniClassicView.Shortcut")));
            this.mniClassicView.ShowShortcut = ((bool)(resources.GetObject("mniClassicView.ShowShortcut")));
            this.mniClassicView.Text = resources.GetString("mniClassicView.Text");
            this.mniClassicView.Visible = ((bool)(resources.GetObject("mniClassicView.Visible")));
            this.mniClassicView.Click += new System.EventHandler(this.mniClassicView_Click);
            // 
            // miLaunchPMU
            // 
            this.miLaunchPMU.Enabled = ((bool)(resources.GetObject("miLaunchPMU.Enabled")));
            this.miLaunchPMU.Index = 1;
            this.miLaunchPMU.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miLaunchPMU.Shortcut")));
            this.miLaunchPMU.ShowShortcut = ((bool)(resources.GetObject("miLaunchPMU.ShowShortcut")));
            this.miLaunchPMU.Text = resources.GetString("miLaunchPMU.Text");
            this.miLaunchPMU.Visible = ((bool)(resources.GetObject("miLaunchPMU.Visible")));
            this.miLaunchPMU.Click += new System.EventHandler(this.miLaunchPMU_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
            this.menuItem1.Index = 2;
            this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
            this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
            this.menuItem1.Text = resources.GetString("menuItem1.Text");
            this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
            // 
            // mniGetMoreOnlineStorage
            // 
            this.mniGetMoreOnlineStorage.Enabled = ((bool)(resources.GetObject("mniGetMoreOnlineStorage.Enabled")));
            this.mniGetMoreOnlineStorage.Index = 3;
            this.mniGetMoreOnlineStorage.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniGetMoreOnlineStorage.Shortcut")));
            this.mniGetMoreOnlineStorage.ShowShortcut = ((bool)(resources.GetObject("mniGetMoreOnlineStorage.ShowShortcut")));
            this.mniGetMoreOnlineStorage.Text = resources.GetString("mniGetMoreOnlineStorage.Text");
            this.mniGetMoreOnlineStorage.Visible = ((bool)(resources.GetObject("mniGetMoreOnlineStorage.Visible")));
            this.mniGetMoreOnlineStorage.Click += new System.EventHandler(this.mniGetMoreOnlineStorage_Click);
            // 
            // mniOnlineSupport
            // 
            this.mniOnlineSupport.Enabled = ((bool)(resources.GetObject("mniOnlineSupport.Enabled")));
            this.mniOnlineSupport.Index = 4;
            this.mniOnlineSupport.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniOnlineSupport.Shortcut")));
            this.mniOnlineSupport.ShowShortcut = ((bool)(resources.GetObject("mniOnlineSupport.ShowShortcut")));
            this.mniOnlineSupport.Text = resources.GetString("mniOnlineSupport.Text");
            this.mniOnlineSupport.Visible = ((bool)(resources.GetObject("mniOnlineSupport.Visible")));
            this.mniOnlineSupport.Click += new System.EventHandler(this.mniOnlineSupport_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
            this.menuItem2.Index = 5;
            this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
            this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
            this.menuItem2.Text = resources.GetString("menuItem2.Text");
            this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
            // 
            // mniLogout
            // 
            this.mniLogout.Enabled = ((bool)(resources.GetObject("mniLogout.Enabled")));
            this.mniLogout.Index = 6;
            this.mniLogout.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniLogout.Shortcut")));
            this.mniLogout.ShowShortcut = ((bool)(resources.GetObject("mniLogout.ShowShortcut")));
            this.mniLogout.Text = resources.GetString("mniLogout.Text");
            this.mniLogout.Visible = ((bool)(resources.GetObject("mniLogout.Visible")));
            this.mniLogout.Click += new System.EventHandler(this.mniLogout_Click);
            // 
            // OnlineWizardHomePage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.pnMain);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "OnlineWizardHomePage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.pnMain.ResumeLayout(false);
            this.pbImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Mouse Enter beim dem Backup feld
        /// 
        /// wechselt text auf Backup Wizard 
        ///          und das Bild
        /// </summary>
        private void lbBackup_MouseEnter(object sender, System.EventArgs e)
        {
            // The prompt depends on the account: with no protected files it offers setup,
            // otherwise it offers management.
            if (!Global._Account.HasProtectedFiles)
            {
                this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_SETUP;
            }
            else
            {
                this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_MANAGE;
            }

            // Slot 1 is the active backup image; lbBackupInternet_MouseLeave and
            // pbImage_MouseEnter put slot 0 back.
            this.pbBackup.Image = this.imageArray[1];
        }

        /// <summary>
        /// Mouse leave beim Backup feld
        /// 
        /// wechsel zurück zum ursprungsstext
        ///          und bild
        /// </summary>
        private void lbBackupInternet_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the normal backup image and the default question.
            this.pbBackup.Image = this.imageArray[0];
            this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_WHAT_YOU_LIKE_TO_DO;
        }

        private void lbRecover_MouseEnter(object sender, System.EventArgs e)
        {
            // Slot 3 is the active recover image; lbRecover_MouseLeave puts slot 2 back.
            this.pbRecover.Image = this.imageArray[3];
            this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_RECOVER_DESCRIPTION;
        }

        private void lbRecover_MouseLeave(object sender, System.EventArgs e)
        {
            this.pbRecover.Image = this.imageArray[2];
            this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_WHAT_YOU_LIKE_TO_DO;
        }

        private void lbRecover_Click(object sender, System.EventArgs e)
        {
            // The recovery wizard opens where this form stands, and this form stays hidden while
            // the modal dialog blocks, so only one window shows at a time.
            WizardForm wizardForm = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(Global._Account);
            wizardForm.Location = this.Location;
            this.Visible = false;
            wizardForm.ShowDialog();
            // take over the location the wizard form was left at
            this.Location = wizardForm.Location;
            // Whatever the wizard ended with is forwarded, so the caller of WizardAction decides
            // what happens next.
            this.WizardAction(wizardForm.FinishResult);
        }

        /// <summary>
        /// Click auf dem Backup PictureBox
        /// 
        /// startet BAckup wizard im online modus
        /// </summary>
        private void lbBackup_Click(object sender, System.EventArgs e)
        {
            // Unlike recovery, the backup wizard is centered on screen, and this form's location
            // is not updated afterwards.
            WizardForm wizardForm = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
            wizardForm.StartPosition = FormStartPosition.CenterScreen;

            // The cast requires the factory's form to carry an OnlineBackupContainer; any other
            // container type throws InvalidCastException.
            OnlineBackupContainer container =
                (OnlineBackupContainer)wizardForm.WizardContainer;

            // The account is assigned before the button state and tree view are refreshed, and all
            // three steps finish before the dialog is shown.
            container.Account = Global._Account;
            container.RefreshButtonsState();
            container.FillTreeView();

            this.Visible = false;
            wizardForm.ShowDialog();
            this.WizardAction(wizardForm.FinishResult);
        }

        /// <summary>
        /// Blendet Infotext ein und aus
        /// </summary>
        /// <param name="visible">Bool Ein-/ AUsblend Steuerung</param>
        public void MakeCheckBoxVisible(bool visible)
        {
            // Lets the owner hide the startup checkbox on this page.
            this.chbShowOnStartup.Visible = visible;
        }

        /// <summary>
        /// handling des Infotextes über das Progrmm start
        /// 
        /// Speichert die auswahl ab ob der Infotext zukünftig angeziegt werden soll
        /// 
        /// </summary>
        private void chbShowOnStartup_Click(object sender, System.EventArgs e)
        {
            // save config
            LanriVo.Config.ShowWizard = chbShowOnStartup.Checked;
            // A CheckBox toggles Checked before raising Click, so the value saved here is the
            // user's new choice, written on every click.
            LanriVo.Config.Save();
        }

        /// <summary>
        /// CLick auf dem Beenden Pfeil
        /// 
        /// Programm wird beendet
        /// </summary>
        private void lbClose_Click(object sender, System.EventArgs e)
        {
            // Only a Yes answer closes; No leaves the page open and unchanged.
            if (SOSMessageBox.Show(this, SR.Wizard.WouldYouLikeToExit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.WizardAction(FinishResult.Close);
            }
        }

        /// <summary>
        /// Mouse enter über dem Beenden pfeil
        /// 
        /// wechselt das bild
        /// </summary>
        private void lbClose_MouseEnter(object sender, System.EventArgs e)
        {
            // Index 1 in ilClose is the hover picture and index 0 is the resting picture, both
            // loaded from resources.
            this.lbClose.ImageIndex = 1;
        }

        /// <summary>
        /// Mouse Leave des Beenden pfeiles
        /// 
        /// bild zurück
        /// </summary>
        private void lbClose_MouseLeave(object sender, System.EventArgs e)
        {
            this.lbClose.ImageIndex = 0;
        }

        /// <summary>
        /// Mouse move über dem Backup feld
        /// 
        /// wechselt den Text auf Backupa nagebot
        /// </summary>
        private void pbBackup_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Repeats the enter logic on every move over the button, so the active image and text
            // come back if a pbImage event reset them while the pointer was still on the button.
            if (!Global._Account.HasProtectedFiles)
            {
                this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_SETUP;
            }
            else
            {
                this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_MANAGE;
            }

            this.pbBackup.Image = this.imageArray[1];
        }


        /// <summary>
        /// Wired to both MouseEnter and MouseHover of the background picture, so reaching the
        /// background resets both buttons and the prompt even when a button's leave event was
        /// missed.
        /// </summary>
        private void pbImage_MouseEnter(object sender, System.EventArgs e)
        {
            this.pbBackup.Image = this.imageArray[0];
            this.pbRecover.Image = this.imageArray[2];
            this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_WHAT_YOU_LIKE_TO_DO;
        }


        private void pbAdvanced_Click(object sender, System.EventArgs e)
        {
            // Opens the menu at the button's Left and one pixel below its Bottom, taken as client
            // coordinates of this form.
            ctmClassicView.Show(this, new Point(this.pbAdvanced.Left, this.pbAdvanced.Bottom + 1));
        }

        private void pbAdvanced_MouseEnter(object sender, System.EventArgs e)
        {
            this.pbAdvanced.Image = LanriVo.ImageResource.LaunchFormAdvancedButtonActive;
        }

        private void pbAdvanced_MouseLeave(object sender, System.EventArgs e)
        {
            this.pbAdvanced.Image = LanriVo.ImageResource.LaunchFormAdvancedButtonNormal;
        }

        private void mniGetMoreOnlineStorage_Click(object sender, System.EventArgs e)
        {
            // The upgrade for the current account is handed to Global.Proxy.
            Global.Proxy.UpgradeAccount(Global._Account);
        }

        private void mniOnlineSupport_Click(object sender, System.EventArgs e)
        {
            // Opens the configured support address in a browser process.
            ExplorerProcess explorerProcess = new ExplorerProcess(AppSettings.UrlOnlineSupport);
            explorerProcess.Start();
        }

        private void mniClassicView_Click(object sender, System.EventArgs e)
        {
            // Switches view without a prompt by reporting ClassicView.
            this.WizardAction(FinishResult.ClassicView);
        }

        private void miLaunchPMU_Click(object sender, System.EventArgs e)
        {
            PMUForm formPMUOrder = new PMUForm();
            // OK starts a backup, Ignore opens the order page, and any other result does nothing.
            DialogResult res = formPMUOrder.ShowDialog();

            if (res == DialogResult.OK) // Start PMU Backup
            {
                // The pmu folder under the startup path is created if absent, before either kind
                // of backup starts.
                string pmuDir = string.Format("{0}\\pmu\\", Application.StartupPath);
                if (!Directory.Exists(pmuDir))
                {
                    Directory.CreateDirectory(pmuDir);
                }

                // When the lock file exists a full backup runs, otherwise a PMU backup runs; both
                // use the account's login.
                if (Global.Proxy.ExistLockPMUFile)
                {
                    SOSLibrary.Global.StartFullBackup(this, Global._Account.Login);
                }
                else
                {
                    SOSLibrary.Global.StartPMUBackup(this, Global._Account.Login);
                }
            }

            if (res == DialogResult.Ignore)    // Bestellung aufrufen
            {
                // The login is formatted into the configured order URL before it is opened.
                string url = String.Format(AppSettings.UrlPMUOrder, Global._Account.Login);
                ExplorerProcess explorerProcess = new ExplorerProcess(url);
                explorerProcess.Start();
            }
        }

        private void mniLogout_Click(object sender, System.EventArgs e)
        {
            // Logs out without a prompt by reporting LogOut.
            this.WizardAction(FinishResult.LogOut);
        }
    }
}
