/*
 * Pairs a control with its error message. Index reads the control's current TabIndex on each
 * access, and ErrorCollection orders errors by it.
 */
#region Using Directives
using System;
using System.Windows.Forms;
#endregion Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Error and control.
	/// </summary>
	internal class Error
	{
		private Control _control;
		private string _text;

		public Error(Control control, string text)
		{
			_control = control;
			_text = text;
		}

		public int Index
		{
			get { return Control.TabIndex; }
		}

		public string Text
		{
			get { return _text; }
		}
		
		public Control Control
		{
			get { return _control; }
		}
	}
}
