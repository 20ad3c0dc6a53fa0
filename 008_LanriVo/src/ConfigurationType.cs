namespace LanriVo
{
	/// <summary>
	/// Numeric values are explicit; keep them fixed if they are stored or compared as integers.
	/// </summary>
	public enum ConfigurationType
	{
		IxroTix = 0,
		SOS = 1
	}
}
