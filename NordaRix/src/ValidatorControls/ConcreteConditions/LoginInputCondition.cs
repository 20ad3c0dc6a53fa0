/*
 * Sets a maximum length of 50 for login input; LoginValidateCondition adds the remaining rules on
 * top.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Login input condition.
	/// </summary>
	public class LoginInputCondition : CompositeCondition
	{
		public LoginInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 50 });
		}
	}
}
