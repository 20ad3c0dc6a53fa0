#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Confirm password input condition.
	/// </summary>
	public class ConfirmPasswordInputCondition : PasswordInputCondition
	{
		/// <summary>
		/// Uses the same typing limit as the password field, 20 characters.
		/// </summary>
		public ConfirmPasswordInputCondition()
		{
		}
	}
}
