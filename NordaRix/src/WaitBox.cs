/*
 * Shows a wait message over a parent control, and can abort pending web service calls when its
 * cancel button is clicked. ShowBox and ShowBoxWithCancel move to the parent's UI thread and run
 * the constructor. The constructor builds the designer layout, attaches the box to the parent
 * through LinkParent, then sizes and fills it through SetMessage. _parent records that attachment
 * and gates SetMessage and Dispose. _asyncResults holds the calls the cancel handler may abort and
 * can be replaced later. SetMessage, SetCancelButtonEnabled and Dispose each call themselves again
 * through Invoke when called off the UI thread.
 */
namespace NordaRix
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
    using LanriVo;
    using System.Web.Services.Protocols;

	/// <summary>
	/// Both constructors are protected, so outside code gets instances only from ShowBox or
	/// ShowBoxWithCancel.
	/// </summary>
	public class WaitBox : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnMessage;
		private System.Windows.Forms.PictureBox pcbAjaxProgress;
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// Stays null until LinkParent has added the box to a parent; SetMessage and Dispose check
		/// it first.
		/// </summary>
		private System.Windows.Forms.Control _parent;
        private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Shows the box with no cancel button; disposing the returned box removes it from the
		/// parent.
		/// </summary>
		public static WaitBox ShowBox(string message, Control parentControl)
		{
            // The empty array leaves the cancel handler nothing to abort.
            return ShowBoxWithCancel(message, parentControl, false, new IAsyncResult[]{});
		}

        /// <summary>
        /// Returns a box in every case, attached and sized only when a parent is given.
        /// </summary>
        public static WaitBox ShowBoxWithCancel(string message, Control parentControl, bool showCancelButton, IAsyncResult[] asyncResults)
        {
            // Without a parent this returns a bare box with no child controls, so SetMessage and
            // Dispose only log and return.
            if (parentControl == null)
            {
                LanriVo.SysLog.Trace(TypeLog.Debug, "ShowBoxWithCancel: parent == null; message == "+message);
                return new WaitBox();
            }

            // The box is built on the parent's UI thread. Invoke blocks until the constructor
            // finishes and hands back the new box.
            if (parentControl.InvokeRequired)
            {
                var d = new ShowWithCancelDelegate(ShowBoxWithCancel);
                return (WaitBox)parentControl.Invoke(d, new object[] { message, parentControl, showCancelButton, asyncResults });
            }
            else
            {
                return new WaitBox(message, parentControl, showCancelButton, asyncResults);
            }
        }

        /// <summary>
        /// Matches ShowBoxWithCancel so Control.Invoke can call it again on the UI thread with the
        /// same four arguments.
        /// </summary>
        private delegate WaitBox ShowWithCancelDelegate(string message, Control parentControl, bool showCancelButton, IAsyncResult[] asyncResults);

        private IAsyncResult[] _asyncResults = new IAsyncResult[]{};

        /// <summary>
        /// Builds no child controls and leaves _parent null, so the bare box returned for a missing
        /// parent skips all layout work.
        /// </summary>
        protected WaitBox()
        {
        }

        protected WaitBox(string message, Control parentControl, bool showCancelButton, IAsyncResult[] asyncResults)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.btnCancel.Visible = showCancelButton;
            // Enabled is forced on after InitializeComponent, which loads the button's Enabled
            // value from resources.
            this.btnCancel.Enabled = true;
            this._asyncResults = asyncResults;
            // LinkParent must run before SetMessage, because SetMessage only logs and returns
            // while _parent is still null.
            LinkParent(parentControl);
            SetMessage(message);
            this.pcbAjaxProgress.Image = ImageResource.WaitAjaxSmall;
        }

        /// <summary>
        /// Runs on the parent's UI thread, because ShowBoxWithCancel invokes the constructor there.
        /// </summary>
        private void LinkParent(Control parentControl)
        {
            // The box is centred from its designer size; for example, a 400 px parent and a 300 px
            // box give Left 50.
            this.Top = (parentControl.Height - this.Height) / 2;
            this.Left = (parentControl.Width - this.Width) / 2;

            // With no anchor the box keeps its relative, centred position when the parent resizes.
            this.Anchor = AnchorStyles.None;

            parentControl.Controls.Add(this);
            // Index 0 puts the box at the front of the z-order, above the parent's other children.
            parentControl.Controls.SetChildIndex(this, 0);

            // _parent is set only after the box is in the parent's Controls, so a non-null _parent
            // means Dispose has something to remove.
            this._parent = parentControl;
        }

        private delegate void SetTextDelegate(string text);

		public void SetMessage(string text)
		{
			if (this._parent == null)
			{
				LanriVo.SysLog.Trace(TypeLog.Debug, "SetMessage: parent == null; text == "+text);
				return;
			}

            // Invoke blocks the caller until the message has been measured and set on the UI
            // thread.
            if (this.InvokeRequired)
            {
                var d = new SetTextDelegate(SetMessage);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                // The text is measured wrapped at the label width and compared with one line of
                // "H". More than a line plus 5 px of slack selects the two-line layout. For
                // example, a 13 px line gives an 18 px threshold, so text wrapping to 26 px sets
                // Height 48.
                Graphics graphics = this.lblMessage.CreateGraphics();
                SizeF s = graphics.MeasureString(text, this.lblMessage.Font, this.lblMessage.Width);
                SizeF s1 = graphics.MeasureString("H", this.lblMessage.Font, this.lblMessage.Width);

                if (s.Height > s1.Height+5)
                {
                    // 48 and 32 are the two-line and one-line box heights, and the cancel button's
                    // Top is moved with each.
                    this.Height = 48;
                    this.btnCancel.Top = 12;
                }
                else
                {
                    this.Height = 32;
                    this.btnCancel.Top = 4;
                }
                this.lblMessage.Text = text;
            }
		}

        delegate void SetCancelButtonEnabledDelegate(bool enabled);

        /// <summary>
        /// Marshals to the UI thread like SetMessage, but checks only that the button exists, not
        /// _parent.
        /// </summary>
        public void SetCancelButtonEnabled(bool enabled)
        {
            if (this.InvokeRequired)
            {
                SetCancelButtonEnabledDelegate d = new SetCancelButtonEnabledDelegate(SetCancelButtonEnabled);
                this.Invoke(d, new object[] { enabled });
            }
            else if (this.btnCancel != null)
            {
                this.btnCancel.Enabled = enabled;
            }
        }

        /// <summary>
        /// The handler reads this array at click time, so calls started after the box is shown can
        /// still be cancelled.
        /// </summary>
        public void SetAsyncResults(IAsyncResult[] asyncResults)
        {
            this._asyncResults = asyncResults;
        }

		protected override void Dispose(bool disposing)
		{
			if (this._parent == null)
			{
				LanriVo.SysLog.Trace(TypeLog.Debug, "Dispose: parent == null; disposing == "+disposing);
				return;
			}

			if (disposing && this.InvokeRequired)
			{
				// On the UI thread InvokeRequired is false, so the re-entered call goes on to
				// remove and dispose the box there.
				this.Invoke((MethodInvoker)delegate { this.Dispose(disposing); });
				return;
			}

			if (disposing && this._parent != null)
				try 
				{
					// The box leaves the parent's Controls before base.Dispose runs.
					this._parent.Controls.Remove(this);
				}
				catch (NullReferenceException ex)
				{
					LanriVo.SysLog.LogError(ex, "WaitBox Dispose() NullReference");
				};

			base.Dispose( disposing );
		}

		/// <summary>
		/// Reads nearly every property from the resource set for WaitBox; pnMessage holds the
		/// button, picture and label and is the box's only child.
		/// </summary>
		private void InitializeComponent() 
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WaitBox));
            this.pnMessage = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pcbAjaxProgress = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMessage
            // 
            this.pnMessage.AccessibleDescription = resources.GetString("pnMessage.AccessibleDescription");
            this.pnMessage.AccessibleName = resources.GetString("pnMessage.AccessibleName");
            this.pnMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnMessage.Anchor")));
            this.pnMessage.AutoScroll = ((bool)(resources.GetObject("pnMessage.AutoScroll")));
            this.pnMessage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnMessage.AutoScrollMargin")));
            this.pnMessage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnMessage.AutoScrollMinSize")));
            this.pnMessage.BackColor = System.Drawing.Color.AliceBlue;
            this.pnMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMessage.BackgroundImage")));
            this.pnMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMessage.Controls.Add(this.btnCancel);
            this.pnMessage.Controls.Add(this.pcbAjaxProgress);
            this.pnMessage.Controls.Add(this.lblMessage);
            this.pnMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnMessage.Dock")));
            this.pnMessage.Enabled = ((bool)(resources.GetObject("pnMessage.Enabled")));
            this.pnMessage.Font = ((System.Drawing.Font)(resources.GetObject("pnMessage.Font")));
            this.pnMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnMessage.ImeMode")));
            this.pnMessage.Location = ((System.Drawing.Point)(resources.GetObject("pnMessage.Location")));
            this.pnMessage.Name = "pnMessage";
            this.pnMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnMessage.RightToLeft")));
            this.pnMessage.Size = ((System.Drawing.Size)(resources.GetObject("pnMessage.Size")));
            this.pnMessage.TabIndex = ((int)(resources.GetObject("pnMessage.TabIndex")));
            this.pnMessage.Text = resources.GetString("pnMessage.Text");
            this.pnMessage.Visible = ((bool)(resources.GetObject("pnMessage.Visible")));
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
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
            // pcbAjaxProgress
            // 
            this.pcbAjaxProgress.AccessibleDescription = resources.GetString("pcbAjaxProgress.AccessibleDescription");
            this.pcbAjaxProgress.AccessibleName = resources.GetString("pcbAjaxProgress.AccessibleName");
            this.pcbAjaxProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbAjaxProgress.Anchor")));
            this.pcbAjaxProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbAjaxProgress.BackgroundImage")));
            this.pcbAjaxProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbAjaxProgress.Dock")));
            this.pcbAjaxProgress.Enabled = ((bool)(resources.GetObject("pcbAjaxProgress.Enabled")));
            this.pcbAjaxProgress.Font = ((System.Drawing.Font)(resources.GetObject("pcbAjaxProgress.Font")));
            this.pcbAjaxProgress.Image = ((System.Drawing.Image)(resources.GetObject("pcbAjaxProgress.Image")));
            this.pcbAjaxProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbAjaxProgress.ImeMode")));
            this.pcbAjaxProgress.Location = ((System.Drawing.Point)(resources.GetObject("pcbAjaxProgress.Location")));
            this.pcbAjaxProgress.Name = "pcbAjaxProgress";
            this.pcbAjaxProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbAjaxProgress.RightToLeft")));
            this.pcbAjaxProgress.Size = ((System.Drawing.Size)(resources.GetObject("pcbAjaxProgress.Size")));
            this.pcbAjaxProgress.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbAjaxProgress.SizeMode")));
            this.pcbAjaxProgress.TabIndex = ((int)(resources.GetObject("pcbAjaxProgress.TabIndex")));
            this.pcbAjaxProgress.TabStop = false;
            this.pcbAjaxProgress.Text = resources.GetString("pcbAjaxProgress.Text");
            this.pcbAjaxProgress.Visible = ((bool)(resources.GetObject("pcbAjaxProgress.Visible")));
            // 
            // lblMessage
            // 
            this.lblMessage.AccessibleDescription = resources.GetString("lblMessage.AccessibleDescription");
            this.lblMessage.AccessibleName = resources.GetString("lblMessage.AccessibleName");
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMessage.Anchor")));
            this.lblMessage.AutoSize = ((bool)(resources.GetObject("lblMessage.AutoSize")));
            this.lblMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMessage.Dock")));
            this.lblMessage.Enabled = ((bool)(resources.GetObject("lblMessage.Enabled")));
            this.lblMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblMessage.Font")));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblMessage.Image")));
            this.lblMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.ImageAlign")));
            this.lblMessage.ImageIndex = ((int)(resources.GetObject("lblMessage.ImageIndex")));
            this.lblMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMessage.ImeMode")));
            this.lblMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblMessage.Location")));
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMessage.RightToLeft")));
            this.lblMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblMessage.Size")));
            this.lblMessage.TabIndex = ((int)(resources.GetObject("lblMessage.TabIndex")));
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            this.lblMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.TextAlign")));
            this.lblMessage.Visible = ((bool)(resources.GetObject("lblMessage.Visible")));
            // 
            // WaitBox
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnMessage);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "WaitBox";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.pnMessage.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #region Event Handlers

        /// <summary>
        /// The button is disabled first so repeated clicks do nothing more. Only uncompleted
        /// WebClientAsyncResult entries are aborted; null entries and other IAsyncResult kinds are
        /// skipped.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.btnCancel.Enabled = false;

            foreach (IAsyncResult ia in this._asyncResults)
            {
                if (ia != null)
                {
                    if ((ia is WebClientAsyncResult) && (!ia.IsCompleted))
                    {
                        WebClientAsyncResult wcar = (WebClientAsyncResult)ia;
                        wcar.Abort();
                    }
                }
            }
        }

        #endregion
    } // class WaitBox
} // namespace
