namespace ObreTia
{
	/// <summary>
	/// The icon of a balloon tip. The values are the shell's NIIF_* and the edit control's TTI_*
	/// numbers, because they are passed on unchanged.
	/// </summary>
	public enum BalloonIcon
	{
		None = 0,
		Info = 1,
		Warning = 2,
		Error = 3
	}
}
