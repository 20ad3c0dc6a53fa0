using System;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// TextBox that does not beep when Enter or Escape is pressed in it.
	/// </summary>
	public class SilentTextBox : System.Windows.Forms.TextBox
	{
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
