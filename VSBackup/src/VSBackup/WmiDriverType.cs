namespace VSBackup
{
	/// <summary>
	/// The DriveType values of WMI's Win32_LogicalDisk.
	/// </summary>
	internal enum WmiDriverType
	{
		Unknown = 0,
		Removable = 2,
		Local = 3,
		Network = 4,
		CD = 5,
		RAM = 6
	}
}
