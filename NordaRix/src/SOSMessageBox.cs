using System;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Message box of the program: the caption is the application name unless one is given.
	/// The owner may be null, a form or a control on a form.
	/// </summary>
	public sealed class SOSMessageBox
	{
		private SOSMessageBox()
		{
		}

		public static DialogResult Show(IWin32Window owner, string text)
		{
			return Show(owner, text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(owner, text, LanriVo.AppSettings.ApplicationName, buttons, icon);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Control control = owner as Control;
			if (control != null && !(control is Form))
				owner = control.FindForm();
			if (owner == null)
				return MessageBox.Show(text, caption, buttons, icon);
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
