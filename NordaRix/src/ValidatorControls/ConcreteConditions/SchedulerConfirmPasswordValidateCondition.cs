/*
 * Adds an equality check against another control to the scheduler password rules. Unlike the plain
 * confirm variant, failures use the default comparison message, which names that control.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Scheduler confirm password validate condition.
	/// </summary>
	public class SchedulerConfirmPasswordValidateCondition : SchedulerPasswordValidateCondition
	{
		private CompareCondition _cndEqual = new CompareCondition();

		public SchedulerConfirmPasswordValidateCondition()
		{
			_cndEqual.CompareOperation = CompareOperation.Equal;
			Conditions.Add(_cndEqual);
		}
		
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
