/*
 * Abstract validation rule with two tests: one for each character and one for the whole string.
 * IsValidAll requires both and checks the characters first, stopping at the first failure. By
 * default, GetErrors reports only the CustomError text, and only when it is set.
 */
#region Using Directives
using System.ComponentModel;
using System.Drawing;
using System.Collections.Specialized;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Base condition
	/// </summary>
	[ToolboxBitmap(typeof(BaseCondition))]
	public abstract class BaseCondition : Component
	{
		private string _customError = string.Empty;
		public abstract bool IsValidString(string validationString);
		public abstract bool IsValidChar(char validationChar);

		public virtual StringCollection GetErrors(string validationString)
		{
			StringCollection errors = new StringCollection();
			if (_customError != string.Empty)
			{
				errors.Add(_customError);
			}
			return errors;
		}

		public bool IsValidAllChars(string validationString)
		{
			foreach (char ch in validationString)
			{
				if (!IsValidChar(ch))
				{
					return false;
				}
			}
			return true;
		}

		public bool IsValidAll(string validationString)
		{
			// The string test runs only when every character passes. An empty string skips the
			// character loop, so the result depends on IsValidString alone.
			return IsValidAllChars(validationString) && IsValidString(validationString);
		}

		[Browsable(true), Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue("")]
		public string CustomError
		{
			get { return _customError; }
			set { _customError = value; }
		}
	}
}
