/*
 * Allows at most 5 characters, all of them digits, so typed values can't go beyond 99999.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Port input condition.
	/// </summary>
	public class PortInputCondition : CompositeCondition
	{
		public PortInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 5 });
			Conditions.Add(
				new CharEnumCondition()
				{
					AllowedSymbols = AllowedSymbols.Digits
				});
		}
	}
}
