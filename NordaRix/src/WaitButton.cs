/*
 * A two-state link button built from two stacked panels, each holding a picture and a link label.
 * State chooses which panel shows. Clicks, mouse entry and mouse exit on any child are funnelled
 * into this control's own events. Link clicks raise ReadyClick or WaitClick by panel. The picture
 * setters lay out each panel, and Enabled swaps both pictures for grayed copies.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NordaRix
{
	public enum eButtonForm { Rectangle, Ellipse, Rectangular = Rectangle, bfRound = Ellipse };
	public enum eTextAlign  { Bottom, Right, None, Center, taLeft };

	public class WaitButton : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox pcbWait;
		private System.Windows.Forms.LinkLabel lnkReady;
		private System.Windows.Forms.Panel pnlWait;
		private System.Windows.Forms.Panel pnlReady;
		private System.Windows.Forms.LinkLabel lnkWait;
		private System.Windows.Forms.PictureBox pcbReady;
		/// <summary>
		/// Defaults to Wait, yet pnlReady starts visible, so the ready panel shows until State is
		/// assigned.
		/// </summary>
		private WaitState _state;
		private System.Drawing.Image _readyPicture;
		private System.Drawing.Image _waitPicture;
		private System.ComponentModel.Container components;

		public enum WaitState {Wait, Ready, WAIT = Wait, READY = Ready };
		public event EventHandler ReadyClick;
		public event EventHandler WaitClick;
		/// <summary>
		/// These hide the base Control events and are raised only by the Controls_* handlers; a
		/// subscriber holding a plain Control reference gets the base events instead.
		/// </summary>
		public new event EventHandler MouseEnter;
		public new event EventHandler MouseLeave;
		public new event EventHandler Click;

		protected virtual void OnReadyClick()
		{
			if (ReadyClick != null)
				ReadyClick(this, EventArgs.Empty);
		}

		protected virtual void OnWaitClick()
		{
			if (WaitClick != null)
				WaitClick(this, EventArgs.Empty);
		}

		protected virtual void OnMouseEnter()
		{
			if (MouseEnter != null)
				MouseEnter(this, EventArgs.Empty);
		}

		protected virtual void OnMouseLeave()
		{
			if (MouseLeave != null)
				MouseLeave(this, EventArgs.Empty);
		}

		protected virtual void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		public WaitButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Owner-drawn, double-buffered painting that repaints on resize and allows a
			// transparent BackColor.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public WaitState State 
		{
			get {return _state;}
			set 
			{
				_state = value;
				bool isWait = _state == WaitState.Wait;

				// Only pnlReady is toggled. pnlWait stays visible underneath, because pnlReady was
				// added first and so sits on top of the z-order.
				pnlReady.Visible = ! isWait;
			}
		}

        [LocalizableAttribute(true)]
        public string TextReady { get { return this.lnkReady.Text; } set { this.lnkReady.Text = value; } }

        [LocalizableAttribute(true)]
        public string TextWait { get { return this.lnkWait.Text; } set { this.lnkWait.Text = value; } }

        [LocalizableAttribute(true)]
        [Editor("System.Windows.Forms.Design.LinkAreaEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public LinkArea LinkAreaWait { get { return this.lnkWait.LinkArea; } set { this.lnkWait.LinkArea = value; } }

        [LocalizableAttribute(true)]
        [Editor("System.Windows.Forms.Design.LinkAreaEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public LinkArea LinkAreaReady { get { return this.lnkReady.LinkArea; } set { this.lnkReady.LinkArea = value; } }

		public System.Drawing.Image ReadyPicture
		{
			get { return _readyPicture; }
			set 
			{
				_readyPicture = value;
				// Stored image is kept as given; the box shows a grayed copy while the control is
				// disabled.
				pcbReady.Image = GetImage(value, this.Enabled);
                if (value == null)
                {
                    pcbReady.Size = new Size(0, 0);
                    lnkReady.Location = new Point(0, 0);
                }
                else
                {
                    pcbReady.Size = value.Size;
                    // The link starts 8 pixels right of the picture. For a 32-pixel image it sits
                    // at x=40.
                    lnkReady.Location = new Point(pcbReady.Size.Width + 8, 0);
                }
                // Width is taken from the control's current width, e.g. 200-40=160; the anchors
                // stretch it on later resizes.
                lnkReady.Width = Width - lnkReady.Left;
			}
		}

		public System.Drawing.Image WaitPicture
		{
			get {return _waitPicture; }
			set 
			{
				_waitPicture = value;
				// Same layout as ReadyPicture, applied to the wait panel.
				pcbWait.Image = GetImage(value, this.Enabled);
                if (value == null)
                {
                    pcbWait.Size = new Size(0, 0);
                    lnkWait.Location = new Point(0, 0);
                }
                else
                {
                    pcbWait.Size = value.Size;
                    lnkWait.Location = new Point(pcbWait.Size.Width + 8, 0);
                }
                lnkWait.Width = Width - lnkWait.Left;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is released here; the child controls are released by
			// base.Dispose.
			if( disposing )
			{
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
			this.pcbWait = new System.Windows.Forms.PictureBox();
			this.lnkReady = new System.Windows.Forms.LinkLabel();
			this.pnlWait = new System.Windows.Forms.Panel();
			this.lnkWait = new System.Windows.Forms.LinkLabel();
			this.pnlReady = new System.Windows.Forms.Panel();
			this.pcbReady = new System.Windows.Forms.PictureBox();
			this.pnlWait.SuspendLayout();
			this.pnlReady.SuspendLayout();
			this.SuspendLayout();
			// 
			// pcbWait
			// 
			this.pcbWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pcbWait.Location = new System.Drawing.Point(0, 0);
			this.pcbWait.Name = "pcbWait";
			this.pcbWait.Size = new System.Drawing.Size(0, 0);
			this.pcbWait.TabIndex = 0;
			this.pcbWait.TabStop = false;
			this.pcbWait.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
			this.pcbWait.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
			this.pcbWait.Click += new System.EventHandler(this.Controls_Click);
			// 
			// lnkReady
			// 
			this.lnkReady.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lnkReady.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lnkReady.Location = new System.Drawing.Point(0, 0);
			this.lnkReady.Name = "lnkReady";
			this.lnkReady.Size = new System.Drawing.Size(200, 48);
			this.lnkReady.TabIndex = 1;
			this.lnkReady.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReady_LinkClicked);
			this.lnkReady.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
			this.lnkReady.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
			this.lnkReady.Click += new System.EventHandler(this.Controls_Click);
			// 
			// pnlWait
			// 
			this.pnlWait.Controls.Add(this.lnkWait);
			this.pnlWait.Controls.Add(this.pcbWait);
			this.pnlWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWait.Location = new System.Drawing.Point(0, 0);
			this.pnlWait.Name = "pnlWait";
			this.pnlWait.Size = new System.Drawing.Size(200, 48);
			this.pnlWait.TabIndex = 2;
			this.pnlWait.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
			this.pnlWait.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
			this.pnlWait.Click += new System.EventHandler(this.Controls_Click);
			// 
			// lnkWait
			// 
			this.lnkWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lnkWait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lnkWait.Location = new System.Drawing.Point(0, 0);
			this.lnkWait.Name = "lnkWait";
			this.lnkWait.Size = new System.Drawing.Size(200, 48);
			this.lnkWait.TabIndex = 1;
			this.lnkWait.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWait_LinkClicked);
			this.lnkWait.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
			this.lnkWait.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
			this.lnkWait.Click += new System.EventHandler(this.Controls_Click);
			// 
			// pnlReady
			// 
			this.pnlReady.Controls.Add(this.lnkReady);
			this.pnlReady.Controls.Add(this.pcbReady);
			this.pnlReady.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlReady.Location = new System.Drawing.Point(0, 0);
			this.pnlReady.Name = "pnlReady";
			this.pnlReady.Size = new System.Drawing.Size(200, 48);
			this.pnlReady.TabIndex = 3;
			this.pnlReady.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
			this.pnlReady.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
			this.pnlReady.Click += new System.EventHandler(this.Controls_Click);
			// 
			// pcbReady
			// 
			this.pcbReady.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pcbReady.Location = new System.Drawing.Point(0, 0);
			this.pcbReady.Name = "pcbReady";
			this.pcbReady.Size = new System.Drawing.Size(0, 0);
			this.pcbReady.TabIndex = 2;
			this.pcbReady.TabStop = false;
			this.pcbReady.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
			this.pcbReady.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
			this.pcbReady.Click += new System.EventHandler(this.Controls_Click);
			// 
			// WaitButton
			// 
			this.Controls.Add(this.pnlReady);
			this.Controls.Add(this.pnlWait);
			this.Name = "WaitButton";
			this.Size = new System.Drawing.Size(200, 48);
			this.pnlWait.ResumeLayout(false);
			this.pnlReady.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers

		private void lnkReady_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The ready link raises ReadyClick; a click also reaches Controls_Click and raises
			// Click.
			OnReadyClick();
		}

		private void lnkWait_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OnWaitClick();
		}

		public override Color ForeColor 
		{
			get {return base.ForeColor; }
			set 
			{
				base.ForeColor = value;

				lnkReady.ForeColor = value;
				// Link and active-link colors follow ForeColor too, so the links draw in the
				// control's text color.
				lnkReady.LinkColor = value;
				lnkReady.ActiveLinkColor = value;

				lnkWait.ForeColor = value;
				lnkWait.LinkColor = value;
				lnkWait.ActiveLinkColor = value;

				pnlWait.ForeColor = value;
				pnlReady.ForeColor = value;
			}
		}

		private void Controls_MouseEnter(object sender, EventArgs e)
		{
			OnMouseEnter();
		}

		private void Controls_MouseLeave(object sender, EventArgs e)
		{
			OnMouseLeave();
		}

		private void Controls_Click(object sender, EventArgs e)
		{
			OnClick();
		}

        /// <summary>
        /// Hides the base property: images are regrayed only when Enabled is set through a
        /// WaitButton reference.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                this.pcbReady.Image = GetImage(_readyPicture, value);
                this.pcbWait.Image = GetImage(_waitPicture, value);
            }
        }

		private Image GetImage(Image image, bool enabled)
		{
			// No copy is made for a missing image or an enabled control; the original is returned.
			if (image == null || enabled)
				return image;
            else
            {
                // A new bitmap of the same size gets a disabled-style rendering painted over the
                // control's BackColor.
                Bitmap result = new Bitmap(image.Width, image.Height);
                Graphics g = Graphics.FromImage(result);
                ControlPaint.DrawImageDisabled(g, image, 0, 0, this.BackColor);
                return result;
            }
		}
		#endregion
	}
}
