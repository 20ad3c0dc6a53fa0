using System;
using System.Runtime.InteropServices;

namespace ObreTia
{
	/// <summary>
	/// The Win32 messages, constants and calls that the tray icon and the text box use.
	/// </summary>
	internal class Win32
	{
		/// <summary>
		/// The shell's NOTIFYICONDATA (version 5 layout). State and StateMask are not used but keep
		/// the fields after them at their places.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct NOTIFYICONDATA
		{
			public int Size;
			public IntPtr Handle;
			public int ID;
			public int Flags;
			public int CallbackMessage;
			public IntPtr Icon;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string Tip;
			public int State;
			public int StateMask;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string Info;
			public int Version;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
			public string InfoTitle;
			public int InfoFlags;
		}

		public const int WM_USER = 0x0400;
		/// <summary>
		/// The callback message the shell sends to the hidden window for the icon.
		/// </summary>
		public const int WM_SHELLNOTIFY = WM_USER + 1;
		public const uint WM_CLOSE = 0x0010;

		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONDOWN = 0x0204;
		public const int WM_RBUTTONUP = 0x0205;
		public const int WM_RBUTTONDBLCLK = 0x0206;
		public const int WM_MBUTTONDOWN = 0x0207;
		public const int WM_MBUTTONUP = 0x0208;
		public const int WM_MBUTTONDBLCLK = 0x0209;

		public const int NIN_BALLOONSHOW = WM_USER + 2;
		public const int NIN_BALLOONTIMEOUT = WM_USER + 4;
		public const int NIN_BALLOONUSERCLICK = WM_USER + 5;

		public const int NIM_ADD = 0x00;
		public const int NIM_MODIFY = 0x01;
		public const int NIM_DELETE = 0x02;

		public const int NIF_MESSAGE = 0x01;
		public const int NIF_ICON = 0x02;
		public const int NIF_TIP = 0x04;
		public const int NIF_INFO = 0x10;

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		public static extern bool Shell_NotifyIcon(int message, ref NOTIFYICONDATA data);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern uint RegisterWindowMessage(string lpString);

		[DllImport("user32.dll")]
		public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GetLastError();
	}
}
