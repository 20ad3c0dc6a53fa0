/*
 * Lets a window be dragged from any mouse-down. Releasing capture and sending a caption click
 * makes Windows run its own window-move loop.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanriVo
{
	public class MoveWindow
	{
		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		[DllImport("user32.dll")]
		private static extern bool ReleaseCapture();

		private const int WM_NCLBUTTONDOWN = 0xA1;
		private const int HT_CAPTION = 0x2;

		#region private constructor
		private MoveWindow()
		{
		}
		#endregion

        public static void HandlerMouseDown(IntPtr hWnd)
        {
            // Acts only for the left button on Windows NT platforms; otherwise the press is
            // ignored.
            if(Control.MouseButtons == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                MoveWindow.ReleaseCapture();
                MoveWindow.SendMessage(hWnd, MoveWindow.WM_NCLBUTTONDOWN, MoveWindow.HT_CAPTION, 0);
            }
        }

		public static void HandlerMouseDown(Form form)
		{
			HandlerMouseDown(form.Handle);
		}

		public static void HandlerMouseDown(ContainerControl ctrl)
		{
			// A control moves its parent form through that form's handle.
			HandlerMouseDown(ctrl.ParentForm.Handle);
		}

	}
}
