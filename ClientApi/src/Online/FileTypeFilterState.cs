namespace ClientApi.Online
{
	/// <summary>
	/// File type filter state
	/// </summary>
	public enum FileTypeFilterState
	{
		/// <summary>
		/// Zero means no filter, the default for an unset property.
		/// </summary>
		NoFilter = 0,
		InclusionFilter = 1,
		ExclusionFilter = 2
	}
}
