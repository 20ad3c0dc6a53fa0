using System;

namespace SOSNamedPipes
{
	/// <summary>
	/// Every failure of a pipe connection: nobody listening, broken pipe, not connected.
	/// </summary>
	public class NamedPipeIOException : Exception
	{
		public NamedPipeIOException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
