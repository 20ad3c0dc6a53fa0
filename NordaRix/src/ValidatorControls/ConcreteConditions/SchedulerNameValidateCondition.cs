/*
 * Requires a minimum length of 2 and allows only ASCII letters, digits, '@', '_' and space. Unlike
 * SchedulerNameInputCondition, it adds no maximum.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Job name validate condition.
	/// </summary>
	public class SchedulerNameValidateCondition : CompositeCondition
	{
		public SchedulerNameValidateCondition()
		{
			LengthMinCondition cMin = new LengthMinCondition();
			CharEnumCondition cEnum = new CharEnumCondition();
			cMin.MinLength = 2;
			cEnum.AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom;
			cEnum.CustomChars = "@_ ";
			Conditions.Add(cMin);
			Conditions.Add(cEnum);			
		}
	}
}
