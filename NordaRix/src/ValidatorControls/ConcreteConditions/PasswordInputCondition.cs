/*
 * Sets a maximum length of 20 for password input; PasswordValidateCondition builds its full rule
 * set on this.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Password input condition.
	/// </summary>
	public class PasswordInputCondition : CompositeCondition
	{
		public PasswordInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 20 });
		}
	}
}
