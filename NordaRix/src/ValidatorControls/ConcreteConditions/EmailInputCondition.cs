/*
 * Sets a maximum length of 50 for e-mail input; no other rule is added.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// E-mail name input condition.
	/// </summary>
	public class EmailInputCondition : CompositeCondition
	{
		public EmailInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 50 });
		}
	}
}
