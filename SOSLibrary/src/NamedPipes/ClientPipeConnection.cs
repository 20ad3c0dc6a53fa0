using System;
using System.IO.Pipes;
using System.Reflection;
using System.Text;
using SOSInterProcessComm;

namespace SOSNamedPipes
{
	/// <summary>
	/// The client end of a local named pipe (System.IO.Pipes). Messages are UTF-8 text, one line
	/// each (Write ends it with '\n'); PipeManager raises one Request per line.
	/// </summary>
	public class ClientPipeConnection : IInterProcessConnection
	{
		/// <summary>
		/// How long Connect waits for a listener, in milliseconds.
		/// </summary>
		private const int ConnectTimeout = 1000;

		private string _pipeName;
		private string _server;
		private NamedPipeClientStream _stream;

		public ClientPipeConnection(string pipeName, string server)
		{
			_pipeName = pipeName;
			_server = server;
		}

		public void Connect()
		{
			try
			{
				_stream = new NamedPipeClientStream(_server, _pipeName, PipeDirection.Out);
				_stream.Connect(ConnectTimeout);
			}
			catch (Exception ex)
			{
				Close();
				throw new NamedPipeIOException(string.Format("Cannot connect to pipe {0}: {1}", _pipeName, ex.Message), ex);
			}
		}

		public void Write(string message)
		{
			try
			{
				byte[] data = Encoding.UTF8.GetBytes(message + "\n");
				_stream.Write(data, 0, data.Length);
				_stream.Flush();
			}
			catch (Exception ex)
			{
				throw new NamedPipeIOException(string.Format("Cannot write to pipe {0}: {1}", _pipeName, ex.Message), ex);
			}
		}

		/// <summary>
		/// Sends a struct as one message: its public fields in declaration order, separated by
		/// '|' (an OverlayCommand gives "path|command").
		/// </summary>
		public void WriteStruct(object structure)
		{
			FieldInfo[] fields = structure.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
			string[] values = new string[fields.Length];
			for (int i = 0; i < fields.Length; i++)
				values[i] = Convert.ToString(fields[i].GetValue(structure));
			Write(string.Join("|", values));
		}

		public void Close()
		{
			if (_stream != null)
			{
				try
				{
					_stream.Dispose();
				}
				catch (Exception)
				{
					// the other end has gone; nothing is left to release
				}
				_stream = null;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}
}
