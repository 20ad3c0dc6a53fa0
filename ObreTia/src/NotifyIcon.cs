using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObreTia
{
	/// <summary>
	/// Represents an  Icon in the System Tray
	/// </summary>
	public class NotifyIcon : Component, IShowBalloon
	{
		// Data areas
		private Win32.NOTIFYICONDATA notifyIconData;
		/// <summary>
		/// Tracks whether the shell currently holds this icon. UpdateIcon uses it to choose between
		/// NIM_ADD, NIM_MODIFY and NIM_DELETE.
		/// </summary>
		private Icon trayIcon = null;
		private bool taskbarCreated = false;
		private bool iconVisible = true;

		/// <summary>
		/// Constructor - Hooks onto the Shell windows for NotifyIcon
		/// </summary>
        public NotifyIcon()
		{
			// The hidden window is created first because its handle is needed below as the target
			// of the icon's callback messages.
			window = new NotifyIconMessageHandler(this);
			
			// Fill in default data
			notifyIconData = new Win32.NOTIFYICONDATA();
			// The shell reads this size to tell which layout of the structure it was given, so it
			// is taken from the marshalled struct.
			notifyIconData.Size = Marshal.SizeOf(notifyIconData);
			// The window handle and the ID of 0 together identify the icon. Every later
			// Shell_NotifyIcon call reuses this same struct, so it always refers to the same icon.
			notifyIconData.Handle = window.Handle;
			notifyIconData.ID = 0;
			notifyIconData.CallbackMessage = Win32.WM_SHELLNOTIFY;
			notifyIconData.Version = 5;
		}

		/// <summary>
		/// Constructor - Hooks onto the Shell windows for NotifyIcon
		/// </summary>
		/// <param name="container">The container</param>
		public NotifyIcon(System.ComponentModel.IContainer container):this()
		{
            container.Add(this);
		}

		/// <summary>
		/// Occurs when the control is double-clicked
		/// </summary>
		[Description("Occurs when the control is double-clicked")]
		[Browsable(true)]
		public event EventHandler DoubleClick;
		/// <summary>
		/// Called when the control is double-clicked
		/// </summary>
		/// <param name="e"></param>
		internal void OnDoubleClick(EventArgs e)
		{
			if(DoubleClick!=null)
				DoubleClick(this,e);
		}

		/// <summary>
		/// Occurs when the control is clicked
		/// </summary>
		[Description("Occurs when the control is clicked")]
		[Browsable(true)]
		public event EventHandler Click;
		/// <summary>
		/// Called when the control is Clicked
		/// </summary>
		/// <param name="e"></param>
		internal void OnClick(EventArgs e)
		{
			if(Click!=null)
				Click(this,e);
		}


		/// <summary>
		/// Occurs when the control is clicked and the button moves up
		/// </summary>
		[Description("Occurs when the control is clicked and the button moves up")]
		[Browsable(true)]
		public event EventHandler MouseUp;
		/// <summary>
		/// Called when the control is clicked and the button moves up
		/// </summary>
		/// <param name="e"></param>
		internal void OnMouseUp(EventArgs e)
		{
			if(MouseUp!=null)
				MouseUp(this,e);
		}


		/// <summary>
		/// Occurs when the control is clicked and the button first moves down
		/// </summary>
		[Description("Occurs when the control is clicked and the button first moves down")]
		[Browsable(true)]
		public event EventHandler MouseDown;
		/// <summary>
		/// Called when the control is clicked and the button first moves down
		/// </summary>
		/// <param name="e"></param>
		internal void OnMouseDown(EventArgs e)
		{
			MouseEventArgs meEA = e as MouseEventArgs;
			// The context menu only opens for the right button, and only when a menu has been set.
			// It opens before any MouseDown handlers run.
			if(meEA!=null && meEA.Button==MouseButtons.Right && this.contextMenu!=null)
			{
				// The arguments carry screen coordinates, but ContextMenu.Show expects a point
				// relative to the control it is given, so the point is converted to the hidden
				// window's client coordinates.
				Point point = window.PointToClient(new Point(meEA.X,meEA.Y));
				// The hidden window is brought to the foreground first, so the menu can take focus
				// and be closed by clicking elsewhere.
				window.Activate();
				this.contextMenu.Show(window,point);
			}

			if(MouseDown!=null)
				MouseDown(this, e);
		}


		/// <summary>
		/// Occurs when the mouse moves over the control
		/// </summary>
		[Description("Occurs when the mouse moves over the control")]
		[Browsable(true)]
		public event EventHandler MouseMove;
		/// <summary>
		/// Called when the mouse moves over the control
		/// </summary>
		/// <param name="e"></param>
		internal void OnMouseMove(EventArgs e)
		{
			if(MouseMove!=null)
				MouseMove(this, e);
		}

		/// <summary>
		/// Occurs when the balloon is clicked
		/// </summary>
		[Description("Occurs when the balloon is clicked")]
		[Browsable(true)]
		public event EventHandler BalloonClick;
		internal void OnBalloonClick(EventArgs e)
		{
			if(BalloonClick!=null)
				BalloonClick(this,e);
		}

		/// <summary>
		/// Occurs when the balloon is shown
		/// </summary>
		[Description("Occurs when the balloon is shown")]
		[Browsable(true)]
		public event EventHandler BalloonShown;
		internal void OnBalloonShow(EventArgs e)
		{
			if(BalloonShown!=null)
				BalloonShown(this,e);
		}

        /// <summary>
        /// Occurs when the balloon is hidden after a timeout
        /// </summary>
        [Description("Occurs when the balloon is hidden after a timeout")]
        [Browsable(true)]
        public event EventHandler BalloonTimeout;
        internal void OnBalloonTimeout(EventArgs e)
        {
            if (BalloonTimeout != null)
                BalloonTimeout(this, e);
        }

		/// <summary>
		/// Sets or retrieves the popup-menu to show when the user right-clicks the icon
		/// </summary>
		[Description("The popup-menu to show when the user right-clicks the icon")]
		[Browsable(true)]
		public ContextMenu ContextMenu
		{ 
			get
			{
				return contextMenu;
			}
			set
			{
				contextMenu = value;

				// At design time the property is only stored and is not pushed to the hidden
				// window.
				if(!DesignMode)
					window.ContextMenu = contextMenu;
			}
		}

		private ContextMenu contextMenu;

		/// <summary>
		/// Sets or retrieves the icon to display in the system tray
		/// </summary>
		/// <remarks>Setting null loads the default icon from the resources.</remarks>
		[Description("The icon to display in the system tray")]
		[Browsable(true)]
		public Icon Icon
		{ 
			get
			{
				return trayIcon;
			}
			set
			{
				if(value == null)
				{
					ResourceManager resManager = new ResourceManager("ObreTia.Resources",Assembly.GetExecutingAssembly());
					
					trayIcon = (Icon)resManager.GetObject("defaultIcon");
				}
				else
				{
					trayIcon = value;
				}

				// Only the handle is copied into the struct, so the Icon object must stay alive
				// while it is shown.
				notifyIconData.Icon = trayIcon.Handle;

				if(!DesignMode)
					UpdateIcon();
			}
		}

		/// <summary>
		/// Sets or retrieves the text that will be displayed when the mouse hovers over the icon
		/// </summary>
		[Description("The text that will be displayed when the mouse hovers over the icon")]
		[Browsable(true)]
		public string Text
		{ 
			get
			{
				return notifyIconData.Tip;
			}
			set
			{
				notifyIconData.Tip = value;

				// The tooltip is sent only once the icon has been added. Before that, the text
				// waits in the struct and goes out with the first add.
				if(!DesignMode)
					if(taskbarCreated) UpdateIcon();
			}
		}

		/// <summary>
		/// Sets or retrieves whether the icon has been added to the taskbar
		/// </summary>
		[Browsable(false)]
		internal bool TaskbarCreated
		{ 
			get
			{
				return taskbarCreated;
			}
			set
			{
				taskbarCreated=value;
			}
		}

		/// <summary>
		/// Sets or retrieves whether the control is visible or hidden
		/// </summary>
		[Description("Determines whether the control is visible or hidden")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool Visible
		{ 
			get
			{
				return iconVisible;
			}
			set
			{
				iconVisible = value;

				if(!DesignMode)
					this.UpdateIcon();
			}
		}

		private NotifyIconMessageHandler window = null;

		//Show Ballon
		public void ShowBalloon(string message)
		{
			ShowBalloon(message, string.Empty, BalloonIcon.None);
		}

		public void ShowBalloon(string message,string title)
		{
			ShowBalloon(message, title, BalloonIcon.None);
		}

		public void ShowBalloon(string message,string title, BalloonIcon balloonIcon)
		{
			// Only NIF_INFO is set, so this modify changes only the balloon fields and leaves the
			// icon, tip and callback as they are. UpdateIcon sets the other flags again on its
			// next call.
			notifyIconData.Flags = Win32.NIF_INFO;
			notifyIconData.Info = message;
			notifyIconData.InfoTitle = title;
			// The BalloonIcon value is passed through unchanged as the balloon's icon flags.
			notifyIconData.InfoFlags = (int) balloonIcon;

			Win32.Shell_NotifyIcon(Win32.NIM_MODIFY,ref notifyIconData);
		}


		/// <summary>
		/// Called when the control is being destroyed. Gets rid of the icon in the system tray
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) 
		{ 
			// The null check on window makes a second Dispose call do nothing.
			if (disposing && window != null) 
			{ 
				// The icon is hidden through UpdateIcon while trayIcon and the window are still
				// set. UpdateIcon throws if trayIcon is null, and the delete needs the window
				// handle.
				this.iconVisible = false; 
				if (trayIcon != null) this.UpdateIcon(); 

				trayIcon = null; 
				window.Dispose(); 
				window = null;
			} 
			base.Dispose(disposing); 
		} 

		/// <summary> 
		/// Updates the icon properties in the Notifcation area. 
		/// </summary> 
		internal void UpdateIcon() 
		{ 
			if(trayIcon == null) throw new InvalidOperationException("You must create a Tray Icon before trying to update it."); 

			// Flags are reset on every call because ShowBalloon leaves them set to NIF_INFO only.
			notifyIconData.Flags = Win32.NIF_MESSAGE | Win32.NIF_ICON | Win32.NIF_TIP; 
				
			if (this.iconVisible) 
			{ 
				if (taskbarCreated) Win32.Shell_NotifyIcon(Win32.NIM_MODIFY, ref notifyIconData); 
				else 
				{ 
					// The flag is set before the add call, so it stays true whatever the shell
					// returns.
					taskbarCreated=true; 
					Win32.Shell_NotifyIcon(Win32.NIM_ADD, ref notifyIconData); 
				} 
			} 
			else 
			{ 
				if (taskbarCreated) 
				{ 
					taskbarCreated=false; 
					Win32.Shell_NotifyIcon(Win32.NIM_DELETE, ref notifyIconData); 
				} 
			} 
		} 
	} 
} 
