// Stand-in for the event types of the ActiveX wrapper AxLocalBackupLib (the local backup wizard
// control AxAxLocalBackup), which is not part of the project.
using LocalBackupLib;

namespace AxLocalBackupLib
{
	public delegate void _DAxLocalBackupEvents_BackupFinishedEventHandler(object sender, _DAxLocalBackupEvents_BackupFinishedEvent e);
	public delegate void _DAxLocalBackupEvents_RestoreFinishedEventHandler(object sender, _DAxLocalBackupEvents_RestoreFinishedEvent e);
	public delegate void _DAxLocalBackupEvents_BackupStartedEventHandler(object sender, _DAxLocalBackupEvents_BackupStartedEvent e);
	public delegate void _DAxLocalBackupEvents_RestoreStartedEventHandler(object sender, _DAxLocalBackupEvents_RestoreStartedEvent e);
	public delegate void _DAxLocalBackupEvents_DoShowScheduleEventHandler(object sender, _DAxLocalBackupEvents_DoShowScheduleEvent e);
	public delegate void _DAxLocalBackupEvents_ConfirmDialogEventHandler(object sender, _DAxLocalBackupEvents_ConfirmDialogEvent e);
	public delegate void _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardButtonStateChangedEvent e);
	public delegate void _DAxLocalBackupEvents_WizardPageChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardPageChangedEvent e);
	public delegate void _DAxLocalBackupEvents_WizardPageControlChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardPageControlChangedEvent e);

	/// <summary>The backup set file was saved (hResult 0) and the wizard may close (bClose).</summary>
	public class _DAxLocalBackupEvents_BackupFinishedEvent
	{
		public bool bClose;
		public int hResult;
		public string pwcsDescription;
		public _DAxLocalBackupEvents_BackupFinishedEvent(bool bClose, int hResult, string pwcsDescription)
		{
			this.bClose = bClose;
			this.hResult = hResult;
			this.pwcsDescription = pwcsDescription;
		}
	}

	/// <summary>A restore ended (bClose false), or its last page was closed (bClose true).</summary>
	public class _DAxLocalBackupEvents_RestoreFinishedEvent
	{
		public bool bClose;
		public int hResult;
		public string pwcsDescription;
		public _DAxLocalBackupEvents_RestoreFinishedEvent(bool bClose, int hResult, string pwcsDescription)
		{
			this.bClose = bClose;
			this.hResult = hResult;
			this.pwcsDescription = pwcsDescription;
		}
	}

	public class _DAxLocalBackupEvents_BackupStartedEvent
	{
		public string pwcsFileName;
		public _DAxLocalBackupEvents_BackupStartedEvent(string pwcsFileName) { this.pwcsFileName = pwcsFileName; }
	}

	public class _DAxLocalBackupEvents_RestoreStartedEvent
	{
		public string pwcsFileName;
		public _DAxLocalBackupEvents_RestoreStartedEvent(string pwcsFileName) { this.pwcsFileName = pwcsFileName; }
	}

	/// <summary>pwcsFileName holds the runner's arguments: "&lt;mode&gt;" "&lt;backup set file&gt;".</summary>
	public class _DAxLocalBackupEvents_DoShowScheduleEvent
	{
		public string pwcsFileName;
		public _DAxLocalBackupEvents_DoShowScheduleEvent(string pwcsFileName) { this.pwcsFileName = pwcsFileName; }
	}

	/// <summary>lType is a MessageBoxButtons value; the handler writes the DialogResult into lpResult.</summary>
	public class _DAxLocalBackupEvents_ConfirmDialogEvent
	{
		public int lType;
		public string pwcsFileName;
		public int lpResult;
		public _DAxLocalBackupEvents_ConfirmDialogEvent(int lType, string pwcsFileName, int lpResult)
		{
			this.lType = lType;
			this.pwcsFileName = pwcsFileName;
			this.lpResult = lpResult;
		}
	}

	/// <summary>uPos is the button that changed in CurrentWizardButtons: 0 Cancel, 1 Back, 2 Next.</summary>
	public class _DAxLocalBackupEvents_WizardButtonStateChangedEvent
	{
		public uint uPos;
		public _DAxLocalBackupEvents_WizardButtonStateChangedEvent(uint uPos) { this.uPos = uPos; }
	}

	public class _DAxLocalBackupEvents_WizardPageChangedEvent
	{
		public _WizardPageEnum oldPage;
		public _WizardPageEnum newPage;
		public _DAxLocalBackupEvents_WizardPageChangedEvent(_WizardPageEnum oldPage, _WizardPageEnum newPage)
		{
			this.oldPage = oldPage;
			this.newPage = newPage;
		}
	}

	public class _DAxLocalBackupEvents_WizardPageControlChangedEvent
	{
		public _WizardControlEnum ctrl;
		public _DAxLocalBackupEvents_WizardPageControlChangedEvent(_WizardControlEnum ctrl) { this.ctrl = ctrl; }
	}
}
