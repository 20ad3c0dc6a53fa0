/*
 * A user control offering three picture radio buttons (dial-up, cable, corporate) that turns the
 * choice into a per-login async thread count, stored and read through SOSLibrary.Global. The
 * selection lives only in the buttons' Checked flags, and SelectedRadio maps those flags to an
 * index from 0 to 2. Every CheckedChanged handler routes to ValueChanged, which bolds whichever
 * button is checked. Both ApplyConnectionSpeed and ReadConnectionSpeed pass the current login,
 * which stays empty until Login is set. Reading a count sets SelectedRadio, and the checked change
 * then triggers the font update.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NordaRix;
using SOSLibrary;
using CyveTix.Additional;

namespace CyveTix.Backup
{
	public class RadioSpeedControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private PictureRadioButton rdoDialup;
		private PictureRadioButton rdoCable;
		private PictureRadioButton rdoCorporate;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The three buttons share these two fonts, and ValueChanged only moves the bold one
		/// between them.
		/// </summary>
		private System.Drawing.Font TextFont = new Font("Tahoma", 11, GraphicsUnit.Pixel);
		private System.Drawing.Font TextFontBold = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);
		/// <summary>
		/// Holds an empty string until Login is assigned, because the Login setter never stores
		/// null or empty.
		/// </summary>
		private string _login = String.Empty;

		/// <summary>
		/// Index 0 is dial-up, 1 cable, 2 corporate. The getter returns 2 whenever neither dial-up
		/// nor cable is checked, even if no button is. The setter throws for any other index.
		/// </summary>
		protected Int32 SelectedRadio
		{
			get
			{
				if (rdoDialup.Checked == true)				{
					return 0;
				}
				else if (rdoCable.Checked == true)				{
					return 1;
				}
				else				{
					return 2;
				}
			}
			set
			{
				switch((int)value)
				{
					case 0:
						rdoDialup.Checked = true;
						break;
					case 1:
						rdoCable.Checked = true;
						break;
					case 2:
						rdoCorporate.Checked = true;
						break;
					default:
						// An index such as 3 or -1 reaches this throw before any button is
						// touched, so the current check state is kept.
						throw (new NotSupportedException());
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string Login 
		{
			get 
			{
				return _login;
			}
			set 
			{
				// Null or empty is rejected at run time but ignored in the designer, which keeps
				// the previous login.
				if (value == null || value.Length == 0)
				{
					if (DesignerDetector.IsComponentInDesignMode(this)) 
					{ 
						return; 
					}
					throw (new Exception("Login cannot be empty or null"));
				} 
				_login = value;
			}
		}

		public RadioSpeedControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Set after InitializeComponent has wired the CheckedChanged handlers, so cable starts
			// selected and already bold.
			SelectedRadio = 1;
			
			this.Update();
		}

		public void MakeTransparent()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true); 
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			// Must precede the transparent BackColor, because WinForms rejects an alpha below 255
			// unless this style is on.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// An alpha of 0 leaves the control's own background fully see-through, so the parent's
			// painting shows behind the buttons.
			this.BackColor = Color.FromArgb(0,0,0,0);
			this.Update();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base class cleans up, and the designer container
			// is left alone.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RadioSpeedControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdoCorporate = new NordaRix.PictureRadioButton();
			this.rdoCable = new NordaRix.PictureRadioButton();
			this.rdoDialup = new NordaRix.PictureRadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.rdoCorporate);
			this.groupBox1.Controls.Add(this.rdoCable);
			this.groupBox1.Controls.Add(this.rdoDialup);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// rdoCorporate
			// 
			this.rdoCorporate.AccessibleDescription = resources.GetString("rdoCorporate.AccessibleDescription");
			this.rdoCorporate.AccessibleName = resources.GetString("rdoCorporate.AccessibleName");
			this.rdoCorporate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoCorporate.Anchor")));
			this.rdoCorporate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoCorporate.Appearance")));
			this.rdoCorporate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.rdoCorporate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoCorporate.BackgroundImage")));
			this.rdoCorporate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCorporate.CheckAlign")));
			this.rdoCorporate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoCorporate.Dock")));
			this.rdoCorporate.Enabled = ((bool)(resources.GetObject("rdoCorporate.Enabled")));
			this.rdoCorporate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoCorporate.FlatStyle")));
			this.rdoCorporate.Font = ((System.Drawing.Font)(resources.GetObject("rdoCorporate.Font")));
			this.rdoCorporate.Image = ((System.Drawing.Image)(resources.GetObject("rdoCorporate.Image")));
			this.rdoCorporate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCorporate.ImageAlign")));
			this.rdoCorporate.ImageIndex = ((int)(resources.GetObject("rdoCorporate.ImageIndex")));
			this.rdoCorporate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCorporate.ImeMode")));
			this.rdoCorporate.Location = ((System.Drawing.Point)(resources.GetObject("rdoCorporate.Location")));
			this.rdoCorporate.Name = "rdoCorporate";
			this.rdoCorporate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCorporate.RightToLeft")));
			this.rdoCorporate.Size = ((System.Drawing.Size)(resources.GetObject("rdoCorporate.Size")));
			this.rdoCorporate.TabIndex = ((int)(resources.GetObject("rdoCorporate.TabIndex")));
			this.rdoCorporate.Text = resources.GetString("rdoCorporate.Text");
			this.rdoCorporate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCorporate.TextAlign")));
			this.rdoCorporate.Visible = ((bool)(resources.GetObject("rdoCorporate.Visible")));
			this.rdoCorporate.CheckedChanged += new System.EventHandler(this.rdoCorporate_CheckedChanged);
			// 
			// rdoCable
			// 
			this.rdoCable.AccessibleDescription = resources.GetString("rdoCable.AccessibleDescription");
			this.rdoCable.AccessibleName = resources.GetString("rdoCable.AccessibleName");
			this.rdoCable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoCable.Anchor")));
			this.rdoCable.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoCable.Appearance")));
			this.rdoCable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.rdoCable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoCable.BackgroundImage")));
			this.rdoCable.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCable.CheckAlign")));
			this.rdoCable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoCable.Dock")));
			this.rdoCable.Enabled = ((bool)(resources.GetObject("rdoCable.Enabled")));
			this.rdoCable.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoCable.FlatStyle")));
			this.rdoCable.Font = ((System.Drawing.Font)(resources.GetObject("rdoCable.Font")));
			this.rdoCable.Image = ((System.Drawing.Image)(resources.GetObject("rdoCable.Image")));
			this.rdoCable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCable.ImageAlign")));
			this.rdoCable.ImageIndex = ((int)(resources.GetObject("rdoCable.ImageIndex")));
			this.rdoCable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCable.ImeMode")));
			this.rdoCable.Location = ((System.Drawing.Point)(resources.GetObject("rdoCable.Location")));
			this.rdoCable.Name = "rdoCable";
			this.rdoCable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCable.RightToLeft")));
			this.rdoCable.Size = ((System.Drawing.Size)(resources.GetObject("rdoCable.Size")));
			this.rdoCable.TabIndex = ((int)(resources.GetObject("rdoCable.TabIndex")));
			this.rdoCable.Text = resources.GetString("rdoCable.Text");
			this.rdoCable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCable.TextAlign")));
			this.rdoCable.Visible = ((bool)(resources.GetObject("rdoCable.Visible")));
			this.rdoCable.CheckedChanged += new System.EventHandler(this.rdoCable_CheckedChanged);
			// 
			// rdoDialup
			// 
			this.rdoDialup.AccessibleDescription = resources.GetString("rdoDialup.AccessibleDescription");
			this.rdoDialup.AccessibleName = resources.GetString("rdoDialup.AccessibleName");
			this.rdoDialup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoDialup.Anchor")));
			this.rdoDialup.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoDialup.Appearance")));
			this.rdoDialup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.rdoDialup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoDialup.BackgroundImage")));
			this.rdoDialup.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDialup.CheckAlign")));
			this.rdoDialup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoDialup.Dock")));
			this.rdoDialup.Enabled = ((bool)(resources.GetObject("rdoDialup.Enabled")));
			this.rdoDialup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoDialup.FlatStyle")));
			this.rdoDialup.Font = ((System.Drawing.Font)(resources.GetObject("rdoDialup.Font")));
			this.rdoDialup.Image = ((System.Drawing.Image)(resources.GetObject("rdoDialup.Image")));
			this.rdoDialup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDialup.ImageAlign")));
			this.rdoDialup.ImageIndex = ((int)(resources.GetObject("rdoDialup.ImageIndex")));
			this.rdoDialup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoDialup.ImeMode")));
			this.rdoDialup.Location = ((System.Drawing.Point)(resources.GetObject("rdoDialup.Location")));
			this.rdoDialup.Name = "rdoDialup";
			this.rdoDialup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoDialup.RightToLeft")));
			this.rdoDialup.Size = ((System.Drawing.Size)(resources.GetObject("rdoDialup.Size")));
			this.rdoDialup.TabIndex = ((int)(resources.GetObject("rdoDialup.TabIndex")));
			this.rdoDialup.Text = resources.GetString("rdoDialup.Text");
			this.rdoDialup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDialup.TextAlign")));
			this.rdoDialup.Visible = ((bool)(resources.GetObject("rdoDialup.Visible")));
			this.rdoDialup.CheckedChanged += new System.EventHandler(this.rdoDialup_CheckedChanged);
			// 
			// RadioSpeedControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RadioSpeedControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Resize += new System.EventHandler(this.SpeedControl_Resize);
			this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads the current selection rather than the sender, so any of the three handlers yields
		/// the same fonts.
		/// </summary>
		private void ValueChanged()
		{
			// No default branch is needed, because the getter only ever yields 0, 1 or 2, so
			// exactly one branch always runs.
			switch (SelectedRadio)
			{
				case 0:
					rdoDialup.Font = TextFontBold;
					rdoCable.Font = TextFont;
					rdoCorporate.Font = TextFont;
					break;
				case 1:
					rdoDialup.Font = TextFont;
					rdoCable.Font = TextFontBold;
					rdoCorporate.Font = TextFont;
					break;
				case 2:
					rdoDialup.Font = TextFont;
					rdoCable.Font = TextFont;
					rdoCorporate.Font = TextFontBold;
					break;
			}
		}

		/// <summary>
		/// These counts must match the ones ReadConnectionSpeed recognises: 7 dial-up, 15 cable, 20
		/// corporate.
		/// </summary>
		public void ApplyConnectionSpeed()
		{
			switch (SelectedRadio)
			{
				case 0: // Dialup
					SOSLibrary.Global.WriteNumberOfAsyncThreads(_login, 7);
					break;
				case 1: // Cable
					SOSLibrary.Global.WriteNumberOfAsyncThreads(_login, 15);
					break;
				// Because the getter returns only 0, 1 or 2, this branch is reached only for
				// corporate.
				default: // Corporate
					SOSLibrary.Global.WriteNumberOfAsyncThreads(_login, 20);
					break;
			}
		}

		public void ReadConnectionSpeed()
		{
			// Reads through the Login property, while ApplyConnectionSpeed uses the _login field
			// directly; both give the same value.
			Int32 Amount = SOSLibrary.Global.ReadNumberOfAsyncThreads(Login);
			// Any stored count other than 7 or 15, such as 20 or a hand-set value, shows as
			// corporate.
			switch (Amount)
			{
				case 7: // Dialup
					SelectedRadio = 0;
					break;
				case 15: // Cable
					SelectedRadio = 1;
					break;
				default: // Corp
					SelectedRadio = 2;
					break;
			}
		}

		private void SpeedControl_Resize(object sender, System.EventArgs e)
		{
			// Forces any invalidated area to repaint right away, so the transparent background
			// does not show stale pixels after a size change.
			this.Update();
		}

		override public Color ForeColor 
		{ 
			get
			{
				return base.ForeColor;
			}
			set 
			{ 
				base.ForeColor = value; 
				// Base ForeColor alone would not reach these children, which may keep their own
				// colors, so each one is set explicitly.
				this.groupBox1.ForeColor = value;
				this.rdoCable.ForeColor = value;
				this.rdoCorporate.ForeColor = value;
				this.rdoDialup.ForeColor = value;
            }
		}

		protected override void OnResize(EventArgs e)
		{
			// base.OnResize raises the Resize event, which is what invokes SpeedControl_Resize.
			base.OnResize (e);
		}

		/// <summary>
		/// All three handlers behave identically, since ValueChanged reads the whole selection
		/// rather than the sender.
		/// </summary>
		private void rdoDialup_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged();
		}

		private void rdoCable_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged();
		}

		private void rdoCorporate_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged ();
		}
	}
}
