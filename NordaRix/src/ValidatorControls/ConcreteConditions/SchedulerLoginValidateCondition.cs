/*
 * Only sets a minimum length of 1 on scheduler login text; no maximum or character rule is added.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Scheduler login validate condition.
	/// </summary>
	public class SchedulerLoginValidateCondition : CompositeCondition
	{
		public SchedulerLoginValidateCondition()
		{
			Conditions.Add(
				new LengthMinCondition(){ MinLength = 1 });
        }
	}
}
