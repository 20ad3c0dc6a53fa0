/*
 * Sends overlay commands as structs to a named pipe whose name is fixed when the observer is
 * built. Both Notify overloads that take a message build an OverlayCommand and pass it on to
 * Notify(OverlayCommand). That method opens a fresh connection for each call, connects, writes the
 * struct and disposes the connection. Pipe I/O errors are traced and swallowed.
 */
namespace VALSAFEN.ShellIntegration
{
	using System;
	using System.Runtime.InteropServices;

	using SOSLibrary;
	using SOSInterProcessComm;
	using SOSNamedPipes;
    using LanriVo;

    [ComVisible(false)]
	public class OverlayObserver : IOverlayObserver
	{
        readonly string pipeName;

        public OverlayObserver()
            : this("{0F7CCF64-7B94-4536-B5C6-5D9322BD7F4B}")
        {
        }

        public OverlayObserver( string pipeName)
        {
            // Null or empty names are rejected here, so every connection gets a non-empty pipe
            // name.
            if (pipeName == null || pipeName == string.Empty)
                throw new ArgumentNullException("fileName");
            this.pipeName = pipeName;
        }
		public void Notify( OverlayMessage message)
		{
            // An empty path sends a message that is not tied to any file.
            Notify(string.Empty, message);
		}

        public void Notify( string fileName, OverlayMessage message)
        {
            OverlayCommand cmd = new OverlayCommand();
            cmd.path = fileName;
            cmd.command = (ushort)message;
            Notify(cmd);
        }

        public void Notify(OverlayCommand cmd)
        {
            // The using block disposes the connection even when an exception other than
            // NamedPipeIOException leaves Connect or WriteStruct and reaches the caller.
            using (IInterProcessConnection connection = this.CreatePipeConnection())
            {
                try {
                    connection.Connect();
                    connection.WriteStruct(cmd);
                }
                catch (NamedPipeIOException ex) {
                    SysLog.Trace(TypeLog.Info, ex.Message);
                }
            }
        }
	
        /// <summary>
        /// Virtual, so a subclass can supply another connection in place of the pipe client.
        /// </summary>
        protected virtual IInterProcessConnection CreatePipeConnection()
        {
            return new ClientPipeConnection(pipeName, ".");
        }

        public string PipeName { get { return pipeName; } }
    }
}
