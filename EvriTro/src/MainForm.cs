/*
 * Runs the hidden tray-icon window that connects a SOSFileWatcher to a ProtectEngine. The
 * constructor sets the icon and titles and subscribes the watcher's file and folder events. The
 * Load handler starts watching through FileWatcherManager and hooks the MessageListener to
 * RefreshProtect. After that, each watcher event hands its path to the ProtectEngine. The watched
 * list is refreshed in two ways: every 15 seconds by tmRefresh, and whenever WndProc passes the
 * listener a message it recognises. tmStart hides the window on its first tick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Text;

using LanriVo;
using NordaRix;
using SOSLibrary.SosClasses;


namespace EvriTro
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : SOSForm
	{
		private System.Windows.Forms.NotifyIcon niLiveProtect;
		private System.Windows.Forms.ContextMenu cmMenu;
		private System.Windows.Forms.MenuItem miStart;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.Label lbTitle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created at field initialization, before the constructor runs, so the constructor can
		/// hand it to FileWatcherManager.
		/// </summary>
		private SOSFileWatcher axFileWatcher1 = new SOSFileWatcher();
		private System.Timers.Timer tmRefresh;
		private System.Windows.Forms.Timer tmStart;
		private System.Windows.Forms.MenuItem menuItem1;
		private FileWatcherManager _fileWatcherManager;

		/// <summary>
		/// One engine serves every watcher event, so its queued-file collection builds up across
		/// events.
		/// </summary>
		private ProtectEngine _protectEngine = new ProtectEngine();
		private MessageListener _messageListener = new MessageListener();

		public MainForm()
		{
			SysLog.Trace(TypeLog.DEBUG, "Start MainForm Initialization");

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Replaces the designer icon with the file at ImagesPath joined with the configured
			// icon name.
			this.Icon = new System.Drawing.Icon(ImageResource.ImagesPath + "\\" + AppSettings.LiveProtectIcon);
			this.niLiveProtect.Icon = new System.Drawing.Icon(ImageResource.ImagesPath + "\\" + AppSettings.LiveProtectIcon);

			this.TitleText = Program.AppName + " " + Properties.Resources.LiveProtect_Name;

			this.Text = this.TitleText; 
			this.niLiveProtect.Text = this.TitleText;
			this.niLiveProtect.Visible = true;

			this.lbTitle.Text = this.TitleText;

			this.miStart.Text = "Open " + Program.AppName;
			SysLog.Trace("Exit");

			// The manager only stores the watcher here; watching starts in MainForm_Load through
			// InitFileWatching.
			_fileWatcherManager = new FileWatcherManager(axFileWatcher1);
			this.axFileWatcher1.FileModified += new FileModifiedEventHandler(axFileWatcher1_FileModified);
			this.axFileWatcher1.FolderCreated += new FolderCreatedEventHandler(axFileWatcher1_FolderCreated);
			this.axFileWatcher1.FileRemoved += new FileRemovedEventHandler(axFileWatcher1_FileRemoved);
			this.axFileWatcher1.FolderMoved += new FolderMovedEventHandler(axFileWatcher1_FolderMoved);
			this.axFileWatcher1.FileCreated += new FileCreatedEventHandler(axFileWatcher1_FileCreated);
			this.axFileWatcher1.FileRenamed += new FileRenamedEventHandler(axFileWatcher1_FileRenamed);

			SysLog.Trace(TypeLog.DEBUG, "Finish MainForm Initialization");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				this.niLiveProtect.Visible = false;
				SysLog.Trace("Exit");
				if (components != null) 
				{
					components.Dispose();
				}
				
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.niLiveProtect = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmMenu = new System.Windows.Forms.ContextMenu();
			this.miStart = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.tmRefresh = new System.Timers.Timer();
			this.lbTitle = new System.Windows.Forms.Label();
			this.tmStart = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tmRefresh)).BeginInit();
			this.SuspendLayout();
			// 
			// niLiveProtect
			// 
			this.niLiveProtect.ContextMenu = this.cmMenu;
			this.niLiveProtect.Icon = ((System.Drawing.Icon)(resources.GetObject("niLiveProtect.Icon")));
			this.niLiveProtect.Text = resources.GetString("niLiveProtect.Text");
			this.niLiveProtect.Visible = ((bool)(resources.GetObject("niLiveProtect.Visible")));
			// 
			// cmMenu
			// 
			this.cmMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miStart,
																				   this.menuItem1,
																				   this.miExit});
			this.cmMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmMenu.RightToLeft")));
			this.cmMenu.Popup += new System.EventHandler(this.cmMenu_Popup);
			// 
			// miStart
			// 
			this.miStart.Enabled = ((AppSettings.ConfigurationType != ConfigurationType.ITEngine) && ((bool)(resources.GetObject("miStart.Enabled"))));
			this.miStart.Index = 0;
			this.miStart.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miStart.Shortcut")));
			this.miStart.ShowShortcut = ((bool)(resources.GetObject("miStart.ShowShortcut")));
			this.miStart.Text = resources.GetString("miStart.Text");
			this.miStart.Visible = ((AppSettings.ConfigurationType != ConfigurationType.ITEngine) && ((bool)(resources.GetObject("miStart.Visible"))));
			this.miStart.Click += new System.EventHandler(this.miStart_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((AppSettings.ConfigurationType != ConfigurationType.ITEngine) && ((bool)(resources.GetObject("menuItem1.Enabled"))));
			this.menuItem1.Index = 1;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((AppSettings.ConfigurationType != ConfigurationType.ITEngine) && ((bool)(resources.GetObject("menuItem1.Visible"))));
			// 
			// miExit
			// 
			this.miExit.Enabled = ((bool)(resources.GetObject("miExit.Enabled")));
			this.miExit.Index = 2;
			this.miExit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miExit.Shortcut")));
			this.miExit.ShowShortcut = ((bool)(resources.GetObject("miExit.ShowShortcut")));
			this.miExit.Text = resources.GetString("miExit.Text");
			this.miExit.Visible = ((bool)(resources.GetObject("miExit.Visible")));
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// tmRefresh
			// 
			this.tmRefresh.Enabled = true;
			this.tmRefresh.Interval = 15000;
			this.tmRefresh.SynchronizingObject = this;
			this.tmRefresh.Elapsed += new System.Timers.ElapsedEventHandler(this.tmRefresh_Elapsed);
			// 
			// lbTitle
			// 
			this.lbTitle.AccessibleDescription = resources.GetString("lbTitle.AccessibleDescription");
			this.lbTitle.AccessibleName = resources.GetString("lbTitle.AccessibleName");
			this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTitle.Anchor")));
			this.lbTitle.AutoSize = ((bool)(resources.GetObject("lbTitle.AutoSize")));
			this.lbTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTitle.Dock")));
			this.lbTitle.Enabled = ((bool)(resources.GetObject("lbTitle.Enabled")));
			this.lbTitle.Font = ((System.Drawing.Font)(resources.GetObject("lbTitle.Font")));
			this.lbTitle.Image = ((System.Drawing.Image)(resources.GetObject("lbTitle.Image")));
			this.lbTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTitle.ImageAlign")));
			this.lbTitle.ImageIndex = ((int)(resources.GetObject("lbTitle.ImageIndex")));
			this.lbTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTitle.ImeMode")));
			this.lbTitle.Location = ((System.Drawing.Point)(resources.GetObject("lbTitle.Location")));
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTitle.RightToLeft")));
			this.lbTitle.Size = ((System.Drawing.Size)(resources.GetObject("lbTitle.Size")));
			this.lbTitle.TabIndex = ((int)(resources.GetObject("lbTitle.TabIndex")));
			this.lbTitle.Text = resources.GetString("lbTitle.Text");
			this.lbTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTitle.TextAlign")));
			this.lbTitle.Visible = ((bool)(resources.GetObject("lbTitle.Visible")));
			// 
			// tmStart
			// 
			this.tmStart.Enabled = true;
			this.tmStart.Interval = 10;
			this.tmStart.Tick += new System.EventHandler(this.tmStart_Tick);
			// 
			// MainForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lbTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MainForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.tmRefresh)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			SysLog.Trace(TypeLog.DEBUG, "Start MainForm Load");
			_fileWatcherManager.InitFileWatching();
			// Subscribed only after InitFileWatching; a message that arrives before Load finds no
			// handler, and the listener's null check skips it.
			_messageListener.OnMessage += new MessageEventHandler(_fileWatcherManager.RefreshProtect);
			SysLog.Trace(TypeLog.DEBUG, "Finish MainForm Load");
		}

		private void axFileWatcher1_FileCreated(FileCreatedEventArgs e)
		{
			SysLog.Trace(TypeLog.DEBUG, string.Format("File Created : FileName={0}", e.fileName));
			_protectEngine.WriteFileAndStartLiveProtect(e.fileName);
		}

		private void axFileWatcher1_FileModified(FileModifiedEventArgs e)
		{
			SysLog.Trace(TypeLog.DEBUG, string.Format("File Modified : FileName={0}", e.fileName));
			_protectEngine.WriteFileAndStartLiveProtect(e.fileName);
		}

		private void axFileWatcher1_FileRenamed(FileRenamedEventArgs e)
		{
			SysLog.Trace(TypeLog.DEBUG, string.Format("File Renamed : OldFileName={0}; NewFileName={1}", e.oldName, e.newName));
			// Only the new name is protected; the old name is logged and nothing more.
			_protectEngine.WriteFileAndStartLiveProtect(e.newName); 
		}

		private void axFileWatcher1_FolderCreated(FolderCreatedEventArgs e)
		{
			SysLog.Trace(TypeLog.DEBUG, string.Format("Folder Created : FolderName={0}", e.folderName));
			// Walks the whole new folder tree, subfolders included.
			_protectEngine.WriteFolderAndStartLiveProtect(e.folderName);
		}

		private void axFileWatcher1_FolderMoved(FolderMovedEventArgs e)
		{
			SysLog.Trace(TypeLog.DEBUG, string.Format("Folder Moved : FolderName={0}", e.newName));
			_protectEngine.WriteFolderAndStartLiveProtect(e.newName);
		}


		private void axFileWatcher1_FileRemoved(FileRemovedEventArgs e) 
		{
			SysLog.Trace(TypeLog.DEBUG, string.Format("File Removed : FileName={0}", e.fileName));
			_protectEngine.WriteFileAndStartLiveProtect(e.fileName);
		}

		private void miStart_Click(object sender, System.EventArgs e)
		{
			// The loader is looked up next to this executable, e.g. StartupPath plus
			// "\SOSLoader.exe".
			string fileName = Application.StartupPath + "\\SOSLoader.exe";
			SysLog.Trace(TypeLog.DEBUG, "Try to start SOSLoader from " + fileName);
			
			Process.Start(fileName);
		}

		private void miExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void tmStart_Tick(object sender, System.EventArgs e)
		{
			// The timer is disabled before hiding, so the window is hidden once and the timer does
			// not tick again.
			this.tmStart.Enabled = false;
			this.Hide();
		}

		private void tmRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// SynchronizingObject is set to this form, so Elapsed runs on the UI thread, the same
			// thread as the message-triggered refresh from WndProc.
			_fileWatcherManager.RefreshProtect();
		}

		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			niLiveProtect.Visible = false;
			SysLog.Trace("Exit");
		}

		private void cmMenu_Popup(object sender, System.EventArgs e)
		{
			// Checked again on each popup: the item is hidden in the ITEngine configuration or
			// while ProcessManager reports that SOSUA is running.
			miStart.Visible = AppSettings.ConfigurationType != ConfigurationType.ITEngine && !ProcessManager.IsSOSUARunning();
		}
        
		protected override void WndProc(ref Message msg)
		{
			// The listener only watches for its message and does not consume it, so base.WndProc
			// still handles every message.
			_messageListener.Listen(ref msg);
			base.WndProc(ref msg);
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
			this.niLiveProtect.Visible = false;
			SysLog.Trace("Exit"); 
		}

		

		#endregion
	}
}
