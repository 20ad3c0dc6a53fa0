/*
 * Runs a start page with four image tiles (online backup, online recover, local backup, local
 * restore), a hint area, a close button and an Advanced button that opens a context menu. Hovering
 * a tile swaps in its hover image from imageArray and rewrites the hint label, and leaving swaps
 * the normal image back. Clicking a tile builds a wizard form at the page's location, hides the
 * page, shows the wizard modally, copies the wizard's location back and passes its FinishResult to
 * WizardAction. The show-on-startup checkbox is loaded from Config.ShowWizard and written back on
 * each click. A file path set through SosFile before Load opens the local restore wizard at once
 * and is cleared after that one use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using LanriVo;
using SOSLibrary;
using NordaRix;
using CyveTix;
using CyveTix.Backup;

namespace SStorageLib.WizardHomePages
{
	/// <summary>
	/// Every tile and most menu actions end in WizardAction with a FinishResult, but the support,
	/// upgrade and PMU items do not, and the close button calls it only after a Yes.
	/// </summary>
	public class WizardHomePage : BaseWizardHomePage
	{
        private System.Windows.Forms.MenuItem miLaunchPMU;
        private System.Windows.Forms.PictureBox pbImage;
        /// <summary>
        /// Public so callers can read or set it directly, and MakeCheckBoxVisible also toggles its
        /// visibility.
        /// </summary>
        public System.Windows.Forms.CheckBox chbShowOnStartup;
		/// <summary>
		/// Disposed in Dispose; in InitializeComponent the only component created with this
		/// container is ilClose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList ilClose;
		private System.Windows.Forms.PictureBox pbLogo;		
		private System.Windows.Forms.PictureBox pbLocalBackupRecover;
		private System.Windows.Forms.PictureBox pbLocalBackup;
		private System.Windows.Forms.PictureBox pbRecover;
		private System.Windows.Forms.PictureBox pbBackup;
		private System.Windows.Forms.PictureBox pbWhatYouLike;
		private System.Windows.Forms.Label lbWhatYouLike;
		/// <summary>
		/// Opened under pbAdvanced with seven items in this order, and menuItem1 and menuItem2 have
		/// no Click handler attached.
		/// </summary>
		private System.Windows.Forms.ContextMenu ctmClassicView;
        private System.Windows.Forms.MenuItem mniClassicView;
        private System.Windows.Forms.MenuItem mniGetMoreOnlineStorage;
        private System.Windows.Forms.MenuItem mniOnlineSupport;
        private System.Windows.Forms.MenuItem mniLogout;
		private System.Windows.Forms.PictureBox pbAdvanced;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        
        /// <summary>
        /// Tile images come in pairs: an even index is the normal image and the next odd index is
        /// its hover image. Slots 8 and 9 are the message area.
        /// </summary>
        Image[] imageArray = new Image[10];
        /// <summary>
        /// When null, the local restore tile opens the general restore UI, and when set it opens
        /// LoadRestoreFileUI for that path.
        /// </summary>
        string _sosFile = null;
        
        public WizardHomePage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Set after InitializeComponent so these images replace the ones the designer loaded
			// from resources.
			pbImage.Image		  = ImageResource.LaunchFormBackground;
			pbLogo.Image		  = ImageResource.LaunchFormLogo;			
			pbAdvanced.Image      = ImageResource.LaunchFormAdvancedButtonNormal;
			pbClose.Image         = ImageResource.LaunchFormCloseNormal;

			imageArray[0] = ImageResource.LaunchFormOnlineBackupNormal;
			imageArray[1] = ImageResource.LaunchFormOnlineBackupActive;
			imageArray[2] = ImageResource.LaunchFormOnlineRecoverNormal;
			imageArray[3] = ImageResource.LaunchFormOnlineRecoverActive;
			imageArray[4] = ImageResource.LaunchFormLocalBackupNormal;
			imageArray[5] = ImageResource.LaunchFormLocalBackupActive;
			imageArray[6] = ImageResource.LaunchFormLocalRecoverNormal;
			imageArray[7] = ImageResource.LaunchFormLocalRecoverActive;
			imageArray[8] = ImageResource.LaunchFormMessageAreaNormal;
			imageArray[9] = ImageResource.LaunchFormMessageAreaActive;

			// Each tile starts on its even, normal image, and the message area starts on slot 8.
			pbBackup.Image				= imageArray[0];
			pbRecover.Image				= imageArray[2];
			pbLocalBackup.Image			= imageArray[4];
			pbLocalBackupRecover.Image	= imageArray[6];
			pbWhatYouLike.Image			= imageArray[8];
			
			// This same formatted intro text is written again by the leave handlers and by
			// pbImage_MouseEnter to return the hint area to its resting state.
			lbWhatYouLike.Text = string.Format(SR.SSONLINEWIZARD_INTRODUCTION,AppSettings.ApplicationName);
			// The saved setting overrides the designer default of checked.
			chbShowOnStartup.Checked = Config.ShowWizard;	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, while base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardHomePage));
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.chbShowOnStartup = new System.Windows.Forms.CheckBox();
            this.pbLocalBackupRecover = new System.Windows.Forms.PictureBox();
            this.pbLocalBackup = new System.Windows.Forms.PictureBox();
            this.pbRecover = new System.Windows.Forms.PictureBox();
            this.pbBackup = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.ilClose = new System.Windows.Forms.ImageList(this.components);
            this.pbWhatYouLike = new System.Windows.Forms.PictureBox();
            this.lbWhatYouLike = new System.Windows.Forms.Label();
            this.ctmClassicView = new System.Windows.Forms.ContextMenu();
            this.mniClassicView = new System.Windows.Forms.MenuItem();
            this.miLaunchPMU = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mniGetMoreOnlineStorage = new System.Windows.Forms.MenuItem();
            this.mniOnlineSupport = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mniLogout = new System.Windows.Forms.MenuItem();
            this.pbAdvanced = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbImage.SuspendLayout();
            this.pbWhatYouLike.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.AccessibleDescription = resources.GetString("pbImage.AccessibleDescription");
            this.pbImage.AccessibleName = resources.GetString("pbImage.AccessibleName");
            this.pbImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbImage.Anchor")));
            this.pbImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbImage.BackgroundImage")));
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.Controls.Add(this.chbShowOnStartup);
            this.pbImage.Controls.Add(this.pbLocalBackupRecover);
            this.pbImage.Controls.Add(this.pbLocalBackup);
            this.pbImage.Controls.Add(this.pbRecover);
            this.pbImage.Controls.Add(this.pbBackup);
            this.pbImage.Controls.Add(this.pbLogo);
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
            this.pbImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDown);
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
            // pbLocalBackupRecover
            // 
            this.pbLocalBackupRecover.AccessibleDescription = resources.GetString("pbLocalBackupRecover.AccessibleDescription");
            this.pbLocalBackupRecover.AccessibleName = resources.GetString("pbLocalBackupRecover.AccessibleName");
            this.pbLocalBackupRecover.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLocalBackupRecover.Anchor")));
            this.pbLocalBackupRecover.BackColor = System.Drawing.Color.Transparent;
            this.pbLocalBackupRecover.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLocalBackupRecover.BackgroundImage")));
            this.pbLocalBackupRecover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLocalBackupRecover.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLocalBackupRecover.Dock")));
            this.pbLocalBackupRecover.Enabled = ((bool)(resources.GetObject("pbLocalBackupRecover.Enabled")));
            this.pbLocalBackupRecover.Font = ((System.Drawing.Font)(resources.GetObject("pbLocalBackupRecover.Font")));
            this.pbLocalBackupRecover.Image = ((System.Drawing.Image)(resources.GetObject("pbLocalBackupRecover.Image")));
            this.pbLocalBackupRecover.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLocalBackupRecover.ImeMode")));
            this.pbLocalBackupRecover.Location = ((System.Drawing.Point)(resources.GetObject("pbLocalBackupRecover.Location")));
            this.pbLocalBackupRecover.Name = "pbLocalBackupRecover";
            this.pbLocalBackupRecover.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLocalBackupRecover.RightToLeft")));
            this.pbLocalBackupRecover.Size = ((System.Drawing.Size)(resources.GetObject("pbLocalBackupRecover.Size")));
            this.pbLocalBackupRecover.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLocalBackupRecover.SizeMode")));
            this.pbLocalBackupRecover.TabIndex = ((int)(resources.GetObject("pbLocalBackupRecover.TabIndex")));
            this.pbLocalBackupRecover.TabStop = false;
            this.pbLocalBackupRecover.Text = resources.GetString("pbLocalBackupRecover.Text");
            this.pbLocalBackupRecover.Visible = ((bool)(resources.GetObject("pbLocalBackupRecover.Visible")));
            this.pbLocalBackupRecover.Click += new System.EventHandler(this.pbLocalBackupRecover_Click);
            this.pbLocalBackupRecover.MouseEnter += new System.EventHandler(this.pbLocalBackupRecover_MouseEnter);
            this.pbLocalBackupRecover.MouseLeave += new System.EventHandler(this.pbLocalBackupRecover_MouseLeave);
            // 
            // pbLocalBackup
            // 
            this.pbLocalBackup.AccessibleDescription = resources.GetString("pbLocalBackup.AccessibleDescription");
            this.pbLocalBackup.AccessibleName = resources.GetString("pbLocalBackup.AccessibleName");
            this.pbLocalBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLocalBackup.Anchor")));
            this.pbLocalBackup.BackColor = System.Drawing.Color.Transparent;
            this.pbLocalBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLocalBackup.BackgroundImage")));
            this.pbLocalBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLocalBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLocalBackup.Dock")));
            this.pbLocalBackup.Enabled = ((bool)(resources.GetObject("pbLocalBackup.Enabled")));
            this.pbLocalBackup.Font = ((System.Drawing.Font)(resources.GetObject("pbLocalBackup.Font")));
            this.pbLocalBackup.Image = ((System.Drawing.Image)(resources.GetObject("pbLocalBackup.Image")));
            this.pbLocalBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLocalBackup.ImeMode")));
            this.pbLocalBackup.Location = ((System.Drawing.Point)(resources.GetObject("pbLocalBackup.Location")));
            this.pbLocalBackup.Name = "pbLocalBackup";
            this.pbLocalBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLocalBackup.RightToLeft")));
            this.pbLocalBackup.Size = ((System.Drawing.Size)(resources.GetObject("pbLocalBackup.Size")));
            this.pbLocalBackup.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLocalBackup.SizeMode")));
            this.pbLocalBackup.TabIndex = ((int)(resources.GetObject("pbLocalBackup.TabIndex")));
            this.pbLocalBackup.TabStop = false;
            this.pbLocalBackup.Text = resources.GetString("pbLocalBackup.Text");
            this.pbLocalBackup.Visible = ((bool)(resources.GetObject("pbLocalBackup.Visible")));
            this.pbLocalBackup.Click += new System.EventHandler(this.pbLocalBackup_Click);
            this.pbLocalBackup.MouseEnter += new System.EventHandler(this.pbLocalBackup_MouseEnter);
            this.pbLocalBackup.MouseLeave += new System.EventHandler(this.pbLocalBackup_MouseLeave);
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
            // ilClose
            // 
            this.ilClose.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilClose.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilClose.ImageSize")));
            this.ilClose.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilClose.ImageStream")));
            this.ilClose.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pbWhatYouLike
            // 
            this.pbWhatYouLike.AccessibleDescription = resources.GetString("pbWhatYouLike.AccessibleDescription");
            this.pbWhatYouLike.AccessibleName = resources.GetString("pbWhatYouLike.AccessibleName");
            this.pbWhatYouLike.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbWhatYouLike.Anchor")));
            this.pbWhatYouLike.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbWhatYouLike.BackgroundImage")));
            this.pbWhatYouLike.Controls.Add(this.lbWhatYouLike);
            this.pbWhatYouLike.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbWhatYouLike.Dock")));
            this.pbWhatYouLike.Enabled = ((bool)(resources.GetObject("pbWhatYouLike.Enabled")));
            this.pbWhatYouLike.Font = ((System.Drawing.Font)(resources.GetObject("pbWhatYouLike.Font")));
            this.pbWhatYouLike.Image = ((System.Drawing.Image)(resources.GetObject("pbWhatYouLike.Image")));
            this.pbWhatYouLike.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbWhatYouLike.ImeMode")));
            this.pbWhatYouLike.Location = ((System.Drawing.Point)(resources.GetObject("pbWhatYouLike.Location")));
            this.pbWhatYouLike.Name = "pbWhatYouLike";
            this.pbWhatYouLike.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbWhatYouLike.RightToLeft")));
            this.pbWhatYouLike.Size = ((System.Drawing.Size)(resources.GetObject("pbWhatYouLike.Size")));
            this.pbWhatYouLike.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbWhatYouLike.SizeMode")));
            this.pbWhatYouLike.TabIndex = ((int)(resources.GetObject("pbWhatYouLike.TabIndex")));
            this.pbWhatYouLike.TabStop = false;
            this.pbWhatYouLike.Text = resources.GetString("pbWhatYouLike.Text");
            this.pbWhatYouLike.Visible = ((bool)(resources.GetObject("pbWhatYouLike.Visible")));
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
            // pbClose
            // 
            this.pbClose.AccessibleDescription = resources.GetString("pbClose.AccessibleDescription");
            this.pbClose.AccessibleName = resources.GetString("pbClose.AccessibleName");
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbClose.Anchor")));
            this.pbClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbClose.BackgroundImage")));
            this.pbClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbClose.Dock")));
            this.pbClose.Enabled = ((bool)(resources.GetObject("pbClose.Enabled")));
            this.pbClose.Font = ((System.Drawing.Font)(resources.GetObject("pbClose.Font")));
            this.pbClose.Image = ((System.Drawing.Image)(resources.GetObject("pbClose.Image")));
            this.pbClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbClose.ImeMode")));
            this.pbClose.Location = ((System.Drawing.Point)(resources.GetObject("pbClose.Location")));
            this.pbClose.Name = "pbClose";
            this.pbClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbClose.RightToLeft")));
            this.pbClose.Size = ((System.Drawing.Size)(resources.GetObject("pbClose.Size")));
            this.pbClose.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbClose.SizeMode")));
            this.pbClose.TabIndex = ((int)(resources.GetObject("pbClose.TabIndex")));
            this.pbClose.TabStop = false;
            this.pbClose.Text = resources.GetString("pbClose.Text");
            this.pbClose.Visible = ((bool)(resources.GetObject("pbClose.Visible")));
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // WizardHomePage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbAdvanced);
            this.Controls.Add(this.pbWhatYouLike);
            this.Controls.Add(this.pbImage);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "WizardHomePage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.OnlineWizardHomePage_Load);
            this.pbImage.ResumeLayout(false);
            this.pbWhatYouLike.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region pictureboxes event handlers

		/// <summary>
		/// Wired to pbBackup's MouseEnter. HasProtectedFiles is read on every hover, so the hint
		/// follows the account's current state.
		/// </summary>
		private void lbBackup_MouseEnter(object sender, System.EventArgs e)
		{
            // The hint depends on whether the account already has protected files: set up a
            // backup, or manage the existing one.
            if (!Global._Account.HasProtectedFiles)
            {
                this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_SETUP;
            }
            else
            {
                this.lbWhatYouLike.Text = SR.SSONLINEWIZARD_BACKUP_MANAGE;
            }
            
            this.pbBackup.Image				= imageArray[1];
			this.pbWhatYouLike.Image		= imageArray[9];
		}

		/// <summary>
		/// Wired to pbBackup's MouseLeave, it restores the intro text and the even images 0 and 8.
		/// </summary>
		private void lbBackupInternet_MouseLeave(object sender, System.EventArgs e)
		{
            this.lbWhatYouLike.Text = string.Format(SR.SSONLINEWIZARD_INTRODUCTION, AppSettings.ApplicationName);
			this.pbBackup.Image				= imageArray[0];			
			this.pbWhatYouLike.Image		= imageArray[8];
		}

		/// <summary>
		/// Wired to pbRecover, this shows hover image 3 and the active message area 9.
		/// </summary>
		private void lbRecover_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbRecover.Image			= imageArray[3];
			this.lbWhatYouLike.Text			= SR.SSONLINEWIZARD_RECOVER_DESCRIPTION;
			this.pbWhatYouLike.Image		= imageArray[9];
		}

		private void lbRecover_MouseLeave(object sender, System.EventArgs e)
		{
			this.lbWhatYouLike.Text = string.Format(SR.SSONLINEWIZARD_INTRODUCTION, AppSettings.ApplicationName);
			this.pbRecover.Image = imageArray[2];
			this.pbWhatYouLike.Image = imageArray[8];
		}

		/// <summary>
		/// Handles pbRecover clicks by building a recovery wizard for the current account.
		/// </summary>
		private void lbRecover_Click(object sender, System.EventArgs e)
		{
            WizardForm form = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(Global._Account);
            
            form.Location = this.Location;
            // The page is hidden while the wizard runs modally. Positions are copied both ways so
            // the wizard opens where the page was, and the page returns where the wizard was left.
            this.Visible = false;
            form.ShowDialog();
            this.Location = form.Location;

            // Whatever the wizard finished with decides what happens next, for example showing the
            // main form, logging out or exiting.
            WizardAction( form.FinishResult );
		}

        /// <summary>
        /// Handles pbBackup clicks with the online backup wizard, and this flow does not pass the
        /// account to the factory.
        /// </summary>
        private void lbBackup_Click(object sender, System.EventArgs e)
		{
            WizardForm form = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
            form.Location = this.Location;

            // A direct cast, so a WizardContainer of another type throws InvalidCastException
            // here.
            OnlineBackupContainer container = (OnlineBackupContainer)form.WizardContainer;
            // The account is assigned before RefreshButtonsState and FillTreeView, so those calls
            // run with it in place.
            container.Account = Global._Account;
            container.RefreshButtonsState();
            container.FillTreeView();

            // The container is configured before the form's container reference is switched to its
            // inner ucWizardContainer. Keep this order.
            form._wizardContainer = container.ucWizardContainer;

            // The page is hidden before the modal call, and this method never sets Visible back to
            // true.
            this.Visible = false;
            form.ShowDialog();
            
            this.Location = form.Location;

            WizardAction( form.FinishResult );
		}

		/// <summary>
		/// Lets a caller hide or show the show-on-startup checkbox without reaching the control.
		/// </summary>
		public void MakeCheckBoxVisible(bool visible)
		{
			this.chbShowOnStartup.Visible = visible;
		}

		private void chbShowOnStartup_Click(object sender, System.EventArgs e)
		{
			// Click fires after Checked has toggled. The new value is saved immediately, not when
			// the form closes.
			Config.ShowWizard = this.chbShowOnStartup.Checked;
			Config.Save();
		}
		/// <summary>
		/// This also runs on hover, so returning to the background resets both online tiles and the
		/// intro text.
		/// </summary>
		private void pbImage_MouseEnter(object sender, System.EventArgs e)
		{			
			// Only the two online tiles and the text are reset here, and the local tiles and the
			// message area image rely on their own MouseLeave handlers.
			this.pbBackup.Image					= imageArray[0];
			this.pbRecover.Image				= imageArray[2];
			this.lbWhatYouLike.Text				= string.Format(SR.SSONLINEWIZARD_INTRODUCTION,AppSettings.ApplicationName);
		}

		/// <summary>
		/// Same modal flow as the online tiles, except that the step form is set to the backup UI
		/// with LoadBackupUI before it is shown.
		/// </summary>
		private void pbLocalBackup_Click(object sender, System.EventArgs e)
		{
			LocalBackup.LocalBackupStepForm form = new LocalBackup.LocalBackupStepForm ();
			form.Location = this.Location; 
			form.LoadBackupUI();

			// Hide sets Visible to false, like the online tile handlers do.
			this.Hide();
			form.ShowDialog();
			this.Location = form.Location;  
			WizardAction(form.FinishResult);
		}

		/// <summary>
		/// Set this before the form loads for it to take effect on Load. Otherwise it only changes
		/// the next local restore click.
		/// </summary>
		public string SosFile
		{
			get
			{
				return _sosFile;				
			}
			set
			{
				_sosFile = value;
			}
		}

		private void OnlineWizardHomePage_Load(object sender, System.EventArgs e)
		{
			// If SosFile was set before the page loads, the local restore wizard opens at once for
			// that file, before the user picks anything.
			if (_sosFile != null)
			{
				// Called with this and EventArgs.Empty, so it behaves exactly like a user click on
				// the local restore tile.
				pbLocalBackupRecover_Click(this, System.EventArgs.Empty);
			}			
		}

		private void pbLocalBackupRecover_Click(object sender, System.EventArgs e)
		{
			LocalBackup.LocalBackupStepForm form = new LocalBackup.LocalBackupStepForm ();
			form.Location = this.Location; 
			// Chooses the UI before the form is shown; a path such as a picked file goes straight
			// into LoadRestoreFileUI.
			if (_sosFile == null)
			{
				form.LoadRestoreUI();
			}
			else
			{
				form.LoadRestoreFileUI(_sosFile);
			}

			this.Hide();
			form.ShowDialog();
			this.Location = form.Location;  
			WizardAction(form.FinishResult);
			// The file is used only once. Later clicks on the local restore tile open the general
			// restore UI.
			_sosFile = null;
		}

		private void pbLocalBackup_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbLocalBackup.Image			= imageArray[5];
			this.lbWhatYouLike.Text				= SR.SSONLINEWIZARD_LOCALBACKUP_SETUP; 
			this.pbWhatYouLike.Image			= imageArray[9];
		}

		/// <summary>
		/// Restores only the images and leaves the hint text, which returns to the intro once the
		/// pointer enters the background or another leave handler runs.
		/// </summary>
		private void pbLocalBackup_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbLocalBackup.Image			= imageArray[4];
			this.pbWhatYouLike.Image			= imageArray[8];
		}

		/// <summary>
		/// Wired to the local restore tile, it shows hover image 7 and the restore description.
		/// </summary>
		private void pbLocalBackupRecover_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbLocalBackupRecover.Image		= imageArray[7];
			this.lbWhatYouLike.Text				= SR.SSONLINEWIZARD_LOCALRECOVER_DESCRIPTION;
			this.pbWhatYouLike.Image			= imageArray[9];
		}

		/// <summary>
		/// Like the local backup leave handler, it resets images 6 and 8 and keeps the current hint
		/// text.
		/// </summary>
		private void pbLocalBackupRecover_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbLocalBackupRecover.Image		= imageArray[6];
			this.pbWhatYouLike.Image			= imageArray[8];
		}
		#endregion

        #region main context menu
        /// <summary>
        /// The classic view item leaves the page by asking WizardAction for the main form.
        /// </summary>
        private void mniClassicView_Click(object sender, System.EventArgs e)
        {
            this.WizardAction(FinishResult.ShowMainForm);
        }
        
        private void mniGetMoreOnlineStorage_Click(object sender, System.EventArgs e)
        {
            // Passes the current account to the proxy, and the page itself stays as it is.
            Global.Proxy.UpgradeAccount(Global._Account);
        }
        
        private void mniOnlineSupport_Click(object sender, System.EventArgs e)
        {
            // Starts a process for the support URL from AppSettings, without hiding the page or
            // calling WizardAction.
            ExplorerProcess onlineSupport = new ExplorerProcess(AppSettings.UrlOnlineSupport);
            onlineSupport.Start();
        }
        
        private void mniLogout_Click(object sender, System.EventArgs e)
        {
            // Logout goes through WizardAction with no confirmation, unlike the close button.
            this.WizardAction(FinishResult.Logout);
        }

		private void pbAdvanced_Click(object sender, System.EventArgs e)
		{
			// pbAdvanced is a direct child of the form, so its Left and Bottom are form client
			// coordinates. The menu opens just under the button.
			this.ctmClassicView.Show(this, new Point(this.pbAdvanced.Left, this.pbAdvanced.Bottom));
			
		}

		private void pbAdvanced_MouseEnter(object sender, System.EventArgs e)
		{
			// Hover swaps in the active Advanced image, and MouseLeave restores the normal one.
			this.pbAdvanced.Image = ImageResource.LaunchFormAdvancedButtonActive;
		}

		private void pbAdvanced_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbAdvanced.Image = ImageResource.LaunchFormAdvancedButtonNormal;
		}

		private void pbClose_Click(object sender, System.EventArgs e)
		{
			DialogResult result = SOSMessageBox.Show(this, SR.Wizard.WouldYouLikeToExit, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// The app exits only on Yes. No leaves the page as it is.
			if ( result == DialogResult.Yes )
			{
				this.WizardAction(FinishResult.Exit);
			}
		}

		private void pbClose_MouseEnter(object sender, System.EventArgs e)
		{
			// The close button uses its own images from ImageResource rather than imageArray.
			this.pbClose.Image = ImageResource.LaunchFormCloseActive;
			// While the pointer is on the close button, the hint area shows the exit question.
			// Leaving restores the intro text.
			this.lbWhatYouLike.Text = SR.Wizard.WouldYouLikeToExit;
		}

		private void pbClose_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores both the normal close image and the intro text, undoing both changes made
			// on enter.
			this.pbClose.Image = ImageResource.LaunchFormCloseNormal;
			this.lbWhatYouLike.Text = string.Format(SR.SSONLINEWIZARD_INTRODUCTION, AppSettings.ApplicationName);
		}

		private void pbImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Passes the window handle to MoveWindow, so a press on the background starts moving
			// the window.
			MoveWindow.HandlerMouseDown(this.Handle);
		}
        #endregion

        /// <summary>
        /// Shows PMUForm modally and branches on its result. OK starts a backup, Ignore opens the
        /// order page, and any other result does nothing.
        /// </summary>
        private void miLaunchPMU_Click(object sender, System.EventArgs e)
        {
            PMUForm form = new PMUForm();
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {    
                // For a startup path of C:\App this gives C:\App\pmu\. The folder is created
                // before either backup starts.
                string cachedfolder = string.Format(@"{0}\pmu\",Application.StartupPath);
                // CreateDirectory runs only when the folder is missing, so repeated OK results
                // reuse the same folder.
                if (!Directory.Exists(cachedfolder))
                    Directory.CreateDirectory(cachedfolder);

                // If a lock file exists, a full backup runs instead of the PMU backup.
                if (Global.Proxy.ExistLockPMUFile)
                    SOSLibrary.Global.StartFullBackup(this, Global._Account.Login);
                else
                    SOSLibrary.Global.StartPMUBackup(this, Global._Account.Login);
            }
            // Ignore opens the order page with the login placed into the URL. Any other result
            // does nothing.
            if (result == DialogResult.Ignore)
            {
                // UrlPMUOrder is used as a format string with the account login as its single
                // argument.
                string url = String.Format(AppSettings.UrlPMUOrder,Global._Account.Login);
                ExplorerProcess explorer = new ExplorerProcess(url);
                explorer.Start();
            }
        }
    }
}
