using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;

namespace VSBackup
{
	internal class CopyFileUtilities
	{
		[return: MarshalAs(UnmanagedType.Bool)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool CopyFileEx(string lpExistingFileName, string lpNewFileName, CopyProgressRoutine lpProgressRoutine, IntPtr lpData, ref bool pbCancel, CopyFileOptions dwCopyFlags);

		/// <summary>
		/// Wraps CopyFileEx; throws on null paths, on flags outside the allowed set, and turns a
		/// failed copy into an IOException with the Win32 error text.
		/// </summary>
		internal static void CopyFile(string source, string destination, CopyFileOptions options, CopyProgressRoutine callback)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (destination == null)
			{
				throw new ArgumentNullException("destination");
			}
			// allowed options that caller can pass are:
			// CopyFileOptions.FailIfDestinationExists &
			// CopyFileOptions.DisableEncryption &
			// CopyFileOptions.NoBuffering &
			// CopyFileOptions.None
			if ((options & ~(CopyFileOptions.DisableEncryption | CopyFileOptions.FailIfDestinationExists | CopyFileOptions.NoBuffering)) != 0)
			{
				throw new ArgumentOutOfRangeException("options");
			}

			// Mono has no CopyFileEx: off Windows the file is copied by streams, and the callback
			// is called after each chunk as CopyFileEx does.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				CopyFileByStreams(source, destination, options, callback);
				return;
			}

			// The cancel flag is local and never set, so the copy can be stopped only through the
			// callback's return value.
			bool cancel = false;
			if (!CopyFileEx(source, destination, callback, IntPtr.Zero, ref cancel, options))
			{
				// Win32Exception() with no arguments reads the last Win32 error, which
				// SetLastError = true keeps for this call.
				throw new IOException(new Win32Exception().Message);
			}
		}

		/// <summary>
		/// Fails if the destination exists when asked to. A cancelled copy deletes what it wrote
		/// and throws, as a cancelled CopyFileEx fails and leaves no file.
		/// </summary>
		private static void CopyFileByStreams(string source, string destination, CopyFileOptions options, CopyProgressRoutine callback)
		{
			FileMode mode = (options & CopyFileOptions.FailIfDestinationExists) != 0 ? FileMode.CreateNew : FileMode.Create;
			bool cancelled = false;
			using (FileStream input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (FileStream output = new FileStream(destination, mode, FileAccess.Write))
			{
				long total = input.Length;
				long copied = 0;
				byte[] buffer = new byte[64 * 1024];
				int read;
				while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
				{
					output.Write(buffer, 0, read);
					copied += read;
					if (callback != null && callback(total, copied, total, copied, 1, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) == CopyFileCallbackAction.Cancel)
					{
						cancelled = true;
						break;
					}
				}
			}
			if (cancelled)
			{
				File.Delete(destination);
				throw new IOException("The request was aborted.");
			}
		}

		internal delegate CopyFileCallbackAction CopyProgressRoutine(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data);
	}
}
