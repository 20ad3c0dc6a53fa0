/*
 * Rejects any file name containing one of the listed reserved characters. Every other character,
 * including spaces, is allowed.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Filename validate condition.
	/// </summary>
	public class FilenameValidateCondition : CompositeCondition
	{
		public FilenameValidateCondition()
		{
			Conditions.Add(
				new CharEnumExpulsionCondition()
				{
					NotAllowedSymbols = AllowedSymbols.Custom,
					CustomChars = "/\\:*?\"<>|"
				});
		}
	}
}
