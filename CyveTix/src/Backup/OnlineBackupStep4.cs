/*
 * Callers set CurrentAccount and ProtectFileManager, then call SetSpacesValues to load the account
 * quota into ucUltraProgress and FillFinishStep to list the protected directories and files. Each
 * new total that reaches OnChangeTotalSize becomes the bar's AddSpace and is compared with
 * AccountSpace. When the total is over the quota, the detail timer stops and SizeOverflow fires,
 * and only then does the base handling run. SetSpacesValues overwrites all four sizes that the
 * designer code gives the bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyveTix.Properties;
using LanriVo;

namespace CyveTix.Backup
{
    /// <summary>
    /// Final wizard step that lists the protected selection, shows it against the account quota on
    /// ucUltraProgress, and reports the finish choice. Raises SizeOverflow when the selection grows
    /// past the quota.
    /// </summary>
    public class OnlineBackupStep4 : WizardSummary, ISOSWizardStep
    {
        /// <summary>
        /// Backing delegate for SizeOverflow. Handlers are added and removed under a lock on this
        /// instance.
        /// </summary>
        event EventHandler _SizeOverflow;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set through ProtectFileManager and read only by FillFinishStep.
        /// </summary>
        private PrinoVik.ProtectManager _protectManager1;
        protected NordaRix.UltraProgress ucUltraProgress;
        /// <summary>
        /// Set through CurrentAccount and read by SetSpacesValues, which throws
        /// NullReferenceException if it is still null.
        /// </summary>
        private SOSLibrary.Account _account;

        public event EventHandler SizeOverflow
        {
            add
            {
                lock (this)
                {
                    this._SizeOverflow += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this._SizeOverflow -= value;
                }
            }
        }

        #region ISOSWizardStep Members

        public virtual FinishResult GetResultType
        {
            get
            {
                // SelectedRadio must be 0, 1 or 2. Any other value throws.
                switch (this.SelectedRadio)
                {
                    case 0:
                        return FinishResult.CloseApplication;
                    case 1:
                        return FinishResult.GoToClassicView;
                    case 2:
                        return FinishResult.GoToHomePage;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        #endregion

        protected override string SecondRadioText
        {
            get { return CyveTix.Properties.Resources.OnlineBackupStep4_SecondRadioText; }
        }

        public OnlineBackupStep4()
        {
            this.InitializeComponent();
            this.SetTransparent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupStep4));
			this.ucUltraProgress = new NordaRix.UltraProgress();
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDetails
			// 
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
			// 
			// columnHeaderPath
			// 
			this.columnHeaderPath.Width = ((int)(resources.GetObject("columnHeaderPath.Width")));
			// 
			// columnHeaderSize
			// 
			this.columnHeaderSize.Width = ((int)(resources.GetObject("columnHeaderSize.Width")));
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Width = ((int)(resources.GetObject("columnHeaderType.Width")));
			// 
			// columnDateModified
			// 
			this.columnDateModified.Width = ((int)(resources.GetObject("columnDateModified.Width")));
			// 
			// lvwProtectList
			// 
			this.lvwProtectList.Name = "lvwProtectList";
			this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
			// 
			// pctBackground
			// 
			this.pctBackground.Name = "pctBackground";
			this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
			// 
			// rdoWizard
			// 
			this.rdoWizard.Name = "rdoWizard";
			// 
			// rdoClassic
			// 
			this.rdoClassic.Name = "rdoClassic";
			// 
			// rdoCloseValsafen
			// 
			this.rdoCloseSos.Name = "rdoCloseSos";
			// 
			// chkRunNow
			// 
			this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
			this.chkRunNow.Name = "chkRunNow";
			// 
			// pnlControls
			// 
			this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
			this.pnlControls.Name = "pnlControls";
			// 
			// ucUltraProgress
			// 
			this.ucUltraProgress.AccessibleDescription = resources.GetString("ucUltraProgress.AccessibleDescription");
			this.ucUltraProgress.AccessibleName = resources.GetString("ucUltraProgress.AccessibleName");
			this.ucUltraProgress.AccountSpace = ((long)(1073741824));
			this.ucUltraProgress.AddSpace = ((long)(1310720000));
			this.ucUltraProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucUltraProgress.Anchor")));
			this.ucUltraProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.ucUltraProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucUltraProgress.BackgroundImage")));
			this.ucUltraProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucUltraProgress.Dock")));
			this.ucUltraProgress.Enabled = ((bool)(resources.GetObject("ucUltraProgress.Enabled")));
			this.ucUltraProgress.Font = ((System.Drawing.Font)(resources.GetObject("ucUltraProgress.Font")));
			this.ucUltraProgress.ForeColor = System.Drawing.Color.White;
			this.ucUltraProgress.GreenColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(74)))));
			this.ucUltraProgress.GreenColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(204)))), ((int)(((byte)(13)))));
			this.ucUltraProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucUltraProgress.ImeMode")));
			this.ucUltraProgress.Location = ((System.Drawing.Point)(resources.GetObject("ucUltraProgress.Location")));
			this.ucUltraProgress.Name = "ucUltraProgress";
			this.ucUltraProgress.RedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(29)))), ((int)(((byte)(1)))));
			this.ucUltraProgress.RedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(71)))), ((int)(((byte)(4)))));
			this.ucUltraProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucUltraProgress.RightToLeft")));
			this.ucUltraProgress.Size = ((System.Drawing.Size)(resources.GetObject("ucUltraProgress.Size")));
			this.ucUltraProgress.TabIndex = ((int)(resources.GetObject("ucUltraProgress.TabIndex")));
			this.ucUltraProgress.Text = resources.GetString("ucUltraProgress.Text");
			this.ucUltraProgress.UsedOtherColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.ucUltraProgress.UsedOtherColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.ucUltraProgress.UsedSpace = ((long)(209715200));
			this.ucUltraProgress.UsedThisColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.ucUltraProgress.UsedThisColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
			this.ucUltraProgress.UsedThisSpace = ((long)(157286400));
			this.ucUltraProgress.Visible = ((bool)(resources.GetObject("ucUltraProgress.Visible")));
			// 
			// OnlineBackupStep4
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucUltraProgress);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupStep4";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.pctBackground, 0);
			this.Controls.SetChildIndex(this.ucUltraProgress, 0);
			this.pctBackground.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        public SOSLibrary.Account CurrentAccount
        {
            set
            {
                _account = value;
            }
        }

        public PrinoVik.ProtectManager ProtectFileManager
        {
            set { this._protectManager1 = value; }
        }

        public void FillFinishStep()
        {
            // ProtectFileManager must be set first, or this throws NullReferenceException.
            this.FillFinishStep(_protectManager1.SortedProtectedDirs, _protectManager1.SortedProtectedFiles);
        }

        public bool IsSpaceExceeded
        {
            // The test is strictly greater, so a selection exactly equal to the quota is not
            // exceeded. Both sides are in bytes.
            get { return ucUltraProgress.AddSpace > ucUltraProgress.AccountSpace; }
        }

        /// <summary>
        /// Raises SizeOverflow with EventArgs.Empty and does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnSizeOverflow()
        {
            if (this._SizeOverflow != null)
                this._SizeOverflow(this, EventArgs.Empty);
        }

        /// <summary>
        /// The base class calls this with the new selection total in bytes.
        /// </summary>
        protected override void OnChangeTotalSize(long totalSize)
        {
            // AddSpace must be set before IsSpaceExceeded, which reads it.
            ucUltraProgress.AddSpace = totalSize;
            if (this.IsSpaceExceeded)
            {
                // Detail updates stop before handlers run. The event fires again on every later
                // change that stays over the quota.
                this.timerUpdateDetails.Stop();
                OnSizeOverflow();
            }
            // Runs whether or not the quota was exceeded, and always after any overflow handlers.
            base.OnChangeTotalSize(totalSize);
        }

        /// <summary>
        /// Must be called after CurrentAccount is set.
        /// </summary>
        public void SetSpacesValues()
        {
            // Used and added sizes are reset to zero, so the bar shows only the quota until
            // OnChangeTotalSize supplies a total.
            this.ucUltraProgress.UsedSpace = 0;
            // The cast to long happens before the multiply, so the byte count cannot overflow int.
            // For example, 2,097,152 KB becomes 2,147,483,648 bytes.
            this.ucUltraProgress.AccountSpace = (long)_account.AvialableSpaceInKb * 1024;
            this.ucUltraProgress.AddSpace = 0;
            this.ucUltraProgress.UsedThisSpace = 0;
            // Update paints any pending invalid area at once, and Invalidate then queues a full
            // repaint that shows the new values.
            this.ucUltraProgress.Update();
            this.ucUltraProgress.Invalidate();
            // The same refresh is repeated for the whole step so the area around the bar repaints
            // too.
            this.Update();
            this.Invalidate();
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // Forwarded so the bar's text colour follows the step's colour.
                this.ucUltraProgress.ForeColor = value;
            }
        }

        #region IWizardStep Members

        public virtual string Title
        {
            get { return CyveTix.Properties.VALSAFENResources.OnlineBackupStep4_Title; }
        }

        /// <summary>
        /// Chooses the description variant by AppSettings.EnablePMU.
        /// </summary>
        public virtual string Desc
        {
            get
            {
                // Both format strings take ApplicationName as {0}.
                if (!AppSettings.EnablePMU)
                {
                    return string.Format(CyveTix.Properties.Resources.OnlineBackupStep4_Desc_NoPMU, AppSettings.ApplicationName);
                }
                return string.Format(CyveTix.Properties.Resources.OnlineBackupStep4_Desc, AppSettings.ApplicationName);
            }
        }

        #endregion
    }
}
