/*
 * Hosts a file search over backed-up versions: criteria panels on the left build a SearchRequest,
 * and the matching file nodes are shown in a virtual list on the right, where the user can recover
 * or delete them. SearchDone receives the finished asynchronous search off the UI thread, flattens
 * the found nodes into files and marshals them to PopulateListView, which stores them in
 * listViewNodes. The list asks for rows through RetrieveVirtualItem, which builds items from
 * listViewNodes by index and caches them per node. Recover and delete act on the selectedNodes
 * field, which only SelectedNodes fills, so that call must come first; ctxMenu_Opening and the
 * command predicates make it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using TormeLinBackup.Common;
using TormeLinBackup.Common.Extensions;
using TormeLinBackup.Common.PI;
using TormeLinBackup.Library;
using TormeLinBackup.Library.Core;
using TormeLinBackup.Library.FileSystem.Enumerators;
using TormeLinBackup.UI;
using TormeLinBackup.UI.Controls;
using SOSLibrary.Delete;
using SOSLibrary.Recovery;
using SOSLibrary.SosClasses;
using System.Windows.Forms;
using SOSLibrary.TreeView.FSProviders;
using CyveTix.Recovery;
using Action = TormeLinBackup.Common.Extensions.Action;
using ColumnHeader = System.Windows.Forms.ColumnHeader;
using ListViewItem = System.Windows.Forms.ListViewItem;
using SOSLibrary;
using TormeLinBackup.Common.Comparers;

namespace SStorageLib.UserControls
{
    public partial class ControlSearch : UserControl
    {
        // start vars
        private readonly TormeLinBackup.Library.Core.Explorer explorer;
        /// <summary>
        /// Commands handed out by CmdRecover and CmdDelete; RefreshCommands asks each to re-check
        /// whether it can run.
        /// </summary>
        private readonly IList<ICommand> commands = new List<ICommand>();
        /// <summary>
        /// Choices from the last recover dialog, kept so RecoverSelected can pass them on.
        /// </summary>
        private bool includeOriginalPath;
        private string recoveryPath;
        /// <summary>
        /// Progress box shared by the delete and search callbacks; whichever finishes disposes it
        /// and sets it back to null.
        /// </summary>
        private WaitBox waitBox;

        private DelegateCommand cmdRecover;
        private DelegateCommand cmdDelete;

        /// <summary>
        /// Backing list of the virtual list view: row index N shows listViewNodes[N]. Sorting
        /// reorders this list in place.
        /// </summary>
        private List<Node> listViewNodes;
        /// <summary>
        /// Built rows keyed by node, holding up to 1000 entries; because the key is the node and
        /// not the row index, entries stay valid after a sort.
        /// </summary>
        private CircularDictionary<Node, ListViewItem> listViewCache;
        /// <summary>
        /// Filled by each SelectedNodes call and read later by DeleteSelected and RecoverSelected.
        /// </summary>
        private List<Node> selectedNodes;

        public ControlSearch(Explorer explorer)
        {
            InitializeComponent();

            Guard.AgainstNull(explorer, "explorer");
            this.explorer = explorer;

            // Menu icons are copied to bitmaps with white made transparent so they blend with the
            // menu background.
            Bitmap bmp = ImageResource.MenuRecover.ToBitmap();
            bmp.MakeTransparent(Color.White);
            Bitmap bmp2 = ImageResource.MenuDelete.ToBitmap();
            bmp2.MakeTransparent(Color.White);
            //ctx menu
            ctxMenu_recover.Image = bmp;
            ctxMenu_delete.Image = bmp2;

            //files types
            CyveTix.Recovery.FilesTypes.FillComboBoxByFilesTypes(cmbFileType);
            // The first entry filled in by FilesTypes is dropped and the next one becomes the
            // default selection before the common types are appended.
            cmbFileType.Items.RemoveAt(0);
            cmbFileType.SelectedItem = cmbFileType.Items[0];
            cmbFileType.SelectedIndex = 0;

            // BuildSearchRequest casts the selected item to FileTypeWrapper, so every entry put in
            // this list has to be of that type.
            cmbFileType.Items.Add(new FileTypeWrapper(".doc", Resources.SS_Main_CommonFile_MSWord));
            cmbFileType.Items.Add(new FileTypeWrapper(".xls", Resources.SS_Main_CommonFile_MSExcel));
            cmbFileType.Items.Add(new FileTypeWrapper(".mdb", Resources.SS_Main_CommonFile_MSAccess));
            cmbFileType.Items.Add(new FileTypeWrapper(".pst", Resources.SS_Main_CommonFile_MSOutlook));
            cmbFileType.Items.Add(new FileTypeWrapper(".ppt", Resources.SS_Main_CommonFile_MSPowerpoint));
            cmbFileType.Items.Add(new FileTypeWrapper(".eml", Resources.SS_Main_CommonFile_MSOutlookExpress));
            cmbFileType.Items.Add(new FileTypeWrapper(".dat", Resources.SS_Main_CommonFile_Dat));
            cmbFileType.Items.Add(new FileTypeWrapper(".pdf", Resources.SS_Main_CommonFile_PDF));

            //listView search results init
            listViewSearchResults.SmallImageList = ImagesProvider.Instance.ImagesSmall;
            // Both events are needed: a virtual list reports range selections through
            // VirtualItemsSelectionRangeChanged rather than only SelectedIndexChanged.
            listViewSearchResults.SelectedIndexChanged += Handle_RefreshCommands;
            listViewSearchResults.VirtualItemsSelectionRangeChanged += Handle_RefreshCommands;

            // Brings the enabled state of the size, date and type inputs in line with the radio
            // buttons checked by the designer.
            UpdateControls();
        }

        private void expando_StateChanged(object sender, ExpandoEventArgs e)
        {
            // The container's height follows each panel opening or closing by that panel's
            // workspace height, so the bottom-anchored Search button moves with it; for example,
            // opening the size panel grows the container by its workspace height and closing it
            // shrinks it by the same amount.
            if (e.Collapsed)
            {
                pnlSearchContainer.Height -= e.Expando.WorkspaceHeight;
            }
            else
            {
                pnlSearchContainer.Height += e.Expando.WorkspaceHeight;
            }
        }
        private void DeleteSelected()
        {
            // Deletion is refused while the account is locked.
            if (Proxy.ExistLockPMUFile(Global.Account))
            {
                SOSMessageBox.Show(this, Resources.MB_AccountLockedByPMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // One string list per node, holding the file ID of every version of that node, so
            // deleting a node deletes all of its versions.
            var col = new StringCollectionCollection();
            foreach (Node node in selectedNodes)
            {
                var fileIds = new StringCollection();
                foreach (var nodeVersion in node.Versions)
                {
                    fileIds.Add(nodeVersion.FDLIST_FileID);
                }
                col.Add(fileIds);
            }
            // Returns at once when the delete form reports no success; the result list is left as
            // it was.
            bool success = DeleteForm.DeleteFiles((Form)TopLevelControl, col);
            if (!success)
            {
                return;
            }

            waitBox = WaitBox.ShowBox("Updating search results...", Parent, this);
            // The nodes are deleted off the UI thread while the wait box is shown. Each one is
            // removed from the result list on the UI thread, together with the virtual size.
            TormeLinBackup.Common.Extensions.Action<IList<Node>, IList<Node>> action = delegate(IList<Node> all, IList<Node> selected)
                                                          {
                                                              foreach (Node node in selected)
                                                              {
                                                                  Invoke(new System.Action(() => { all.Remove(node); listViewSearchResults.VirtualListSize = all.Count; }));
                                                                  node.Delete();
                                                              }
                                                          };
            // Runs the removal on a thread-pool thread with UpdateDone as the callback and the
            // delegate itself as state, so UpdateDone can call EndInvoke on it.
            action.BeginInvoke(listViewNodes, selectedNodes, UpdateDone, action);
        }
        private void UpdateDone(IAsyncResult ar)
        {
            try
            {
                var action = (TormeLinBackup.Common.Extensions.Action<IList<Node>, IList<Node>>)ar.AsyncState;
                // EndInvoke rethrows any exception raised by the background removal, so the catch
                // below reports it.
                action.EndInvoke(ar);
                // This callback runs off the UI thread, so the list is touched only through
                // Invoke. The virtual size is set to the count of listViewNodes so that the two
                // match.
                Invoke(new System.Action<System.Windows.Forms.ListView>(lv => { lv.VirtualListSize = listViewNodes.Count; lv.Refresh(); }),
                       listViewSearchResults);
            }
            catch (Exception ex)
            {
                string message = string.Format("There was an error while updating search results.{0}{1}",
                                               Environment.NewLine, ex.Message);
                SysLog.Error(ex, message);
                Invoke(new System.Action<string>(ShowError), message);
            }
            finally
            {
                if (waitBox != null)
                {
                    waitBox.Dispose();
                    waitBox = null;
                }
            }
        }
        private void RecoverSelected()
        {
            // Promt recover  dialog
            using (var folderBrowser = new fmRecoverTo())
            {
                if (folderBrowser.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                recoveryPath = folderBrowser.RecoveryPath;
                includeOriginalPath = folderBrowser.OriginalPathInclude;
            }

            // An empty path, or the Recover folder beside the executable, is replaced by the
            // folder configured as the default recovery folder.
            if (string.IsNullOrEmpty(recoveryPath) ||
                recoveryPath == Path.Combine(Application.StartupPath, "Recover"))
            {
                recoveryPath = Settings.Folders.DefaultRecoveryFolder;
            }

            var version_IDs = new StringCollection();
            foreach (var n in selectedNodes)
            {
                // The current version of each node is recovered, so a version picked in the Date
                // Modified column decides what is restored.
                version_IDs.Add(n.CurrentVersion.FDLIST_FileID_DeltaID);
            }
            RecoverStarter.RecoverFiles(Global.Account, version_IDs, recoveryPath, includeOriginalPath);
        }
        private void ctxMenu_Opening(object sender, CancelEventArgs e)
        {
            // With nothing selected, or with the list not focused, the menu is not shown; this
            // call also fills selectedNodes for the menu actions.
            if (SelectedNodes().Count == 0)
            {
                e.Cancel = true;
            }
        }
        private void ctxMenu_recover_Click(object sender, EventArgs e)
        {
            RecoverSelected();
        }
        private void ctxMenu_delete_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }
        private void Handle_RefreshCommands(object sender, EventArgs e)
        {
            RefreshCommands();
        }
        private void SearchDone(IAsyncResult asyncResult)
        {
            // The async state is the delegate that ran the search; EndInvoke hands back its node
            // list or rethrows its exception.
            var action = (TormeLinBackup.Common.Extensions.Func<IList<Node>, SearchRequest>)asyncResult.AsyncState;
            IList<Node> searchResult = new List<Node>();
            try
            {
                searchResult = action.EndInvoke(asyncResult);

                // Each found node is walked with a NodeSeparator, and only the file nodes it
                // collects are shown.
                var nodeEnumerator = new NodeSeparator();
                foreach (Node node in searchResult)
                {
                    node.EnumerateWith(nodeEnumerator);
                }
                // Control updates must run on the UI thread, so the list is filled through Invoke.
                Invoke(new System.Action<List<Node>>(PopulateListView), nodeEnumerator.Files);

            }
            catch (Exception ex)
            {
                string message = string.Format("There was an error while searching for the files.{0}{1}",
                                               Environment.NewLine, ex.Message);
                SysLog.Error(ex, message);
                Invoke(new System.Action<string>(ShowError), message);
            }
            finally
            {
                if (waitBox != null)
                {
                    waitBox.Dispose();
                    waitBox = null;
                }
            }
        }
        private void PopulateListView(List<Node> files)
        {
            listViewNodes = files;
            // A fresh cache is needed because rows built for the previous result set no longer
            // match.
            listViewCache = new CircularDictionary<Node, ListViewItem>(1000);
            using (new LayoutUpdater(listViewSearchResults))
            {
                listViewSearchResults.Items.Clear();
                // In virtual mode the size is all the list needs; rows are then requested one by
                // one through RetrieveVirtualItem.
                listViewSearchResults.VirtualListSize = listViewNodes.Count;
                listViewSearchResults.Refresh();
            }
        }
        private void ShowError(string message)
        {
            SOSMessageBox.Show(this, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private SearchRequest BuildSearchRequest()
        {
            // Each criterion group below sets only its own fields; a group whose Don't remember
            // option is checked adds nothing.
            var request = new SearchRequest(Global.Account) { FileName = txtFileNamePart.Text.Trim() };

            if (rbLastWeek.Checked)
            {
                //from last week
                request.BackupDateFrom = DateTime.Today.AddDays(-7);
                // The upper bound is the start of tomorrow, so a backup made at any time today is
                // still earlier than it; the range covers seven days back to the end of today.
                request.BackupDateTo = DateTime.Today.AddDays(1);
            }
            if (rbPastMonth.Checked)
            {
                //from last month
                request.BackupDateFrom = DateTime.Today.AddMonths(-1);
                request.BackupDateTo = DateTime.Today.AddDays(1);
            }
            if (rbLastYear.Checked)
            {
                //from last year
                request.BackupDateFrom = DateTime.Today.AddYears(-1);
                request.BackupDateTo = DateTime.Today.AddDays(1);
            }
            if (rbSpecifyDates.Checked)
            {
                request.BackupDateFrom = dtpFrom.Value.Date;
                // One day is added to the To date so the whole chosen end day is included; picking
                // the same day for both gives a range of exactly that day.
                request.BackupDateTo = dtpTo.Value.Date.AddDays(1);
            }

            if (rbSizeSmall.Checked)
            {
                // Size ranges in KB: small up to 100, medium 101 to 1024, large from 1025; a file
                // of exactly 1 MB (1024 KB) counts as medium.
                request.FileSizeInKbTo = 100;
            }
            if (rbSizeMedium.Checked)
            {
                request.FileSizeInKbFrom = 101;
                request.FileSizeInKbTo = 1024;
            }
            if (rbSizeLarge.Checked)
            {
                request.FileSizeInKbFrom = 1025;
            }
            if (rbSizeSpecify.Checked)
            {
                // Index 0 is At Least, which sets the lower bound; At Most sets the upper bound.
                // The spinner's maximum of 1,000,000,000 fits in an int.
                if (cmbCriterion.SelectedIndex == 0)
                {
                    request.FileSizeInKbFrom = Convert.ToInt32(nudSize.Value);
                }
                else
                {
                    request.FileSizeInKbTo = Convert.ToInt32(nudSize.Value);
                }
            }

            if (rbSpecifyType.Checked)
            {
                request.FileExtensions = ((FileTypeWrapper)cmbFileType.SelectedItem).FileExt;
            }
            return request;
        }
        private void UpdateControls()
        {
            //sizes
            cmbCriterion.Enabled = rbSizeSpecify.Checked;
            nudSize.Enabled = rbSizeSpecify.Checked;
            // Makes sure a criterion is chosen once Specify size is picked, so BuildSearchRequest
            // always finds one.
            if (rbSizeSpecify.Checked && cmbCriterion.SelectedIndex == -1)
            {
                cmbCriterion.SelectedIndex = 0;
            }
            //dates
            dtpFrom.Enabled = rbSpecifyDates.Checked;
            dtpTo.Enabled = rbSpecifyDates.Checked;
            //file types
            cmbFileType.Enabled = rbSpecifyType.Checked;
        }
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
        private void listViewSearchResults_SubItemClicked(object sender, SubItemEventArgs e)
        {
            ListViewItem item = e.ListViewItem;
            // Only the Date Modified column, tagged Version, opens an editor; clicks on other
            // columns do nothing.
            if ((string)listViewSearchResults.Columns[e.SubItemIndex].Tag != "Version")
            {
                return;
            }
            var node = (Node)item.Tag;
            // The item is stored on the combo's Tag so the edited row is known while the editor is
            // open.
            comboVersions.Tag = item;
            comboVersions.Items.Clear();
            var versions = node.Versions;
            comboVersions.Items.AddRange(versions);
            for (int i = 0; i < versions.Length; i++)
            {
                if (versions[i].Equals(node.CurrentVersion))
                {
                    comboVersions.SelectedIndex = i;
                    comboVersions.SelectedItem = comboVersions.Items[i];
                    break;
                }
            }
            // When no version equals the current one, the first version is preselected.
            if (comboVersions.SelectedIndex == -1)
            {
                comboVersions.SelectedIndex = 0;
                comboVersions.SelectedItem = comboVersions.Items[0];
            }

            // Shows the hidden combo over the clicked cell; editDone receives the result when
            // editing ends.
            listViewSearchResults.EditSubItem(e.SubItemIndex, e.ListViewItem, comboVersions, editDone);
        }
        private void editDone(SubItemEndEditingEventArgs obj)
        {
            if (obj.Cancel)
            {
                return;
            }
            // Subitems are looked up by the names given in RetrieveVirtualItem, and the cached
            // item is changed in place so the new values stay visible.
            var combo = (ComboBox)obj.EditingControl;
            var item = obj.ListViewItem;
            var node = (Node)item.Tag;
            node.CurrentVersion = (NodeVersion)combo.SelectedItem;
            item.SubItems["Size"].Text = node.CurrentVersion.SizeString();
            item.SubItems["Version"].Text = node.CurrentVersion.DateTime.ToString(Thread.CurrentThread.CurrentUICulture);
            item.SubItems["Type"].Text =  FileInfoService.TypeOfFile_ByFileExt(node.Extension);
        }
        public ICommand CmdRecover()
        {
            // Created once and registered in commands, so later calls return the same instance and
            // selection changes refresh it.
            if (cmdRecover == null)
            {
                cmdRecover = new DelegateCommand(RecoverSelected, () => SelectedNodes().Count > 0);
                commands.Add(cmdRecover);
            }
            return cmdRecover;
        }
        public ICommand CmdDelete()
        {
            if (cmdDelete == null)
            {
                cmdDelete = new DelegateCommand(DeleteSelected, () => SelectedNodes().Count > 0);
                commands.Add(cmdDelete);
            }
            return cmdDelete;
        }
        private List<Node> SelectedNodes()
        {
            selectedNodes = new List<Node>();
            // Nodes are taken only while the list has focus; otherwise an empty list is returned
            // and both commands report they cannot run.
            if (listViewSearchResults.Focused && listViewSearchResults.SelectedIndices.Count > 0)
            {
                foreach (int idx in listViewSearchResults.SelectedIndices)
                {
                    selectedNodes.Add(listViewNodes[idx]);
                }
            }
            return selectedNodes;
        }

        private void RefreshCommands()
        {
            // Every entry in commands is a DelegateCommand, as only CmdRecover and CmdDelete add
            // to it.
            foreach (DelegateCommand command in commands)
            {
                command.InvokeRefreshRequried(EventArgs.Empty);
            }
        }
        private void listViewSearchResults_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // The list can ask for rows before the first search has filled listViewNodes.
            if (listViewNodes == null)
            {
                return;
            }
            Node node = listViewNodes[e.ItemIndex];
            ListViewItem item;
            if (!listViewCache.TryGetValue(node, out item))
            {
                // Subitems are added in column order (date, size, computer, location, type) and
                // named after the column tags, which editDone uses to find them.
                item = new ListViewItem(node.Name, ImagesProvider.Instance.GetImageIndex(node)) { Tag = node };
                item.SubItems.Add(node.CurrentVersion.DateTime.ToString(Thread.CurrentThread.CurrentUICulture)).Name = "Version";
                item.SubItems.Add(node.CurrentVersion.SizeString()).Name = "Size";
                item.SubItems.Add(node.Root.Name).Name = "System";
                item.SubItems.Add(node.Parent.Path).Name = "Location";
                item.SubItems.Add(FileInfoService.TypeOfFile_ByFileExt(node.Extension)).Name = "Type";

                listViewCache.Add(node, item);
            }
            e.Item = item;
        }
        private void listViewSearchResults_SortDirectionChange(object sender, SortDirectionChangeEventArgs e)
        {
            if (listViewNodes == null)
            {
                return;
            }
            // The column Tag picks the key; a descending order swaps the arguments of the same
            // comparison instead of reversing the list.
            string id = listViewSearchResults.Columns[e.Column].Tag.ToString();
            Comparison<Node> comparer = null;
            switch (id)
            {
                case "Name":
                    comparer =
                        e.SortOrder == SortOrder.Ascending
                            ? (f1, f2) => f1.Name.CompareTo(f2.Name)
                            : (Comparison<Node>)((f1, f2) => f2.Name.CompareTo(f1.Name));
                    break;
                case "Size":
                    // A node with no current version sorts as size 0, or as DateTime.MinValue in
                    // the Version case, which places it first when ascending.
                    comparer =
                        e.SortOrder == SortOrder.Ascending
                            ? (f1, f2) => (f1.CurrentVersion == null ? 0 : f1.CurrentVersion.Size).CompareTo(f2.CurrentVersion == null ? 0 : f2.CurrentVersion.Size)
                            : (Comparison<Node>)((f1, f2) => (f2.CurrentVersion == null ? 0 : f2.CurrentVersion.Size).CompareTo(f1.CurrentVersion == null ? 0 : f1.CurrentVersion.Size));
                    break;
                case "Type":
                    comparer =
                        e.SortOrder == SortOrder.Ascending
                            ? (f1, f2) => f1.DotExtension.CompareTo(f2.DotExtension)
                            : (Comparison<Node>)((f1, f2) => f2.DotExtension.CompareTo(f1.DotExtension));
                    break;
                case "Version":
                    comparer =
                        e.SortOrder == SortOrder.Ascending
                        ? (f1, f2) => (f1.CurrentVersion == null ? DateTime.MinValue : f1.CurrentVersion.DateTime).CompareTo(f2.CurrentVersion == null ? DateTime.MinValue : f2.CurrentVersion.DateTime)
                        : (Comparison<Node>)((f1, f2) => (f2.CurrentVersion == null ? DateTime.MinValue : f2.CurrentVersion.DateTime).CompareTo(f1.CurrentVersion == null ? DateTime.MinValue : f1.CurrentVersion.DateTime));
                    break;
                case "Location":
                    comparer =
                        e.SortOrder == SortOrder.Ascending
                            ? (f1, f2) => f1.Path.CompareTo(f2.Path)
                            : (Comparison<Node>)((f1, f2) => f2.Path.CompareTo(f1.Path));
                    break;
                case "System":
                    comparer =
                        e.SortOrder == SortOrder.Ascending
                            ? (f1, f2) => f1.Root.Name.CompareTo(f2.Root.Name)
                            : (Comparison<Node>)((f1, f2) => f2.Root.Name.CompareTo(f1.Root.Name));
                    break;
            }
            // A column with an unknown tag leaves the order unchanged; otherwise a refresh redraws
            // rows from the reordered list.
            if (comparer != null)
            {
                listViewNodes.Sort(comparer);
                listViewSearchResults.Refresh();
            }
        }
        private void listViewSearchResults_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as a double-click, which starts recovering the selection.
            if (e.KeyData == Keys.Return)
            {
                listViewSearchResults_DoubleClick(sender, e);
            }
        }
        private void listViewSearchResults_DoubleClick(object sender, EventArgs e)
        {
            if (listViewSearchResults.SelectedIndices.Count == 0)
            {
                return;
            }
            RecoverSelected();
        }
    }
}
