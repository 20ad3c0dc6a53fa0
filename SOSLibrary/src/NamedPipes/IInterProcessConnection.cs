using System;

namespace SOSInterProcessComm
{
	/// <summary>
	/// A connection to another process's pipe: Connect, write messages, Close.
	/// </summary>
	public interface IInterProcessConnection : IDisposable
	{
		void Connect();
		void Write(string message);
		void WriteStruct(object structure);
		void Close();
	}
}
