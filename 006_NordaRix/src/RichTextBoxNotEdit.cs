using System;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// RichTextBox that only shows its text: it cannot be edited and takes no focus.
	/// </summary>
	public class RichTextBoxNotEdit : System.Windows.Forms.RichTextBox
	{
		public RichTextBoxNotEdit()
		{
			this.ReadOnly = true;
			this.TabStop = false;
			this.SetStyle(ControlStyles.Selectable, false);
			// InfoBox lets its background show through the text.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Mono wraps text set before the box got its size at the old width: wrap it anew.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT && WordWrap)
			{
				WordWrap = false;
				WordWrap = true;
			}
		}
	}
}
