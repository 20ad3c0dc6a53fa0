/*
 * Allows a maximum length of 7, with every character a digit by Char.IsDigit, so non-ASCII decimal
 * digits also pass.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Digit input condition.
	/// </summary>
	public class DigitInputCondition : CompositeCondition
	{
		public DigitInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 7 });
			Conditions.Add(
				new CharEnumCondition()
				{
					AllowedSymbols = AllowedSymbols.Digits
				});
		}
	}
}
