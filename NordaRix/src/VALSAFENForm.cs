/*
 * Base form that takes its icon and caption from LanriVo settings on construction. It hides Text
 * and Icon from the designer behind setters that do nothing, so the caption can only be changed
 * through TitleText. It logs session-end and closing events to SysLog. When the session really
 * ends it closes itself before default message handling continues.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NordaRix
{
	public class SOSForm : System.Windows.Forms.Form
	{
		#region overriden methods and properties
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SOSForm));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "VALSAFENForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new string Text
		{
			get{return base.Text;}
			// Assignments are discarded; TitleText is the way to change the caption.
			set{}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual string TitleText
		{
			get{return base.Text;}
			set{base.Text = value;}
		}

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Icon Icon
		{
			// Always returns null, even though base.Icon holds the application icon set in the
			// constructor.
			get{return null;}
			set{}
		}
				
		#endregion

		public SOSForm() 
		{
			base.Icon = LanriVo.ImageResource.AppIcon;
			base.Text = LanriVo.AppSettings.ApplicationCaption;
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_QUERYENDSESSION = 0x11;
			const int WM_ENDSESSION      = 0x16;

			switch(m.Msg)
			{
				case WM_QUERYENDSESSION:       
					LanriVo.SysLog.Trace("WM_QUERYENDSESSION for window = {0}, type = {1}.", TitleText, this.GetType());
					break;
				case WM_ENDSESSION:       
					LanriVo.SysLog.Trace("WM_ENDSESSION for window = {0}, type = {1}.", TitleText, this.GetType());
					// A non-zero wParam means the session is ending, so the form closes rather
					// than waiting to be torn down.
					if (m.WParam != IntPtr.Zero)
						Close();
					break;
			}		
			// Default handling runs for every message, including the two logged above.
			base.WndProc(ref m);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Logs e.Cancel as it stands before base handlers get a chance to change it.
			LanriVo.SysLog.Trace("OnClosing for window = {0}, type = {1}, e.Cancel = {2}.", TitleText, this.GetType(), e.Cancel);
			base.OnClosing (e);
		}

		protected override void OnClosed(EventArgs e)
		{

			LanriVo.SysLog.Trace("OnClosed for window = {0}, type = {1}.", TitleText, this.GetType());
			base.OnClosed(e);
		}


	}
}
