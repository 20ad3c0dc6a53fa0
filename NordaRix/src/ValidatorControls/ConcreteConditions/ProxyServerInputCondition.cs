/*
 * Sets a maximum length of 50 for proxy server input, with no character or format check.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Proxy server input condition.
	/// </summary>
	public class ProxyServerInputCondition : CompositeCondition
	{
		public ProxyServerInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 50 });
		}
	}
}
