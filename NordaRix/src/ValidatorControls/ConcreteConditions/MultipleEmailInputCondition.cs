#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// E-mail list input condition.
	/// </summary>
	public class MultipleEmailInputCondition : CompositeCondition
	{
		/// <summary>
		/// Has no member conditions, so it accepts everything.
		/// </summary>
		public MultipleEmailInputCondition()
		{
		}
	}
}
