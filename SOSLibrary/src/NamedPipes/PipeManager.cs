using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using LanriVo;

namespace SOSNamedPipes
{
	/// <summary>
	/// Listens on a local named pipe and raises Request for each message (a line of UTF-8 text)
	/// that a ClientPipeConnection writes. Clients are served one after the other, so messages
	/// arrive in the order they were sent.
	/// </summary>
	public class PipeManager
	{
		public delegate void RequestHandler(string message);

		public static event RequestHandler Request;

		private string _pipeName;
		private NamedPipeServerStream _server;

		public PipeManager()
		{
		}

		public string PipeName
		{
			set { _pipeName = value; }
		}

		/// <summary>
		/// Opens the pipe, so clients can connect as soon as this returns, and listens on a
		/// background thread.
		/// </summary>
		public void Initialize()
		{
			try
			{
				_server = CreateServer();
			}
			catch (Exception ex)
			{
				throw new NamedPipeIOException(string.Format("Cannot open pipe {0}: {1}", _pipeName, ex.Message), ex);
			}
			Thread listener = new Thread(new ThreadStart(Listen));
			listener.IsBackground = true;
			listener.Name = "PipeManager " + _pipeName;
			listener.Start();
		}

		private NamedPipeServerStream CreateServer()
		{
			return new NamedPipeServerStream(_pipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte);
		}

		private void Listen()
		{
			while (true)
			{
				NamedPipeServerStream connected = null;
				try
				{
					if (_server == null)
						_server = CreateServer();
					_server.WaitForConnection();
					connected = _server;
					// The next instance listens while this client is read, so a client that
					// connects in between is not lost.
					_server = null;
					_server = CreateServer();
					using (StreamReader reader = new StreamReader(connected, new UTF8Encoding(false)))
					{
						string message;
						while ((message = reader.ReadLine()) != null)
							OnRequest(message);
					}
				}
				catch (Exception ex)
				{
					SysLog.LogError(ex, "Pipe {0}: connection failed", _pipeName);
					Thread.Sleep(100);
				}
				finally
				{
					if (connected != null)
						connected.Dispose();
					else if (_server != null)
					{
						_server.Dispose();
						_server = null;
					}
				}
			}
		}

		private static void OnRequest(string message)
		{
			RequestHandler handler = Request;
			if (handler == null)
				return;
			try
			{
				handler(message);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Pipe request handler failed");
			}
		}
	}
}
