/*
 * Wraps events from the ActiveX local backup control in managed EventArgs types.
 * WizardPageChangedEventArgs translates the control's _WizardPageEnum page value into the
 * application's WizardPages value once, in its constructor, and exposes it read-only. It can also
 * be built straight from a WizardPages value. WizardPageControlChangedEventArgs copies the control
 * id from its event unchanged.
 */
using System;

using LocalBackupLib;
using AxLocalBackupLib;

namespace LocalBackup
{
  public class WizardPageChangedEventArgs : EventArgs
  {
    private WizardPages _newPageId;

    public WizardPageChangedEventArgs(AxLocalBackupLib._DAxLocalBackupEvents_WizardPageChangedEvent axWizardPageChangedEvent)
    {

      // Each ActiveX page maps to exactly one WizardPages value, and some names differ:
      // LocalBackupModePage becomes BackupTypePage, and LocalBackupSchedulerPage becomes
      // BackupManageSchedules. A page added to the control needs a matching case here, or it falls
      // through to Undefined.
      switch (axWizardPageChangedEvent.newPage)
      {
        case _WizardPageEnum.LocalBackupModePage:
          {
            _newPageId = WizardPages.BackupTypePage;
            break;
          }
        case _WizardPageEnum.LocalBackupPreviousPage:
          {
            _newPageId = WizardPages.BackupPreviousPage;
            break;
          }

        case _WizardPageEnum.LocalBackupSchedulerPage:
          {
            _newPageId = WizardPages.BackupManageSchedules;
            break;
          }
        case _WizardPageEnum.LocalBackupFilesetPage:
          {
            _newPageId = WizardPages.BackupFilesetPage;
            break;
          }
        case _WizardPageEnum.LocalBackupFileExcludePage:
          {
            _newPageId = WizardPages.BackupExcludesPage;
            break;
          }
        case _WizardPageEnum.LocalBackupLocationPage:
          {
            _newPageId = WizardPages.BackupLocationPage;
            break;
          }
        case _WizardPageEnum.LocalBackupSettingsPage:
          {
            _newPageId = WizardPages.BackupSettingsPage;
            break;
          }
        case _WizardPageEnum.LocalBackupShedulePage:
          {
            _newPageId = WizardPages.BackupSchedulePage;
            break;
          }
        case _WizardPageEnum.LocalBackupProgressPage:
          {
            _newPageId = WizardPages.BackupProgressPage;
            break;
          }
        case _WizardPageEnum.LocalRestoreLocationPage:
          {
            _newPageId = WizardPages.RestoreLocationPage;
            break;
          }
        case _WizardPageEnum.LocalRestoreModePage:
          {
            _newPageId = WizardPages.RestoreModePage;
            break;
          }
        case _WizardPageEnum.LocalRestoreFilesetPage:
          {
            _newPageId = WizardPages.RestoreFilesetPage;
            break;
          }
        case _WizardPageEnum.LocalRestoreDestPage:
          {
            _newPageId = WizardPages.RestoreDestinationPage;
            break;
          }
        case _WizardPageEnum.LocalRestoreOptionsPage:
          {
            _newPageId = WizardPages.RestoreSettingsPage;
            break;
          }
        case _WizardPageEnum.LocalRestoreProgressPage:
          {
            _newPageId = WizardPages.RestoreProgressPage;
            break;
          }


        // lbpNothing is reported as NothingPage and kept apart from Undefined, which marks any
        // value with no case here, so no input throws.
        case _WizardPageEnum.lbpNothing:
          {
            _newPageId = WizardPages.NothingPage;
            break;
          }
        default:
          {
            _newPageId = WizardPages.Undefined;
            break;
          }
      }

    }

    /// <summary>
    /// Lets managed code raise a page change without an ActiveX event object; the id is stored as
    /// given, with no check.
    /// </summary>
    public WizardPageChangedEventArgs(WizardPages newPageId)
    {
      _newPageId = newPageId;
    }

    public WizardPages NewPageId
    {
      get { return _newPageId; }
    }

  }

  public class WizardPageControlChangedEventArgs : EventArgs
  {
    /// <summary>
    /// Holds the control id taken from the ActiveX event; it is never changed after construction.
    /// </summary>
    _WizardControlEnum ctrl;


    public WizardPageControlChangedEventArgs(_DAxLocalBackupEvents_WizardPageControlChangedEvent e)
    {
      this.ctrl = e.ctrl;
    }


    public _WizardControlEnum Ctrl
    {
      get
      {
        return ctrl;
      }
    }
  }

}
