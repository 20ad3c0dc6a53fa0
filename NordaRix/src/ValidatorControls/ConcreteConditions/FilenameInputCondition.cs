/*
 * Sets a maximum length of 32 for file name input, with no restriction on which characters appear.
 */
#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Filename input condition.
	/// </summary>
	public class FilenameInputCondition : CompositeCondition
	{
		public FilenameInputCondition()
		{
			Conditions.Add(
				new LengthMaxCondition(){ MaxLength = 32 });
		}
	}
}
