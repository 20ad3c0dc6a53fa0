#region Using Directives
#endregion // Using Directives

namespace NordaRix.ValidatorControls.ConcreteConditions
{
	/// <summary>
	/// Proxy server validate condition.
	/// </summary>
	public class ProxyServerValidateCondition : ProxyServerInputCondition
	{
		public ProxyServerValidateCondition()
		{
			// Adds to the inherited 50-character cap: host[:port]. The host is a name or an IPv4
			// address, dot-separated labels of English letters, digits and inner hyphens; the
			// port is 0 to 65535.
			Conditions.Add(
				new CharEnumCondition()
				{
					AllowedSymbols = AllowedSymbols.EnLetters
						| AllowedSymbols.Digits | AllowedSymbols.Custom,
					CustomChars = "-.:"
				});
			Conditions.Add(
				new RegexCondition()
				{
					RegexPattern = @"^[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?)*"
						+ @"(:([0-9]{1,4}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5]))?$"
				});
		}
	}
}
