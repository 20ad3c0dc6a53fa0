using System;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// RadioButton of the wizard pages; callers use only the base members.
	/// </summary>
	public class PictureRadioButton : System.Windows.Forms.RadioButton
	{
	}
}
