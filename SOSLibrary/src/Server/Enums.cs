namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// The answer of Proxy.AuthenticationUser. Success and Authenticated are one answer under the
	/// names of two callers.
	/// </summary>
	public enum AuthenticationResult
	{
		Success = 0,
		Authenticated = 0,
		InvalidUser = 1,
		NoInternet = 2,
		ServerException = 3
	}

	/// <summary>
	/// The account's state as the sign-in screens test it (Account.ConvertAccountStatus). Active and
	/// Valid are one state under the names of two callers.
	/// </summary>
	public enum AccountStatus
	{
		Active = 0,
		Valid = 0,
		Disabled = 1,
		Expired = 2
	}
}
