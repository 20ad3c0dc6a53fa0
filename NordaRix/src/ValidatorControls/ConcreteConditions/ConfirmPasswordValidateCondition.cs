/*
 * Password rules plus an equality check against another control. That check's own message replaces
 * the generic comparison text, and ControlToCompare forwards to it.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Confirm password validate condition.
	/// </summary>
	public class ConfirmPasswordValidateCondition : PasswordValidateCondition
	{
		private CompareCondition _cndEqual = new CompareCondition();

		public ConfirmPasswordValidateCondition()
		{
			_cndEqual.CompareOperation = CompareOperation.Equal;
			_cndEqual.CustomError = Properties.Resources.MB_Condition_ConfirmPasswordValidateCondition;
			Conditions.Add(_cndEqual);
		}
		
		/// <summary>
		/// With no control set, the input is compared with an empty ValueToCompare.
		/// </summary>
		public ValidatedControl ControlToCompare
		{
			get{ return _cndEqual.ControlToCompare; }
			set
			{
				_cndEqual.ControlToCompare = value;
			}

		}
	}
}
