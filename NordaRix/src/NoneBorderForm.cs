using System;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Window without border or title bar; the pages drawn on it bring their own caption and
	/// close button.
	/// </summary>
	public class NoneBorderForm : System.Windows.Forms.Form
	{
		public NoneBorderForm()
		{
			this.FormBorderStyle = FormBorderStyle.None;
		}
	}
}
