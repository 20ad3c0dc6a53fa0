#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Scheduler password validate condition.
	/// </summary>
	public class SchedulerPasswordValidateCondition : CompositeCondition
	{
		/// <summary>
		/// Has no member conditions, so any password passes.
		/// </summary>
		public SchedulerPasswordValidateCondition()
		{
		}
	}
}
