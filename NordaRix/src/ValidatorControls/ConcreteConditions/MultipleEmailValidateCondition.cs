#region Using Directives
using System;
using System.Collections.Specialized;
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// E-mail list validate condition.
	/// </summary>
	public class MultipleEmailValidateCondition : MultipleEmailInputCondition
	{
		/// <summary>
		/// Addresses are separated by commas, semicolons or blanks; empty items between
		/// separators are skipped.
		/// </summary>
		private static readonly char[] Separators = new char[]{',', ';', ' ', '\t'};

		/// <summary>
		/// The rule for one address: the 50-character cap of EmailInputCondition and
		/// name@domain.zone.
		/// </summary>
		private EmailInputCondition _cndEmail = new EmailInputCondition();

		public MultipleEmailValidateCondition()
		{
			_cndEmail.Conditions.Add(
				new RegexCondition()
				{
					RegexPattern = @"^[^@\s,;]+@[^@\s,;.]+(\.[^@\s,;.]+)+$"
				});
		}

		private static string[] SplitList(string validationString)
		{
			return validationString.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// At least one address, and each one valid.
		/// </summary>
		public override bool IsValidString(string validationString)
		{
			string[] items = SplitList(validationString);
			if (items.Length == 0)
			{
				return false;
			}
			foreach (string item in items)
			{
				if (!_cndEmail.IsValidAll(item))
				{
					return false;
				}
			}
			return base.IsValidString(validationString);
		}

		/// <summary>
		/// The messages of every bad address, each message once; an empty list gets the
		/// wrong-format message.
		/// </summary>
		public override StringCollection GetErrors(string validationString)
		{
			if (CustomError != string.Empty)
			{
				return base.GetErrors(validationString);
			}
			StringCollection errors = new StringCollection();
			string[] items = SplitList(validationString);
			if (items.Length == 0)
			{
				errors.Add(Properties.Resources.MB_Condition_RegexCondition);
			}
			foreach (string item in items)
			{
				foreach (string error in _cndEmail.GetErrors(item))
				{
					if (!errors.Contains(error))
					{
						errors.Add(error);
					}
				}
			}
			return errors;
		}
	}
}
