/*
 * A user control for choosing where recovered files and emails are written: either the account's
 * stored recovery path or a folder picked through a browse dialog. Setting UserAccount fills the
 * default box from the account. The two radio buttons switch which inputs are enabled. TrySave
 * rejects an empty browsed folder and, when the save box is ticked, writes that folder back to the
 * account and saves it, so UserAccount must be set before that call. RecoveryPath and
 * OriginalPathInclude report the current choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using NordaRix;
using SOSLibrary;
using CyveTix.Properties;
using LanriVo;

namespace CyveTix.Recovery
{
    /// <summary>
    /// A control where it can be specified to what location the files and emails are downloaded, and if the custom path has to be saved.
    /// </summary>
	public class RecoverPath : UserControl
    {
        #region Fields

        protected Button btnBrows;
        protected SilentTextBox txtLocationNew;
        protected SilentTextBox txtDefaultLocation;
        /// <summary>
        /// Assigned only through UserAccount and read only by TrySave when a browsed path is saved,
        /// so it stays null until the host sets an account.
        /// </summary>
        private Account _account;
        protected PictureCheckBox chkIncludePath;
        protected PictureCheckBox chkSave;
        protected PictureRadioButton rdoUsersLocation;
        protected PictureRadioButton rdoDefault;
        private Container components;

        #endregion

        #region Properties

        /// <summary>
        /// Sets the Account that is currently being used.
        /// </summary>
        public Account UserAccount
        {
            set
            {
                _account = value;
                try
                {
                    // A null account lands in the catch below. The error is logged and the default
                    // text keeps its previous value, while _account is still set to null.
                    txtDefaultLocation.Text = _account.RecoveryPath;
                }
                catch (NullReferenceException ex)
                {
                    SysLog.LogError(ex, "Error obtaining Global._Account.RecoveryPath at RecoverPath()");
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public RecoverPath()
        {
            // Must run first: the lines below touch txtLocationNew, which is created here.
            InitializeComponent();
            // SupportsTransparentBackColor must be set before the next line. Otherwise WinForms
            // rejects a BackColor with alpha 0 by throwing.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.FromArgb(0, 0, 0, 0);
            // The user cannot type here, so the folder can only come from the browse dialog. An
            // empty value therefore means no folder was picked yet.
            txtLocationNew.ReadOnly = true;
            txtLocationNew.BackColor = SystemColors.Control;
        }

        #endregion

        #region Clean Up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer code never creates components, so it stays null and this check is
            // needed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region UI Events

        /// <summary>
        /// When rbDefault_CheckedChanged, enable the correct controls.
        /// </summary>
        private void rbDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdoDefault raises this handler. Both radio buttons share this container, so its
            // Checked flips whenever either one is picked, and one handler covers both states.
            txtDefaultLocation.Enabled = rdoDefault.Checked;
            txtLocationNew.Enabled = !rdoDefault.Checked;
            btnBrows.Enabled = !rdoDefault.Checked;
            chkSave.Enabled = !rdoDefault.Checked;
        }

        /// <summary>
        /// Show a dialog for the user to select a save path.
        /// </summary>
        private void btnBrows_Click(object sender, EventArgs e)
        {
            FolderBrowser folderBrowser = new FolderBrowser();
            folderBrowser.ShowNewFolderButton = true;
            // New folders can be made from the dialog, so a target that does not exist yet can be
            // created while picking it.
            folderBrowser.Description = Resources.SS_RecoverTo_SelectFolder;
            // A cancelled dialog leaves the previously chosen path in place.
            if (folderBrowser.ShowDialog())
                txtLocationNew.Text = folderBrowser.SelectedPath;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// When clicked on 'Download' to dowload the mail, attachments etc. it needs to be specified to what location.
        /// Check to see if this is specified.
        /// </summary>
        /// <returns>Returns whether the path is been set correctly.</returns>
        public bool TrySave()
        {
            // Only the browsed location is checked for emptiness. The default path is accepted as
            // it is, even when it is empty.
            if (rdoUsersLocation.Checked && txtLocationNew.Text == String.Empty)
            {
                // The message box is owned by this control. Returning false tells the caller that
                // no usable path is set and nothing was written to the account.
                SOSMessageBox.Show(this, Resources.MB_RecoverTo_NoFolderSelected, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            //save the path if desired
            if (rdoUsersLocation.Checked && chkSave.Checked)
            {
                // This requires UserAccount to have been set to a non-null account, or this line
                // throws. The chosen path then becomes the account's default for later restores.
                _account.RecoveryPath = txtLocationNew.Text;
                // RecoveryPath is already assigned in memory when Save runs, so if Save throws,
                // the account object keeps the new path and the exception leaves TrySave.
                _account.Save();
                return true;
            }
            // Reached when the default is chosen or the save box is unticked. The choice is still
            // read through RecoveryPath, and the account is left unchanged.
            return true;
        }
        #endregion

        #region Getters and Setters

        /// <summary>
        /// Get the specified RecoveryPath.
        /// </summary>
        public string RecoveryPath
        {
            // Example: with the user's option picked and a browsed folder of C:\Restore, this
            // returns C:\Restore. After switching back to the default, it returns whatever
            // UserAccount last copied into the default box.
            get
            {
                // When the default option is not checked, the browsed location is returned, even
                // if it is still empty.
                if (!rdoDefault.Checked)
                    return txtLocationNew.Text;
                else
                    return txtDefaultLocation.Text;
            }
        }

        /// <summary>
        /// Get if the original path should be included.
        /// </summary>
        public bool OriginalPathInclude
        {
            get
            {
                // Starts checked, as set in InitializeComponent. It is read as is, whichever radio
                // button is picked.
                return chkIncludePath.Checked;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates the child controls and loads most of their layout, text and enabled state from
        /// this type's resources. It wires btnBrows_Click and rbDefault_CheckedChanged.
        /// rdoDefault.Checked is set before its handler is attached, so the handler does not run
        /// here, and the first enabled states come from the resources until the selection changes.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(RecoverPath));
            this.chkIncludePath = new PictureCheckBox();
            this.btnBrows = new Button();
            this.chkSave = new PictureCheckBox();
            this.rdoUsersLocation = new PictureRadioButton();
            this.rdoDefault = new PictureRadioButton();
            this.txtLocationNew = new SilentTextBox();
            this.txtDefaultLocation = new SilentTextBox();
            this.SuspendLayout();
            // 
            // chkIncludePath
            // 
            this.chkIncludePath.AccessibleDescription = resources.GetString("chkIncludePath.AccessibleDescription");
            this.chkIncludePath.AccessibleName = resources.GetString("chkIncludePath.AccessibleName");
            this.chkIncludePath.Anchor = (AnchorStyles)resources.GetObject("chkIncludePath.Anchor");
            this.chkIncludePath.Appearance = (Appearance)resources.GetObject("chkIncludePath.Appearance");
            this.chkIncludePath.BackColor = Color.Transparent;
            this.chkIncludePath.BackgroundImage = (Image)resources.GetObject("chkIncludePath.BackgroundImage");
            this.chkIncludePath.CheckAlign = (ContentAlignment)resources.GetObject("chkIncludePath.CheckAlign");
            this.chkIncludePath.Checked = true;
            this.chkIncludePath.CheckState = CheckState.Checked;
            this.chkIncludePath.Dock = (DockStyle)resources.GetObject("chkIncludePath.Dock");
            this.chkIncludePath.Enabled = (bool)resources.GetObject("chkIncludePath.Enabled");
            this.chkIncludePath.FlatStyle = (FlatStyle)resources.GetObject("chkIncludePath.FlatStyle");
            this.chkIncludePath.Font = (Font)resources.GetObject("chkIncludePath.Font");
            this.chkIncludePath.Image = (Image)resources.GetObject("chkIncludePath.Image");
            this.chkIncludePath.ImageAlign = (ContentAlignment)resources.GetObject("chkIncludePath.ImageAlign");
            this.chkIncludePath.ImageIndex = (int)resources.GetObject("chkIncludePath.ImageIndex");
            this.chkIncludePath.ImeMode = (ImeMode)resources.GetObject("chkIncludePath.ImeMode");
            this.chkIncludePath.Location = (Point)resources.GetObject("chkIncludePath.Location");
            this.chkIncludePath.Name = "chkIncludePath";
            this.chkIncludePath.RightToLeft = (RightToLeft)resources.GetObject("chkIncludePath.RightToLeft");
            this.chkIncludePath.Size = (Size)resources.GetObject("chkIncludePath.Size");
            this.chkIncludePath.TabIndex = (int)resources.GetObject("chkIncludePath.TabIndex");
            this.chkIncludePath.Text = resources.GetString("chkIncludePath.Text");
            this.chkIncludePath.TextAlign = (ContentAlignment)resources.GetObject("chkIncludePath.TextAlign");
            this.chkIncludePath.Visible = (bool)resources.GetObject("chkIncludePath.Visible");
            // 
            // btnBrows
            // 
            this.btnBrows.AccessibleDescription = resources.GetString("btnBrows.AccessibleDescription");
            this.btnBrows.AccessibleName = resources.GetString("btnBrows.AccessibleName");
            this.btnBrows.Anchor = (AnchorStyles)resources.GetObject("btnBrows.Anchor");
            this.btnBrows.BackgroundImage = (Image)resources.GetObject("btnBrows.BackgroundImage");
            this.btnBrows.Dock = (DockStyle)resources.GetObject("btnBrows.Dock");
            this.btnBrows.Enabled = (bool)resources.GetObject("btnBrows.Enabled");
            this.btnBrows.FlatStyle = (FlatStyle)resources.GetObject("btnBrows.FlatStyle");
            this.btnBrows.Font = (Font)resources.GetObject("btnBrows.Font");
            this.btnBrows.Image = (Image)resources.GetObject("btnBrows.Image");
            this.btnBrows.ImageAlign = (ContentAlignment)resources.GetObject("btnBrows.ImageAlign");
            this.btnBrows.ImageIndex = (int)resources.GetObject("btnBrows.ImageIndex");
            this.btnBrows.ImeMode = (ImeMode)resources.GetObject("btnBrows.ImeMode");
            this.btnBrows.Location = (Point)resources.GetObject("btnBrows.Location");
            this.btnBrows.Name = "btnBrows";
            this.btnBrows.RightToLeft = (RightToLeft)resources.GetObject("btnBrows.RightToLeft");
            this.btnBrows.Size = (Size)resources.GetObject("btnBrows.Size");
            this.btnBrows.TabIndex = (int)resources.GetObject("btnBrows.TabIndex");
            this.btnBrows.Text = resources.GetString("btnBrows.Text");
            this.btnBrows.TextAlign = (ContentAlignment)resources.GetObject("btnBrows.TextAlign");
            this.btnBrows.Visible = (bool)resources.GetObject("btnBrows.Visible");
            this.btnBrows.Click += new EventHandler(this.btnBrows_Click);
            // 
            // chkSave
            // 
            this.chkSave.AccessibleDescription = resources.GetString("chkSave.AccessibleDescription");
            this.chkSave.AccessibleName = resources.GetString("chkSave.AccessibleName");
            this.chkSave.Anchor = (AnchorStyles)resources.GetObject("chkSave.Anchor");
            this.chkSave.Appearance = (Appearance)resources.GetObject("chkSave.Appearance");
            this.chkSave.BackColor = Color.Transparent;
            this.chkSave.BackgroundImage = (Image)resources.GetObject("chkSave.BackgroundImage");
            this.chkSave.CheckAlign = (ContentAlignment)resources.GetObject("chkSave.CheckAlign");
            this.chkSave.Dock = (DockStyle)resources.GetObject("chkSave.Dock");
            this.chkSave.Enabled = (bool)resources.GetObject("chkSave.Enabled");
            this.chkSave.FlatStyle = (FlatStyle)resources.GetObject("chkSave.FlatStyle");
            this.chkSave.Font = (Font)resources.GetObject("chkSave.Font");
            this.chkSave.Image = (Image)resources.GetObject("chkSave.Image");
            this.chkSave.ImageAlign = (ContentAlignment)resources.GetObject("chkSave.ImageAlign");
            this.chkSave.ImageIndex = (int)resources.GetObject("chkSave.ImageIndex");
            this.chkSave.ImeMode = (ImeMode)resources.GetObject("chkSave.ImeMode");
            this.chkSave.Location = (Point)resources.GetObject("chkSave.Location");
            this.chkSave.Name = "chkSave";
            this.chkSave.RightToLeft = (RightToLeft)resources.GetObject("chkSave.RightToLeft");
            this.chkSave.Size = (Size)resources.GetObject("chkSave.Size");
            this.chkSave.TabIndex = (int)resources.GetObject("chkSave.TabIndex");
            this.chkSave.Text = resources.GetString("chkSave.Text");
            this.chkSave.TextAlign = (ContentAlignment)resources.GetObject("chkSave.TextAlign");
            this.chkSave.Visible = (bool)resources.GetObject("chkSave.Visible");
            // 
            // rdoUsersLocation
            // 
            this.rdoUsersLocation.AccessibleDescription = resources.GetString("rdoUsersLocation.AccessibleDescription");
            this.rdoUsersLocation.AccessibleName = resources.GetString("rdoUsersLocation.AccessibleName");
            this.rdoUsersLocation.Anchor = (AnchorStyles)resources.GetObject("rdoUsersLocation.Anchor");
            this.rdoUsersLocation.Appearance = (Appearance)resources.GetObject("rdoUsersLocation.Appearance");
            this.rdoUsersLocation.BackColor = Color.Transparent;
            this.rdoUsersLocation.BackgroundImage = (Image)resources.GetObject("rdoUsersLocation.BackgroundImage");
            this.rdoUsersLocation.CheckAlign = (ContentAlignment)resources.GetObject("rdoUsersLocation.CheckAlign");
            this.rdoUsersLocation.Dock = (DockStyle)resources.GetObject("rdoUsersLocation.Dock");
            this.rdoUsersLocation.Enabled = (bool)resources.GetObject("rdoUsersLocation.Enabled");
            this.rdoUsersLocation.FlatStyle = (FlatStyle)resources.GetObject("rdoUsersLocation.FlatStyle");
            this.rdoUsersLocation.Font = (Font)resources.GetObject("rdoUsersLocation.Font");
            this.rdoUsersLocation.Image = (Image)resources.GetObject("rdoUsersLocation.Image");
            this.rdoUsersLocation.ImageAlign = (ContentAlignment)resources.GetObject("rdoUsersLocation.ImageAlign");
            this.rdoUsersLocation.ImageIndex = (int)resources.GetObject("rdoUsersLocation.ImageIndex");
            this.rdoUsersLocation.ImeMode = (ImeMode)resources.GetObject("rdoUsersLocation.ImeMode");
            this.rdoUsersLocation.Location = (Point)resources.GetObject("rdoUsersLocation.Location");
            this.rdoUsersLocation.Name = "rdoUsersLocation";
            this.rdoUsersLocation.RightToLeft = (RightToLeft)resources.GetObject("rdoUsersLocation.RightToLeft");
            this.rdoUsersLocation.Size = (Size)resources.GetObject("rdoUsersLocation.Size");
            this.rdoUsersLocation.TabIndex = (int)resources.GetObject("rdoUsersLocation.TabIndex");
            this.rdoUsersLocation.Text = resources.GetString("rdoUsersLocation.Text");
            this.rdoUsersLocation.TextAlign = (ContentAlignment)resources.GetObject("rdoUsersLocation.TextAlign");
            this.rdoUsersLocation.Visible = (bool)resources.GetObject("rdoUsersLocation.Visible");
            // 
            // rdoDefault
            // 
            this.rdoDefault.AccessibleDescription = resources.GetString("rdoDefault.AccessibleDescription");
            this.rdoDefault.AccessibleName = resources.GetString("rdoDefault.AccessibleName");
            this.rdoDefault.Anchor = (AnchorStyles)resources.GetObject("rdoDefault.Anchor");
            this.rdoDefault.Appearance = (Appearance)resources.GetObject("rdoDefault.Appearance");
            this.rdoDefault.BackColor = Color.Transparent;
            this.rdoDefault.BackgroundImage = (Image)resources.GetObject("rdoDefault.BackgroundImage");
            this.rdoDefault.CheckAlign = (ContentAlignment)resources.GetObject("rdoDefault.CheckAlign");
            this.rdoDefault.Checked = true;
            this.rdoDefault.Dock = (DockStyle)resources.GetObject("rdoDefault.Dock");
            this.rdoDefault.Enabled = (bool)resources.GetObject("rdoDefault.Enabled");
            this.rdoDefault.FlatStyle = (FlatStyle)resources.GetObject("rdoDefault.FlatStyle");
            this.rdoDefault.Font = (Font)resources.GetObject("rdoDefault.Font");
            this.rdoDefault.Image = (Image)resources.GetObject("rdoDefault.Image");
            this.rdoDefault.ImageAlign = (ContentAlignment)resources.GetObject("rdoDefault.ImageAlign");
            this.rdoDefault.ImageIndex = (int)resources.GetObject("rdoDefault.ImageIndex");
            this.rdoDefault.ImeMode = (ImeMode)resources.GetObject("rdoDefault.ImeMode");
            this.rdoDefault.Location = (Point)resources.GetObject("rdoDefault.Location");
            this.rdoDefault.Name = "rdoDefault";
            this.rdoDefault.RightToLeft = (RightToLeft)resources.GetObject("rdoDefault.RightToLeft");
            this.rdoDefault.Size = (Size)resources.GetObject("rdoDefault.Size");
            this.rdoDefault.TabIndex = (int)resources.GetObject("rdoDefault.TabIndex");
            this.rdoDefault.TabStop = true;
            this.rdoDefault.Text = resources.GetString("rdoDefault.Text");
            this.rdoDefault.TextAlign = (ContentAlignment)resources.GetObject("rdoDefault.TextAlign");
            this.rdoDefault.Visible = (bool)resources.GetObject("rdoDefault.Visible");
            this.rdoDefault.CheckedChanged += new EventHandler(this.rbDefault_CheckedChanged);
            // 
            // txtLocationNew
            // 
            this.txtLocationNew.AccessibleDescription = resources.GetString("txtLocationNew.AccessibleDescription");
            this.txtLocationNew.AccessibleName = resources.GetString("txtLocationNew.AccessibleName");
            this.txtLocationNew.Anchor = (AnchorStyles)resources.GetObject("txtLocationNew.Anchor");
            this.txtLocationNew.AutoSize = (bool)resources.GetObject("txtLocationNew.AutoSize");
            this.txtLocationNew.BackgroundImage = (Image)resources.GetObject("txtLocationNew.BackgroundImage");
            this.txtLocationNew.Dock = (DockStyle)resources.GetObject("txtLocationNew.Dock");
            this.txtLocationNew.Enabled = (bool)resources.GetObject("txtLocationNew.Enabled");
            this.txtLocationNew.Font = (Font)resources.GetObject("txtLocationNew.Font");
            this.txtLocationNew.ImeMode = (ImeMode)resources.GetObject("txtLocationNew.ImeMode");
            this.txtLocationNew.Location = (Point)resources.GetObject("txtLocationNew.Location");
            this.txtLocationNew.MaxLength = (int)resources.GetObject("txtLocationNew.MaxLength");
            this.txtLocationNew.Multiline = (bool)resources.GetObject("txtLocationNew.Multiline");
            this.txtLocationNew.Name = "txtLocationNew";
            this.txtLocationNew.PasswordChar = (char)resources.GetObject("txtLocationNew.PasswordChar");
            this.txtLocationNew.ReadOnly = true;
            this.txtLocationNew.RightToLeft = (RightToLeft)resources.GetObject("txtLocationNew.RightToLeft");
            this.txtLocationNew.ScrollBars = (ScrollBars)resources.GetObject("txtLocationNew.ScrollBars");
            this.txtLocationNew.Size = (Size)resources.GetObject("txtLocationNew.Size");
            this.txtLocationNew.TabIndex = (int)resources.GetObject("txtLocationNew.TabIndex");
            this.txtLocationNew.Text = resources.GetString("txtLocationNew.Text");
            this.txtLocationNew.TextAlign = (HorizontalAlignment)resources.GetObject("txtLocationNew.TextAlign");
            this.txtLocationNew.Visible = (bool)resources.GetObject("txtLocationNew.Visible");
            this.txtLocationNew.WordWrap = (bool)resources.GetObject("txtLocationNew.WordWrap");
            // 
            // txtDefaultLocation
            // 
            this.txtDefaultLocation.AccessibleDescription = resources.GetString("txtDefaultLocation.AccessibleDescription");
            this.txtDefaultLocation.AccessibleName = resources.GetString("txtDefaultLocation.AccessibleName");
            this.txtDefaultLocation.Anchor = (AnchorStyles)resources.GetObject("txtDefaultLocation.Anchor");
            this.txtDefaultLocation.AutoSize = (bool)resources.GetObject("txtDefaultLocation.AutoSize");
            this.txtDefaultLocation.BackgroundImage = (Image)resources.GetObject("txtDefaultLocation.BackgroundImage");
            this.txtDefaultLocation.Dock = (DockStyle)resources.GetObject("txtDefaultLocation.Dock");
            this.txtDefaultLocation.Enabled = (bool)resources.GetObject("txtDefaultLocation.Enabled");
            this.txtDefaultLocation.Font = (Font)resources.GetObject("txtDefaultLocation.Font");
            this.txtDefaultLocation.ImeMode = (ImeMode)resources.GetObject("txtDefaultLocation.ImeMode");
            this.txtDefaultLocation.Location = (Point)resources.GetObject("txtDefaultLocation.Location");
            this.txtDefaultLocation.MaxLength = (int)resources.GetObject("txtDefaultLocation.MaxLength");
            this.txtDefaultLocation.Multiline = (bool)resources.GetObject("txtDefaultLocation.Multiline");
            this.txtDefaultLocation.Name = "txtDefaultLocation";
            this.txtDefaultLocation.PasswordChar = (char)resources.GetObject("txtDefaultLocation.PasswordChar");
            this.txtDefaultLocation.ReadOnly = true;
            this.txtDefaultLocation.RightToLeft = (RightToLeft)resources.GetObject("txtDefaultLocation.RightToLeft");
            this.txtDefaultLocation.ScrollBars = (ScrollBars)resources.GetObject("txtDefaultLocation.ScrollBars");
            this.txtDefaultLocation.Size = (Size)resources.GetObject("txtDefaultLocation.Size");
            this.txtDefaultLocation.TabIndex = (int)resources.GetObject("txtDefaultLocation.TabIndex");
            this.txtDefaultLocation.Text = resources.GetString("txtDefaultLocation.Text");
            this.txtDefaultLocation.TextAlign = (HorizontalAlignment)resources.GetObject("txtDefaultLocation.TextAlign");
            this.txtDefaultLocation.Visible = (bool)resources.GetObject("txtDefaultLocation.Visible");
            this.txtDefaultLocation.WordWrap = (bool)resources.GetObject("txtDefaultLocation.WordWrap");
            // 
            // RecoverPath
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.Controls.Add(this.chkIncludePath);
            this.Controls.Add(this.btnBrows);
            this.Controls.Add(this.chkSave);
            this.Controls.Add(this.rdoUsersLocation);
            this.Controls.Add(this.rdoDefault);
            this.Controls.Add(this.txtLocationNew);
            this.Controls.Add(this.txtDefaultLocation);
            this.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (Font)resources.GetObject("$this.Font");
            this.ImeMode = (ImeMode)resources.GetObject("$this.ImeMode");
            this.Location = (Point)resources.GetObject("$this.Location");
            this.Name = "RecoverPath";
            this.RightToLeft = (RightToLeft)resources.GetObject("$this.RightToLeft");
            this.Size = (Size)resources.GetObject("$this.Size");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
