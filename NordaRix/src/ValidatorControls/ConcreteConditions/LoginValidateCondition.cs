/*
 * Adds a minimum length of 2 to the inherited maximum of 50. Characters are limited to ASCII
 * letters, digits, and the hyphen, @, underscore and period.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Login validate condition.
	/// </summary>
	public class LoginValidateCondition : LoginInputCondition
	{
		public LoginValidateCondition()
		{
			Conditions.Add(
				new LengthMinCondition(){ MinLength = 2 });
			Conditions.Add(
				new CharEnumCondition()
				{
					AllowedSymbols = AllowedSymbols.EnLetters
						| AllowedSymbols.Digits | AllowedSymbols.Custom,
					CustomChars = "-@_."
				});
		}
	}
}
