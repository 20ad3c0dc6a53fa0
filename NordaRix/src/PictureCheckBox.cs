using System;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// CheckBox with a ToolTip text shown when the mouse rests on it; null or empty shows none.
	/// </summary>
	public class PictureCheckBox : System.Windows.Forms.CheckBox
	{
		private System.Windows.Forms.ToolTip _toolTipControl = new System.Windows.Forms.ToolTip();

		public string ToolTip
		{
			get { return _toolTipControl.GetToolTip(this); }
			set { _toolTipControl.SetToolTip(this, value); }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_toolTipControl.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
