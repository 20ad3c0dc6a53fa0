/*
 * Exception type whose two constructors are internal, so only this assembly raises it, optionally
 * wrapping a cause.
 */
using System;

namespace RenroZo
{
	/// <summary>
	/// Client API general exception
	/// </summary>
	public class SosApiException : ApplicationException
	{
		internal SosApiException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		internal SosApiException(string message)
			: base(message)
		{
		}
	}
}
