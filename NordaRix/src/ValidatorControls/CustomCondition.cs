/*
 * Delegates both checks to handlers. Each call builds fresh event args that default to valid,
 * raises the event, and returns whatever IsValid the handlers leave. With no handler attached,
 * both checks pass.
 */
#region Using Directives
using System;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Custom condition.
	/// </summary>
	public class CustomCondition : BaseCondition
	{
		public delegate void IsValidStringEventHandler(object sender, IsValidStringEventArgs args);
		public delegate void IsValidCharEventHandler(object sender, IsValidCharEventArgs args);

		/// <summary>
		/// With several subscribers, all of them share one args object, so the last handler to
		/// write IsValid decides the result.
		/// </summary>
		public event IsValidStringEventHandler OnIsValidString;
		public event IsValidCharEventHandler OnIsValidChar;


		public class IsValidStringEventArgs : EventArgs
		{
			private string _validationString;
			private bool _isValid;

			public IsValidStringEventArgs(string validationString)
			{
				_validationString = validationString;
				_isValid = true;
			}

			public bool IsValid
			{
				get { return _isValid; }
				set { _isValid = value; }
			}
			
			public string ValidationString
			{
				get { return _validationString; }
			}
		}

		public class IsValidCharEventArgs : EventArgs
		{
			private char _validationChar;
			private bool _isValid;

			public IsValidCharEventArgs(char validationChar)
			{
				_validationChar = validationChar;
				_isValid = true;
			}

			public bool IsValid
			{
				get { return _isValid; }
				set { _isValid = value; }
			}
			
			/// <summary>
			/// Despite its name, this returns the single character under test.
			/// </summary>
			public char ValidationString
			{
				get { return _validationChar; }
			}
		}
		
		
		public CustomCondition()
		{
		}

		/// <summary>
		/// Determines whether the given string is valid.
		/// </summary>
		public override bool IsValidString(string validationString)
		{
			// No subscribers means no rule, so any string passes.
			if (OnIsValidString == null)
			{
				return true;
			}
			IsValidStringEventArgs args = new IsValidStringEventArgs(validationString);
			// An exception thrown by a handler reaches the caller instead of counting as a
			// validation failure.
			OnIsValidString(this, args);
			return args.IsValid;
		}
		
		/// <summary>
		/// Determines whether the given character is valid.
		/// </summary>
		public override bool IsValidChar(char validationChar)
		{
			if (OnIsValidChar == null)
			{
				return true;
			}
			IsValidCharEventArgs args = new IsValidCharEventArgs(validationChar);
			OnIsValidChar(this, args);
			return args.IsValid;
		}
	}
}
