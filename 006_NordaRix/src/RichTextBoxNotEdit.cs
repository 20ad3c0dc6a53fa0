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
	}
}
