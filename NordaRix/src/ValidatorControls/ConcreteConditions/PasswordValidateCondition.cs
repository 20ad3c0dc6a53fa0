/*
 * Adds a minimum length of 5 to the inherited maximum of 20. Only ASCII letters, digits and the
 * symbols in CustomChars are allowed, so spaces are rejected.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Password validate condition.
	/// </summary>
	public class PasswordValidateCondition : PasswordInputCondition
	{
		public PasswordValidateCondition()
		{
			Conditions.Add(
				new LengthMinCondition(){ MinLength = 5 });
			Conditions.Add(
				new CharEnumCondition()
				{
					AllowedSymbols = AllowedSymbols.EnLetters
						| AllowedSymbols.Digits | AllowedSymbols.Custom,
					CustomChars = "!@#$%^&*()"
				});
		}
	}
}
