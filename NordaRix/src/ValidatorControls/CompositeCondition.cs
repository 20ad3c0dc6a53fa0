#region Using Directives
using System.Collections.Specialized;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Composite condition.
	/// </summary>
	public class CompositeCondition : BaseCondition
	{
		/// <summary>
		/// Created once and exposed read-only, so callers fill it but cannot replace it.
		/// </summary>
		private ConditionCollection _conditions;

		public CompositeCondition()
		{
			_conditions = new ConditionCollection();
		}

		/// <summary>
		/// Validation conditions.
		/// </summary>
		public ConditionCollection Conditions
		{
			get { return _conditions; }
		}

		/// <summary>
		/// Determines whether the given string is valid.
		/// </summary>
		public override bool IsValidString(string validationString)
		{
			// All members must pass; an empty collection accepts everything.
			foreach (BaseCondition condition in _conditions)
			{
				if (!condition.IsValidString(validationString))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Determines whether the given character is valid.
		/// </summary>
		public override bool IsValidChar(char validationChar)
		{
			foreach (BaseCondition condition in _conditions)
			{
				if (!condition.IsValidChar(validationChar))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Gets errors for specified validation string.
		/// </summary>
		public override StringCollection GetErrors(string validationString)
		{
			if (CustomError != string.Empty)
			{
				return base.GetErrors(validationString);
			}
			StringCollection errors = new StringCollection();
			// Messages from every member are collected, including from members that would pass,
			// since base GetErrors reports CustomError whenever it is set.
			foreach (BaseCondition condition in _conditions)
			{
				StringCollection conditionErrors = condition.GetErrors(validationString);
				foreach (string error in conditionErrors)
				{
					errors.Add(error);
				}
			}
			return errors;
		}
	}
}
