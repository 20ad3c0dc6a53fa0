/*
 * Serves the main form's search tab, its collapsible filter panels and the protected-objects list
 * on the backup tab. A search turns the radio buttons and text boxes into a Filter, sends it
 * through Global.Proxy.GetBackupList, and walks each returned SmallBackup's disks, folders and
 * files into lvResult through AddFileToSearchedFiles, which caches one icon index per extension in
 * htIcons. The protected list lvBackFiles is filled by drag-and-drop, by
 * AddProtectedFile/AddProtectedFolder and by FillProtectedList. Each change to it is sent to
 * ProtectListsService and followed by RedrawSomeBackupControls and SetBackupControlsEnable. The
 * flProtected field is shared by the two tab-change handlers and decides whether the protected
 * list is loaded again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;

using NordaRix;
using SOSLibrary;
using SOSLibrary.TaskSheduler;
using SOSLibrary.SosClasses;
using CyveTix;
using CyveTix.Recovery;
using LanriVo;
using NordaRix.Properties;
using System.ServiceModel;
using SOSLibrary.Events;

namespace SStorageLib
{
    public partial class fmMain : SOSForm
    {
        #region Global form controls

        #region Size events
        /// <summary>
        /// Setting Height or Width here raises Resize again, so the handler detaches itself first
        /// and reattaches at the end. Without that it would call itself again. The form cannot
        /// shrink below 936 by 732: a drag to 600 pixels high is pushed back to 732.
        /// </summary>
        private void fmMain_Resize(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                Resize -= new EventHandler(fmMain_Resize);
                Height = Math.Max(732, Height);
                Width = Math.Max(936, Width);
				
                pnMainPanel.Height = Height - 100;
                // The inner tab control takes whatever height of tpBackup is left after the
                // schedule and live-protect group boxes, so all three fill the page.
                tcBackupModeExtra.Height = tpBackup.Height - gbBackupSchedule.Height - gbLiveProtect.Height;
                Update();
                Invalidate();
                Resize += new EventHandler(fmMain_Resize);
            }

            // When minimized, the inner tab height comes from the form's own Height minus 500,
            // because the page layout above is skipped in that state.
            if (WindowState == FormWindowState.Minimized)
                tcBackupModeExtra.Height = Height - 500;
        }
        /// <summary>
        /// Keeps the press position in the shared ItemX/ItemY fields; whichever of the list or the
        /// tree was pressed last wins.
        /// </summary>
        private void lvFiles_MouseDown(object sender, MouseEventArgs e)
        {
            ItemX = e.X;
            ItemY = e.Y;
        }

        private void tvFiles_MouseDown(object sender, MouseEventArgs e)
        {
            ItemX = e.X;
            ItemY = e.Y;
        }
        #endregion
		
        #region Panels show/hide

        /// <summary>
        /// ImageIndex 1 marks the expanded state. The panel toggles between a collapsed 22 pixels
        /// and 170 pixels, and MovePanels then shifts whatever sits below it.
        /// </summary>
        private void lbWhen_Click(object sender, EventArgs e)
        {
            if (lbWhen.ImageIndex == 1)
            {
                lbWhen.ImageIndex = 0;				
                pnWhenModified.Height = 22;
            }
            else
            {
                lbWhen.ImageIndex = 1;
                pnWhenModified.Height = 170;
             }
            MovePanels(pnWhenModified);
        }

        /// <summary>
        /// The same toggle as lbWhen_Click, with 150 pixels for the expanded size panel.
        /// </summary>
        private void lbSizeTitle_Click(object sender, EventArgs e)
        {
            if (lbSizeTitle.ImageIndex == 1)
            {
                lbSizeTitle.ImageIndex = 0;
                pnSize.Height = 22;
            }
            else
            {
                lbSizeTitle.ImageIndex = 1;
                pnSize.Height = 150;
            }
            MovePanels(pnSize);
        }

        /// <summary>
        /// The same toggle, with 50 pixels for the expanded type panel. That panel is the lowest,
        /// so only the container grows.
        /// </summary>
        private void lbTypeTitle_Click(object sender, EventArgs e)
        {
            if (lbTypeTitle.ImageIndex == 1)
            {
                lbTypeTitle.ImageIndex = 0;
                pnType.Height = 22;
            }
            else
            {
                lbTypeTitle.ImageIndex = 1;
                pnType.Height = 50;
             }

            MovePanels(pnType);
        }

        /// <summary>
        /// Every shift equals a panel's expanded height minus the collapsed 22: 170-22=148,
        /// 150-22=128 and 50-22=28. The panels are stacked as when-modified, size, type, so a
        /// change moves only the panels below the sender and grows or shrinks the container by the
        /// same amount. Changing an expanded height in a click handler without changing the
        /// matching number here would misplace the panels.
        /// </summary>
        private void MovePanels(Panel sender)
        {
            if (sender == pnWhenModified)
            {
                if (sender.Height == 22)
                {
                    pnSearchContainer.Height -= 148;
                    pnSize.Top -= 148;
                    pnType.Top -= 148;
                }
                else
                {
                    pnSearchContainer.Height += 148;
                    pnSize.Top += 148;
                    pnType.Top += 148;
                }
            }
            if (sender == pnSize)
            {
                if (sender.Height == 22)
                {
                    pnSearchContainer.Height -= 128;
                    pnType.Top -= 128;
                }
                else
                {
                    pnSearchContainer.Height += 128;
                    pnType.Top += 128;
                }
            }

            if (sender == pnType)
            {
                if (sender.Height == 22)
                {
                    pnSearchContainer.Height -= 28;
                }
                else
                {
                    pnSearchContainer.Height += 28;
                }
            }
        }
        #endregion

        #region Radio Buttons click

        /// <summary>
        /// Reads rbSpecifyDates rather than the sender, so the pickers end up enabled only when the
        /// custom range is chosen, whichever radio button fired.
        /// </summary>
        private void rbDontRemember_CheckedChanged(object sender, EventArgs e)
        {
            dtpFrom.Enabled = rbSpecifyDates.Checked;
            dtpTo.Enabled = rbSpecifyDates.Checked;
        }

        private void rbDontRememberSize_Click(object sender, EventArgs e)
        {
            cmbCriterion.Enabled = rbSizeSpecify.Checked;
            nudSize.Enabled = rbSizeSpecify.Checked;
            // Picks the first criterion when none is chosen. In btnSearch_Click, index 0 means a
            // minimum size, so the search always has a direction.
            if (rbSizeSpecify.Checked && cmbCriterion.SelectedIndex == -1)
                cmbCriterion.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// A null file is skipped. Icon lookup failures are logged, and the row is still added with
        /// its default image. The version, date and Tag all come from the last entry of
        /// FileVersions, so the array must have at least one element or the indexing throws.
        /// </summary>
        private void AddFileToSearchedFiles(_File file, SmallBackup item, string FolderName)
        {
            if (file == null)
                return;

            string extension;
            ListViewItem SearchedFileItem = new ListViewItem();
            try
            {
                extension = (new FileInfo(file.FileName)).Extension;

                // htIcons maps an extension to an index in ilTreeView, so the shell is asked only
                // once per extension.
                if (htIcons.ContainsKey(extension))
                    SearchedFileItem.ImageIndex = (int) htIcons[extension];
                else
                {
                    // The icon is read through the shell from the file's full path, appended to
                    // the image list, and its position (Count - 1) is stored for the extension.
                    // When no handle comes back, the extension is mapped to image 3 from then on.
                    ImageService.SHFILEINFO info = ImageService.GetIconInfo(file.FullName, ImageService.SHGFI.ICON | ImageService.SHGFI.SMALLICON);
                    if (info.hIcon != IntPtr.Zero)
                    {
                        Icon icon = Icon.FromHandle(info.hIcon);
                        imageLists1.ilTreeView.Images.Add(icon);
                        htIcons.Add(extension, imageLists1.ilTreeView.Images.Count - 1);
                    }
                    else
                        htIcons.Add(extension, 3);

                    SearchedFileItem.ImageIndex = (int)htIcons[extension];
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "AddFileToSearchedFiles method");
            }

            SearchedFileItem.StateImageIndex = 6;
            SearchedFileItem.SubItems.Add(file.FileName);
            SearchedFileItem.SubItems.Add(item.ComputerName);
            SearchedFileItem.SubItems.Add(FolderName);
            // FileSize is shown with a Kb suffix as stored, without conversion.
            SearchedFileItem.SubItems.Add(file.FileSize.ToString() + " Kb");
            SearchedFileItem.SubItems.Add("v" + file.FileVersions[file.FileVersions.Length - 1].VersionNumber.ToString());
            SearchedFileItem.SubItems.Add(FilesTypes.TypeOfFile((new FileInfo(file.FileName)).Extension));
            // The date is always written month/day/year, followed by the time format from the
            // application settings.
            SearchedFileItem.SubItems.Add(file.FileVersions[file.FileVersions.Length - 1].VersionDate.ToString("MM/dd/yyyy " + LanriVo.AppSettings.TimeFormat));
            SearchedFileItem.Tag = file.FileVersions[file.FileVersions.Length - 1];

            lvResult.Items.Add(SearchedFileItem);
        }

        /// <summary>
        /// The From/To order is checked even when another date option is selected, so a reversed
        /// pair of pickers blocks every search.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (dtpFrom.Value.Date > dtpTo.Value.Date)
            {
                SOSMessageBox.Show(this, SR.Main.WrongStartingDate, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (WaitBox box = WaitBox.ShowBox(SR.WAIT, this))
            {
                SysLog.Trace("Searching files according to filter parameters...");

                Filter filter = new Filter();

                filter.FileNamePart = txtFileNamePart.Text;
                
                if (rbLastWeek.Checked)
                {
                    // LastDate is midnight at the start of tomorrow, so files changed at any time
                    // today fall inside the range.
                    filter.LastDate = DateTime.Today.AddDays(1);
                    filter.FirstDate = DateTime.Today.AddDays(-7);
                }

                if (rbPastMonth.Checked)
                {
                    filter.LastDate = DateTime.Today.AddDays(1);
                    filter.FirstDate = DateTime.Today.AddMonths(-1);
                }

                if (rbLastYear.Checked)
                {
                    filter.LastDate = DateTime.Today.AddDays(1);
                    filter.FirstDate = DateTime.Today.AddYears(-1);
                }

                // The end date gets one day added for the same reason: choosing 5 March as To
                // gives a LastDate of 6 March 00:00. If no date option is checked, the Filter
                // keeps its own default dates.
                if (rbSpecifyDates.Checked)
                {
                    filter.LastDate = dtpTo.Value.Date.AddDays(1);
                    filter.FirstDate = dtpFrom.Value.Date;
                }

                // Sizes are in Kb: small is up to 100, medium is 101 to 1024, large is 1025 and
                // above. Each range sets only the bounds it needs.
                if (rbSizeSmall.Checked)    // Size Kb
                    filter.MaxSize = 100;   // Size Kb

                if (rbSizeMedium.Checked)
                {
                    filter.MinSize = 101;
                    filter.MaxSize = 1024;
                }

                if (rbSizeLarge.Checked)
                    filter.MinSize = 1025;

                // With a custom size, criterion index 0 sets a lower bound and any other index an
                // upper bound, both taken from nudSize.
                if (rbSizeSpecify.Checked)
                    if (cmbCriterion.SelectedIndex == 0)
                        filter.MinSize = Convert.ToInt32(nudSize.Value);
                    else
                        filter.MaxSize = Convert.ToInt32(nudSize.Value);

                // cmbType must have a selected item, or the cast and field access fail.
                filter.FileType = ((FileTypeWrapper)cmbType.SelectedItem).FileExt;

                // The previous results are cleared only after the server call returns. A null
                // reply is reported as zero files found, and focus goes back to the search button.
                SmallBackup[] files = Global.Proxy.GetBackupList(Global._Account, filter);
                lvResult.Items.Clear();

                if (files == null)
                {
                    SysLog.Trace("No files have been found");
                    sbpnCommon.Text = string.Format(SR.SS_MAIN_FILES_HAVE_BEEN_FOUND, 0);
                    btnSearch.Focus();
                    return;
                }

                // Files lying directly on a disk are listed with the disk name in the folder
                // column, and files inside folders with the folder name. Disks with no folders and
                // no files are skipped.
                foreach (SmallBackup item in files)
                    if (item.Disks != null)
                        foreach (Disk disk in item.Disks)
                            if (disk.Folders != null || disk.Files != null)
                            {
                                if(disk.Files != null)
                                    foreach (_File file in disk.Files)
                                        AddFileToSearchedFiles(file, item, disk.DiskName);

                                if(disk.Folders != null)
                                    foreach (Folder folder in disk.Folders)
                                    {
                                        if (folder.Files != null)
                                            foreach (_File file in folder.Files)
                                                AddFileToSearchedFiles(file, item, folder.FolderName);
                                    }
                            }

                sbpnCommon.Text = string.Format(SR.SS_MAIN_FILES_HAVE_BEEN_FOUND, lvResult.Items.Count);
                lvResult.Focus();
            }
        }

        #endregion
        
        #region Backup/Restore events

        /// <summary>
        /// Pressing Enter in the name box runs the same search as the button.
        /// </summary>
        private void txtFileNamePart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnSearch_Click(sender, new EventArgs());
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Writes the scheduler control's settings into the current account.
            ucOnlineBackupSheduler.Apply(Global._Account);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reloads the scheduler from the account, dropping unsaved edits.
            ucOnlineBackupSheduler.LoadFromAccount(Global._Account);
        }

        /// <summary>
        /// Centers the schedule box, the inner tab control and the live-protect box on one common
        /// left edge taken from the schedule box width. For example, a page 900 wide and a box 600
        /// wide give x = 150.
        /// </summary>
        private void tpBackup_Resize(object sender, EventArgs e)
        {
            int x = (tpBackup.ClientSize.Width - gbBackupSchedule.Width) / 2;
            gbBackupSchedule.Left = x;
            tcBackupModeExtra.Left = x;
            gbLiveProtect.Left = x;

            if (WindowState != FormWindowState.Minimized)
                tcBackupModeExtra.Height = tpBackup.Height - gbBackupSchedule.Height - gbLiveProtect.Height;

            Update();
        }
        #endregion
        
        #region FillAccountDetails

        /// <summary>
        /// Global._Account must already be set, because every label reads its dates and space
        /// figures. The common status text is cleared last.
        /// </summary>
        private void FillAccountDetails()
        {
			SysLog.Trace("start FillAccountDetails");
			
            lbCurrentUser.Text = Global.Login;
            lbDateExpiration.Text = string.Format(SR.SS_MAIN_AUTH_EXP_DATE, Global._Account.DateExpiration.ToString("dd MMMM yyyy"));
            sbpnLogin.Text = SR.SS_MAIN_AUTH_LOGIN + Global.Login;
            sbpnAccountSize.Text = SR.SS_MAIN_AUTH_ACCOUNT_SIZE + Global._Account.GetAvailableSpace;
            sbpnSpace.Text = SR.SS_MAIN_AUTH_USED_SPACE + Global._Account.GetUsedSpace;
            lbAvailableSpace.Text = Global._Account.GetAvailableSpace;
            lbUsedSpace.Text = Global._Account.GetUsedSpace;
            sbpnCommon.Text = string.Empty;
        }
        #endregion

        private void tcAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            // There are three early exits: while loading, when only one tab exists, and when no
            // account is set. Each skips the live-protect sync and ChangeSheduleState.
            if (this.IsLoading)//чтоб не тормозило на загрузке формы
                return;
            //если нет вкладок
            if (this.tcAll.TabPages.Count == 1)
                return;

            if (Global._Account == null)
                return;

            // The live-protect check box is synced with the task service every time a tab is
            // chosen.
            chbEvriTro.Checked = TaskService.IsLiveProtectActivated;
            switch (tcAll.SelectedIndex)
            {
                #region Files and Folders
                case 0:
                    tvFiles.Dock = DockStyle.Fill;
                    btnFolders.Text = SR.FOLDERS;
                   
                    Update();

                    // The tree is built only the first time: once the tree or the file list has
                    // content, the handler returns here and also skips ChangeSheduleState at the
                    // end.
                    if (this.tvFiles.Nodes.Count > 0 || Global._Account == null || this.lvFiles.Items.Count > 0)
                        return;

                    BuildTree();
   
                    break;
                #endregion
                #region Backup
                case 1:
                    int x = (tpBackup.ClientSize.Width - gbBackupSchedule.Width) / 2;
                    gbBackupSchedule.Left = x;
                    tcBackupModeExtra.Left = x;
                    gbLiveProtect.Left = x;
                    tcBackupModeExtra.Height = tpBackup.Height - gbBackupSchedule.Height - gbLiveProtect.Height;
                    Update();

                    ucOnlineBackupSheduler.LoadFromAccount(Global._Account);

                    // Clearing flProtected before the reload lets the inner tab handler load the
                    // list again on its next change.
                    flProtected = false;
                    FillProtectedList();
                    break;
              #endregion
            }
            ucOnlineBackupSheduler.ChangeSheduleState();
        }

        private delegate void _AddFolderToProtectedListDelegate(Folder folder);

        /// <summary>
        /// Called from a worker thread, the method posts itself to the UI thread with BeginInvoke
        /// and returns at once. Called from the UI thread, it adds the folder row and enables
        /// select-all.
        /// </summary>
        private void _AddFolderToProtectedList(Folder folder)
        {
            if (!lvBackFiles.InvokeRequired)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.SubItems.Add(folder.FolderName);
                lvItem.ImageIndex = 0;
                lvItem.SubItems.Add(folder.GetFolderSize);
                lvBackFiles.Items.Add(lvItem);
                chbSelectAll.Enabled = true;
                return;
            }

            _AddFolderToProtectedListDelegate d = new _AddFolderToProtectedListDelegate(_AddFolderToProtectedList);
            BeginInvoke(d, new object[] { folder });

        }

        #region SafeBox

        private void tpOptions_Resize(object sender, EventArgs e)
        {
            SetPanelLocation(tpOptions, this.ucOptionsContainer);
            Update();
        }

        /// <summary>
        /// Centers the control in the page's client area. A 700x500 page with a 400x300 box puts it
        /// at left 150, top 100.
        /// </summary>
        private void SetPanelLocation(TabPage page, Control box)
        {
            int top = (page.ClientSize.Height - box.Height) / 2;
            int left = (page.ClientSize.Width - box.Width) / 2;
            box.Top = top;
            box.Left = left;
            Update();
        }
        #endregion

        private void chbSelectAll_Click(object sender, EventArgs e)
        {
            // Copies the box state to every row, so unchecking it also clears rows the user
            // checked one by one.
            bool b = chbSelectAll.Checked;
            foreach (ListViewItem lvItem in lvBackFiles.Items)
                lvItem.Checked = b;
        }

        private void btnRemoveSelected_Click(object sender, EventArgs e)
        {
            // Removal is refused while the proxy reports the lock file, before any confirmation is
            // asked.
            if (Global.Proxy.ExistLockPMUFile)
            {
                SOSMessageBox.Show(this, SR.SS_MAIN_ACCOUNT_LOCKED_PMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (SOSMessageBox.Show(this, SR.SS_MAIN_STOP_PROTECT_OBJECTS_QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                using (WaitBox box = WaitBox.ShowBox(SR.WAIT, this))
                {
                    Application.DoEvents();
                    Invalidate();
                    Update();

                    SysLog.Trace("Remove selected files and folders from protected objects");

                    StringCollection files = new StringCollection();
                    StringCollection folders = new StringCollection();

                    // Checked rows are walked from the last to the first because each Remove also
                    // drops the row from CheckedItems. Counting downward keeps the remaining
                    // indexes valid.
                    for (int i = lvBackFiles.CheckedItems.Count - 1; i > -1; i--)
                    {
                        ListViewItem item = lvBackFiles.CheckedItems[i];

                        if (item.ImageIndex == 0)
                          files.Add(item.SubItems[1].Text);
                        else
                            folders.Add(item.SubItems[1].Text);

                        lvBackFiles.Items.Remove(item);

                        // DoEvents keeps the wait box painted while many rows are removed.
                        Application.DoEvents();
                    }
                    // LiveProtect is notified before the service lists are changed. It is notified
                    // again after the explorer list is refilled below.
                    SendMessage.WndMessage.SendMessagesToLiveProtect(AppSettings.ApplicationName);
                    ProtectListsService.RemoveFromProtectLists(Global._Account.Login, folders, files);

                }
                compExplorer.FillProtectedList();
                SendMessage.WndMessage.SendMessagesToLiveProtect(Global.ApplicationName);
                btnRemoveSelected.Enabled = false;
                chbSelectAll.Checked = false;

                // The button state depends on whether rows remain, and the rest of the backup
                // controls on whether the account still has protected files.
                RedrawSomeBackupControls();
                SetBackupControlsEnable(Global._Account.HasProtectedFiles);
            }
        }

        private void RedrawSomeBackupControls()
        {
            // Any remaining row enables select-all and the backup buttons; an empty list disables
            // them.
            bool containFolders = (lvBackFiles.Items.Count > 0);

            chbSelectAll.Enabled = containFolders;
            btnBackupNow.Enabled = containFolders;
            lbBackup.Enabled = containFolders;
            btnBackup.Enabled = containFolders;
        }

        private void lvBackFiles_DragDrop(object sender, DragEventArgs e)
        {
            // While the lock file exists, a drop is rejected before any path is read.
            if (Global.Proxy.ExistLockPMUFile)
            {
                SOSMessageBox.Show(this, SR.SS_MAIN_ACCOUNT_LOCKED_PMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // bytestemp adds up, in size/1024 units, everything accepted from this drop. Each new
            // item is checked against the account limit together with the items before it.
            long bytestemp = 0;
            string[] protectArray = (string[])e.Data.GetData(DataFormats.FileDrop, true);

            int error_flag; // 1 if error happened; else 0

            StringCollection filesToProtect = new StringCollection();
            StringCollection foldersToProtect = new StringCollection();

            foreach (string itemarray in protectArray)
            {
                error_flag = 0;

                ListViewItem lvItem = new ListViewItem();
                lvItem.Checked = false;
                lvItem.SubItems.Add(itemarray);//Add file name to list view

                try
                {
                    lvItem.ImageIndex = 1;
                    // FileInfo.Length throws for a directory or a missing path. That exception is
                    // what sends the path to the folder branch in the catch block.
                    long size = new FileInfo(itemarray).Length;

                    // The limit is AvialableSpace times 1024 minus UsedSpace. With AvialableSpace
                    // 100 and UsedSpace 50000 the limit is 52400, and a 2,097,152-byte file adds
                    // 2048. An item that does not fit is reported and skipped, and the loop
                    // continues with the next one.
                    if (bytestemp + size / 1024 > Global._Account.AvialableSpace * 1024 - Global._Account.UsedSpace)
                    {
                        SOSMessageBox.Show(this, String.Format(SR.Main.AvailableSpaceExceededFile, itemarray), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        continue;
                    }
                    bytestemp += size / 1024;
                    lvItem.SubItems.Add(Global.GetSize(size));

                    filesToProtect.Add(itemarray);
                    // File rows get a third sub-item with the raw byte count; folder rows do not.
                    lvItem.SubItems.Add(size.ToString());

                    if (error_flag == 0)
                    {
                        lvBackFiles.Items.Add(lvItem);
                        compExplorer.ucDirsAndFilesProtect.ProtectManager.AddProtectFile(itemarray);
                    }
                }
                catch (Exception ex)
                {
                    // Every dropped folder passes through here, so each one also logs an error
                    // before it is tried as a directory.
                    SysLog.LogError(ex, "Error in lvBackFiles_DragDrop()");
                    //try folder
                    try
                    {
                        lvItem.ImageIndex = 0;

                        long size;
                        // GetDirectorySize is multiplied by 1024 here, so the later size/1024
                        // returns to the same units as the file branch.
                        size = Global.GetDirectorySize(new DirectoryInfo(itemarray), 0) * 1024;  //To Byte

                        if (bytestemp + size / 1024 > Global._Account.AvialableSpace * 1024 - Global._Account.UsedSpace)
                        {
                            SOSMessageBox.Show(this, String.Format(SR.Main.AvailableSpaceExceededFolder, itemarray), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            continue;
                        }
                        bytestemp += size / 1024;

                        foldersToProtect.Add(itemarray);

                        lvItem.SubItems.Add(Global.GetSize(size));

                        if (error_flag == 0)
                        {
                            lvBackFiles.Items.Add(lvItem);
                            Update();
                            compExplorer.ucDirsAndFilesProtect.ProtectManager.AddProtectDir(itemarray);
                        }
                    }
                    catch (Exception er)
                    {
                        // A path that is neither a readable file nor a readable folder is reported
                        // with the error text and left out of the list.
                        SOSMessageBox.Show(this, String.Format(SR.Main.ErrorTryinToProtect, itemarray, er.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SysLog.LogError(er, string.Format("Error trying to protect '{0}' folder", itemarray)+ " at lvBackFiles_DragDrop()");
                        continue;
                    }
                }
            }

            // Accepted files and folders go to the service in one call after the loop, even when
            // the lists are empty.
            ProtectListsService.AddToProtectLists(Global._Account.Login, filesToProtect, foldersToProtect);

            RedrawSomeBackupControls();

            SetBackupControlsEnable(Global._Account.HasProtectedFiles);

            // New rows are added unchecked, so select-all stays checked only if every row in the
            // list is checked.
            chbSelectAll.Checked = (lvBackFiles.CheckedItems.Count == lvBackFiles.Items.Count);
        }

        public void ClearProtectedList()
        {
            lvBackFiles.Items.Clear();
        }

        /// <summary>
        /// The file must exist, because its length is read to show the size. Sizes in Kb under 1000
        /// are shown as Kb. Otherwise, if Kb/1024 is under 1000, they are shown as Mb with two
        /// decimals, and beyond that as Gb. For example, 5,242,880 bytes gives 5120 Kb, which is
        /// shown as "5.00 Mb".
        /// </summary>
        public void AddProtectedFile(string ProtectedFile)
        {
            chbSelectAll.Enabled = true;
            ListViewItem lvItem = new ListViewItem();
            lvItem.ImageIndex = 1;
            lvItem.SubItems.Add(ProtectedFile);
            long size = (new FileInfo(ProtectedFile)).Length / 1024;

            if (size < 1000)
                lvItem.SubItems.Add(size.ToString() + " Kb");
            else
                if ((size / 1024) < 1000)
                    lvItem.SubItems.Add((size / 1024f).ToString("0.00") + " Mb");
                else
                    lvItem.SubItems.Add((size / (1024f * 1024f)).ToString("0.00") + " Gb");

            lvBackFiles.Items.Add(lvItem);
        }

        /// <summary>
        /// FolderSize arrives in bytes and is changed to Kb, then formatted with the same
        /// thresholds as AddProtectedFile. For example, 2,097,152 bytes is 2048 Kb, shown as "2.00
        /// Mb".
        /// </summary>
        public void AddProtectedFolder(string FolderName, long FolderSize)
        {
            chbSelectAll.Enabled = true;
            ListViewItem lvItem = new ListViewItem();
            lvItem.ImageIndex = 0;
            lvItem.SubItems.Add(FolderName);

            FolderSize = FolderSize / 1024;

            if (FolderSize < 1000)
                lvItem.SubItems.Add(FolderSize.ToString() + " Kb");
            else
                if ((FolderSize / 1024) < 1000)
                    lvItem.SubItems.Add((FolderSize / 1024f).ToString("0.00") + " Mb");
                else
                    lvItem.SubItems.Add((FolderSize / (1024f * 1024f)).ToString("0.00") + " Gb");

            lvBackFiles.Items.Add(lvItem);
        }

        private void lvBackFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data shows the no-drop cursor.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move : DragDropEffects.None;
        }

        private void tcBackupModeExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Global._Account == null)
                return;

            // Both inner tabs share one loaded list. It is filled on the first change and not
            // again until tcAll_SelectedIndexChanged clears flProtected.
            switch (tcBackupModeExtra.SelectedIndex)
            {
                case 0:
                    if (flProtected)
                        return;
                    FillProtectedList();
                    flProtected = true;
                    break;
                case 1:
                    if (flProtected)
                        return;
                    FillProtectedList();
                    flProtected = true;
                    break;
            }
        }

        private void CheckForCommonProtected()
        {
            // Each button keeps its CommonFolder value in Tag, and the proxy is asked once per
            // folder. A folder that is already protected disables its button and shows the
            // PROTECTED label.
            btnDesktop.Tag = CommonFolder.Desktop;
            btnFavorites.Tag = CommonFolder.Favorites;
            btnMyDocuments.Tag = CommonFolder.Personal;
            btnPictures.Tag = CommonFolder.MyPictures;

            btnDesktop.Enabled = !Global.Proxy.IsFolderProtected(Global.GetFolderPath(CommonFolder.Desktop), Global._Account);
            btnMyDocuments.Enabled = !Global.Proxy.IsFolderProtected(Global.GetFolderPath(CommonFolder.Personal), Global._Account);
            btnFavorites.Enabled = !Global.Proxy.IsFolderProtected(Global.GetFolderPath(CommonFolder.Favorites), Global._Account);
            btnPictures.Enabled = !Global.Proxy.IsFolderProtected(Global.GetFolderPath(CommonFolder.MyPictures), Global._Account);

            lbDesktopOK.Text = !btnDesktop.Enabled ? SR.PROTECTED : "";
            lbDocumentOK.Text = !btnMyDocuments.Enabled ? SR.PROTECTED : "";
            lbFavoritesOK.Text = !btnFavorites.Enabled ? SR.PROTECTED : "";
            lbPisturesOK.Text = !btnPictures.Enabled ? SR.PROTECTED : "";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.ShowDialog();

            // Only a non-empty selected path replaces the text box contents.
            if (folderBrowser.SelectedPath != null && folderBrowser.SelectedPath != string.Empty)
                txtPathForSearch.Text = folderBrowser.SelectedPath;
        }

        private void chbSearchedSelecAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvSearchedFiles.Items)
                item.Checked = chbSearchedSelecAll.Checked;
        }

        private void btnSearchFiles_Click(object sender, EventArgs e)
        {
            DirectoryInfo info;
            try
            {
                // DirectoryInfo throws for a malformed path, such as an empty string. In that case
                // the path is reported, logged and cleared before any search.
                info = new DirectoryInfo(txtPathForSearch.Text);
            }
            catch (Exception ex)
            {
                SOSMessageBox.Show(this, SR.SS_MAIN_SEARCH_FILES_WRONG_PATH, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SysLog.LogError(ex, SR.SS_MAIN_SEARCH_FILES_WRONG_PATH + "at btnSearchFiles_Click()");
                txtPathForSearch.Text = string.Empty;
                return;
            }

            if (Directory.Exists(txtPathForSearch.Text))
            {
                // The button caption doubles as the state. Search switches it to Stop and runs the
                // scan on this thread, so the caption stays Stop only while the scan runs.
                if (btnSearchFiles.Text == SR.SEARCH)
                {
                    btnSearchFiles.Text = SR.STOP;

                    lvSearchedFiles.Items.Clear();
                    string ext = ((FileTypeWrapper)cmbExtensions.SelectedItem).FileExt;
                    try
                    {
                        GetListOfFilesByExtension(info, ext);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        SysLog.LogError(ex, "UnauthorizedAccessException in btnSearchFiles_Click()");
                    }
                }
                else
                    btnSearchFiles.Text = SR.SEARCH;

                if (lvSearchedFiles.Items != null && lvSearchedFiles.Items.Count > 0)
                    sbpnCommon.Text = string.Format(SR.SS_MAIN_FILES_HAVE_BEEN_FOUND, lvSearchedFiles.Items.Count);
                else
                    sbpnCommon.Text = string.Format(SR.SS_MAIN_FILES_HAVE_BEEN_FOUND, 0);

                // Whichever branch ran, the caption is back to Search once the count is written.
                btnSearchFiles.Text = SR.SEARCH;
            }
            else
            {
                SOSMessageBox.Show(this, SR.SS_MAIN_SEARCH_FILES_WRONG_PATH, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPathForSearch.Text = string.Empty;
            }
        }        
    }
}
