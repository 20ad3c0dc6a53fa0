/*
 * Requires the text to parse as a 32-bit integer no greater than 65535. Empty text parses as 0 and
 * passes, and no lower bound is set.
 */
#region Using Directives
using System;
using System.Windows.Forms;
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Port validate condition.
	/// </summary>
	public class PortValidateCondition : CompositeCondition
	{
		public PortValidateCondition()
		{
			Conditions.Add(
				new CompareCondition()
				{
					CompareOperation = CompareOperation.NotGreater,
					CompareType = CompareType.Int32,
					ValueToCompare = "65535"
				});
		}
	}
}
