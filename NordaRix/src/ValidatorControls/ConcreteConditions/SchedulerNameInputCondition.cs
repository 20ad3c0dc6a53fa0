/*
 * Sets a maximum length of 50 for job name input, with no character restrictions.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Job name input condition.
	/// </summary>
	public class SchedulerNameInputCondition : CompositeCondition
	{
		public SchedulerNameInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 50 });
		}
	}
}
