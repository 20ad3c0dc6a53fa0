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
			// Mono lays out text set before the handle at a default width, and joining lines wrapped
			// there fails its kerning check: the text is wrapped only once the box has its width.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				this.WordWrap = false;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				WordWrap = true;
		}
	}
}
