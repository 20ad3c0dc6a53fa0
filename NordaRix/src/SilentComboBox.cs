using System;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// ComboBox that does not beep when Enter or Escape is pressed in it.
	/// </summary>
	public class SilentComboBox : System.Windows.Forms.ComboBox
	{
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
