namespace ClientApi.Online
{
	/// <summary>
	/// Connection speed
	/// </summary>
	public enum ConnectionSpeed
	{
		/// <summary>
		/// Explicit values; reordering members would change stored or passed settings.
		/// </summary>
		Modem = 0,
		Broadband = 1,
		Corporate = 2
	}
}
