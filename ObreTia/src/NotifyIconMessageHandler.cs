using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObreTia
{
	/// <summary>
	/// Hidden window that receives the messages of the NotifyIcon.
	/// </summary>
	internal class NotifyIconMessageHandler:Form, IDisposable
	{
		private NotifyIcon notifyIcon;
		internal NotifyIconMessageHandler(NotifyIcon notifyIcon)
		{
			// RegisterWindowMessage gives the same ID for the same string across the system and
			// returns 0 on failure, so a 0 is retried here.
			if(WM_TASKBARCREATED==0)
				WM_TASKBARCREATED=Win32.RegisterWindowMessage("TaskbarCreated");
			
			this.StartPosition=FormStartPosition.Manual;
			// A fixed tool window with ShowInTaskbar off stays out of the taskbar and Alt+Tab. The
			// location keeps it off screen while it is shown, so it has a handle to receive
			// messages.
			this.FormBorderStyle=FormBorderStyle.FixedToolWindow;
			this.Size=new Size(25,25);
			this.ShowInTaskbar=false;
			this.Location=new Point(5000,5000);
			this.Visible=true;

			this.notifyIcon=notifyIcon;
            Show();
		}

        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
          if(!IsDisposed)
          {
            if(disposing)
            {
              Win32.PostMessage(this.Handle,(int)Win32.WM_CLOSE,IntPtr.Zero,IntPtr.Zero);
              DestroyHandle();
            }
          }
        }

        /// <summary>
        /// Destructor (finalizer)
        /// </summary>
        ~NotifyIconMessageHandler()
        {
          Dispose(false);
        }

        /// <summary>
        /// The WndProc
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
			switch( m.Msg )
			{
				case Win32.WM_SHELLNOTIFY:
					// For callback messages, LParam carries the mouse or balloon notification that
					// happened on the icon.
					switch((int)m.LParam)
					{
						case Win32.WM_LBUTTONUP: // The left button was released
							// Each button release raises MouseUp and then Click. MousePosition
							// gives the cursor position in screen coordinates at the moment the
							// message is handled.
							notifyIcon.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 0, 
                                MousePosition.X, MousePosition.Y, 0) );
							notifyIcon.OnClick(new MouseEventArgs(MouseButtons.Left, 0, 
                                MousePosition.X, MousePosition.Y, 0));
							break;

						case Win32.WM_MBUTTONUP: // The middle button was released
							notifyIcon.OnMouseUp(new MouseEventArgs(MouseButtons.Middle, 0,
                                MousePosition.X, MousePosition.Y, 0));
							notifyIcon.OnClick(new MouseEventArgs(MouseButtons.Middle, 0,
                                MousePosition.X, MousePosition.Y, 0));
							break;
						
						case Win32.WM_RBUTTONUP: // The right button was released
							notifyIcon.OnMouseUp(new MouseEventArgs(MouseButtons.Right, 0, 
                                MousePosition.X, MousePosition.Y, 0));
							notifyIcon.OnClick(new MouseEventArgs(MouseButtons.Right, 0, 
                                MousePosition.X, MousePosition.Y, 0));
							break;

						case Win32.WM_LBUTTONDOWN: // The left button was pressed
							notifyIcon.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0,
                                MousePosition.X, MousePosition.Y, 0));
							break;

						case Win32.WM_MBUTTONDOWN: // The middle button was pressed
							notifyIcon.OnMouseDown(new MouseEventArgs(MouseButtons.Middle, 0,
                                MousePosition.X, MousePosition.Y, 0));
							break;
						
						case Win32.WM_RBUTTONDOWN: // The right button was pressed
							notifyIcon.OnMouseDown(new MouseEventArgs(MouseButtons.Right, 0,
                                MousePosition.X, MousePosition.Y, 0));
							break;

						case Win32.WM_LBUTTONDBLCLK: // The left button was double-clicked 
							// Double-clicks are reported with a click count of 2.
							notifyIcon.OnDoubleClick(new MouseEventArgs(MouseButtons.Left, 2,
                                MousePosition.X, MousePosition.Y, 0));
							break;

						case Win32.WM_MBUTTONDBLCLK: // The middle button was double-clicked
							notifyIcon.OnDoubleClick(new MouseEventArgs(MouseButtons.Middle, 2,
                                MousePosition.X, MousePosition.Y, 0));
							break;

						case Win32.WM_RBUTTONDBLCLK: // The right button was double-clicked
							notifyIcon.OnDoubleClick(new MouseEventArgs(MouseButtons.Right, 2,
                                MousePosition.X, MousePosition.Y, 0));
							break;

						case Win32.WM_MOUSEMOVE: // The mouse moved
							notifyIcon.OnMouseMove(new MouseEventArgs(MouseButtons.Left, 2,
                                MousePosition.X, MousePosition.Y, 0));
							break;
						case Win32.NIN_BALLOONSHOW:
							notifyIcon.OnBalloonShow(new EventArgs());
							break;

						case Win32.NIN_BALLOONTIMEOUT:
							notifyIcon.OnBalloonTimeout(new EventArgs());
							break;

						case Win32.NIN_BALLOONUSERCLICK:
							notifyIcon.OnBalloonClick(new EventArgs());
							break;

					} // END switch((int)m.LParam)

					break; // END case Win32.WM_SHELLNOTIFY

				default:
					// A registered message ID is only known at run time, so it cannot be a case
					// label and is checked here instead.
					if(m.Msg==WM_TASKBARCREATED) 
					{
						// The flag is cleared before UpdateIcon, so that call sends NIM_ADD rather
						// than NIM_MODIFY to the new shell.
						notifyIcon.TaskbarCreated=false;
						notifyIcon.UpdateIcon();
					}

					// Only the shell callback messages skip the base handler. Everything else,
					// including TaskbarCreated, still reaches it.
					base.WndProc (ref m);
					break;
			}

        }

		private static uint WM_TASKBARCREATED=Win32.RegisterWindowMessage("TaskbarCreated");
	}
}
