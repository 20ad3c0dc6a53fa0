using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using LanriVo;

namespace SOSLibrary.Events
{
	public class SendMessage
	{
		/// <summary>
		/// Window messages to the programs of the client.
		/// </summary>
		public class WndMessage
		{
			/// <summary>
			/// The message LiveProtect's MessageListener takes as "reread the protect lists".
			/// </summary>
			private const int WM_RELOAD_LISTS = 1077;

			private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

			[DllImport("user32.dll")]
			private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

			[DllImport("user32.dll", CharSet = CharSet.Auto)]
			private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

			[DllImport("user32.dll")]
			private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

			[DllImport("user32.dll")]
			private static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

			/// <summary>
			/// Tells LiveProtect (its window is titled "&lt;appName&gt; ...") to reread its lists.
			/// Off Windows window messages do not cross processes: LiveProtect rereads its lists
			/// every 15 seconds by itself.
			/// </summary>
			public static void SendMessagesToLiveProtect(string appName)
			{
				if (Environment.OSVersion.Platform != PlatformID.Win32NT)
					return;
				try
				{
					int ownProcess = Process.GetCurrentProcess().Id;
					EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
					{
						StringBuilder title = new StringBuilder(256);
						GetWindowText(hWnd, title, title.Capacity);
						int process;
						GetWindowThreadProcessId(hWnd, out process);
						if (process != ownProcess && title.ToString().StartsWith(appName + " "))
							PostMessage(hWnd, WM_RELOAD_LISTS, IntPtr.Zero, IntPtr.Zero);
						return true;
					}, IntPtr.Zero);
				}
				catch (Exception ex)
				{
					SysLog.LogError(ex, "SendMessagesToLiveProtect");
				}
			}
		}
	}
}
