namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// How Account.CustomMask applies to the files of an online backup.
	/// </summary>
	public enum FilterType
	{
		None = 0,
		InclusionFilter = 1,
		ExclusionFilter = 2
	}
}
