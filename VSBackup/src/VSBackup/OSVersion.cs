namespace VSBackup
{
	/// <summary>
	/// OS version enum
	/// </summary>
	public enum OSVersion
	{
		WindowsXP,
		Windows2003Server,
		WindowsVista,
		Unsupported
	};
}
