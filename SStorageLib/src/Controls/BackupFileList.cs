/*
 * Provides a WinForms user control where files and folders are dropped to build a list of paths to
 * protect. A drop fills a checkbox list view with all folders above all files, each group kept in
 * String.Compare order, and an entry whose path is already there is skipped. Entries that match
 * the recover list fetched from Recover.GetRecoverList are shown in bold. Folders are added in
 * gray with no size and are then passed to an FSCacheProcess for size calculation, whose
 * step-finished event shows a message box. Pressing Delete removes the selected rows.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using NordaRix;
using SOSLibrary.SosClasses;
using LanriVo;
using PrinoVik;
using PrinoVik.FSProviders;

namespace SStorageLib.Controls
{
    public class BackupFileList : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnRemoveSelected;
        private System.Windows.Forms.ListView lvBackFiles;
        private System.Windows.Forms.ImageList ilIcons;
        private System.Windows.Forms.ColumnHeader colPath;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox chbSelectAll;
        private Timer timer1;

        /// <summary>
        /// Computes the sizes of dropped folders; its FinishOneStepAsyncCalculate event is wired in
        /// the constructor, and it is started at the end of each drop.
        /// </summary>
        private FSCacheProcess _fsCacheProcess = new FSCacheProcess();

        /// <summary>
        /// Reassigned at the start of every drop, before AddFile and AddFolder read it to decide
        /// which entries are shown in bold.
        /// </summary>
        private StringCollection recoverList = new StringCollection();

        /// <summary>
        /// Passed with both image lists to every GetIconIdx_List call, so the same table is kept
        /// for the life of the control.
        /// </summary>
        private Hashtable tbl_File = new Hashtable();

        public BackupFileList()
        {
            // Must run first because it creates lvBackFiles and the image lists that the icon code
            // below adds to.
            InitializeComponent();

            IntPtr picIcon = ImageService.GetIconFromDll(System.Environment.SystemDirectory + "\\shell32.dll", 3);
            Bitmap f_Icon_FileType_big;
            // If no icon handle comes back, a blank 32x32 bitmap is used so that the same number
            // of images is still added.
            if (picIcon == IntPtr.Zero)
                f_Icon_FileType_big = new Bitmap(32, 32);
            else
                f_Icon_FileType_big = Bitmap.FromHicon(picIcon);

            picIcon = ImageService.GetIconFromDll(System.Environment.SystemDirectory + "\\shell32.dll", 0);
            Bitmap f_Icon_Folder_big;
            if (picIcon == IntPtr.Zero)
                f_Icon_Folder_big = new Bitmap(32, 32);
            else
                f_Icon_Folder_big = Bitmap.FromHicon(picIcon);

            // The order of these adds sets the image indices: the first bitmap is index 0 and the
            // second is index 1 in both lists. The small list gets Compress2 copies so that both
            // views use the same indices.
            lvBackFiles.LargeImageList.Images.Add(f_Icon_FileType_big);
            lvBackFiles.LargeImageList.Images.Add(f_Icon_Folder_big);
            lvBackFiles.SmallImageList.Images.Add(ImageService.Compress2(f_Icon_FileType_big));
            lvBackFiles.SmallImageList.Images.Add(ImageService.Compress2(f_Icon_Folder_big));

            _fsCacheProcess.FinishOneStepAsyncCalculate += new EventHandler(fsCache_FinishOneStepAsyncCalculate);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; it owns the image lists and the timer
            // created in InitializeComponent.
            if (disposing)
            {
                if (components != null) 
                {
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BackupFileList));
			this.btnRemoveSelected = new System.Windows.Forms.Button();
			this.colPath = new System.Windows.Forms.ColumnHeader();
			this.colSize = new System.Windows.Forms.ColumnHeader();
			this.lvBackFiles = new System.Windows.Forms.ListView();
			this.colType = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ilIcons = new System.Windows.Forms.ImageList(this.components);
			this.chbSelectAll = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// btnRemoveSelected
			// 
			this.btnRemoveSelected.AccessibleDescription = resources.GetString("btnRemoveSelected.AccessibleDescription");
			this.btnRemoveSelected.AccessibleName = resources.GetString("btnRemoveSelected.AccessibleName");
			this.btnRemoveSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRemoveSelected.Anchor")));
			this.btnRemoveSelected.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnRemoveSelected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelected.BackgroundImage")));
			this.btnRemoveSelected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRemoveSelected.Dock")));
			this.btnRemoveSelected.Enabled = ((bool)(resources.GetObject("btnRemoveSelected.Enabled")));
			this.btnRemoveSelected.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRemoveSelected.FlatStyle")));
			this.btnRemoveSelected.Font = ((System.Drawing.Font)(resources.GetObject("btnRemoveSelected.Font")));
			this.btnRemoveSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelected.Image")));
			this.btnRemoveSelected.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemoveSelected.ImageAlign")));
			this.btnRemoveSelected.ImageIndex = ((int)(resources.GetObject("btnRemoveSelected.ImageIndex")));
			this.btnRemoveSelected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRemoveSelected.ImeMode")));
			this.btnRemoveSelected.Location = ((System.Drawing.Point)(resources.GetObject("btnRemoveSelected.Location")));
			this.btnRemoveSelected.Name = "btnRemoveSelected";
			this.btnRemoveSelected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRemoveSelected.RightToLeft")));
			this.btnRemoveSelected.Size = ((System.Drawing.Size)(resources.GetObject("btnRemoveSelected.Size")));
			this.btnRemoveSelected.TabIndex = ((int)(resources.GetObject("btnRemoveSelected.TabIndex")));
			this.btnRemoveSelected.Text = resources.GetString("btnRemoveSelected.Text");
			this.btnRemoveSelected.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemoveSelected.TextAlign")));
			this.btnRemoveSelected.Visible = ((bool)(resources.GetObject("btnRemoveSelected.Visible")));
			this.btnRemoveSelected.Click += new System.EventHandler(this.btnRemoveSelected_Click);
			// 
			// colPath
			// 
			this.colPath.Text = resources.GetString("colPath.Text");
			this.colPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colPath.TextAlign")));
			this.colPath.Width = ((int)(resources.GetObject("colPath.Width")));
			// 
			// colSize
			// 
			this.colSize.Text = resources.GetString("colSize.Text");
			this.colSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colSize.TextAlign")));
			this.colSize.Width = ((int)(resources.GetObject("colSize.Width")));
			// 
			// lvBackFiles
			// 
			this.lvBackFiles.AccessibleDescription = resources.GetString("lvBackFiles.AccessibleDescription");
			this.lvBackFiles.AccessibleName = resources.GetString("lvBackFiles.AccessibleName");
			this.lvBackFiles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvBackFiles.Alignment")));
			this.lvBackFiles.AllowDrop = true;
			this.lvBackFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvBackFiles.Anchor")));
			this.lvBackFiles.BackColor = System.Drawing.SystemColors.Window;
			this.lvBackFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvBackFiles.BackgroundImage")));
			this.lvBackFiles.CheckBoxes = true;
			this.lvBackFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                          this.colPath,
                                                                                          this.colSize,
                                                                                          this.colType});
			this.lvBackFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvBackFiles.Dock")));
			this.lvBackFiles.Enabled = ((bool)(resources.GetObject("lvBackFiles.Enabled")));
			this.lvBackFiles.Font = ((System.Drawing.Font)(resources.GetObject("lvBackFiles.Font")));
			this.lvBackFiles.FullRowSelect = true;
			this.lvBackFiles.GridLines = true;
			this.lvBackFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvBackFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvBackFiles.ImeMode")));
			this.lvBackFiles.LabelWrap = ((bool)(resources.GetObject("lvBackFiles.LabelWrap")));
			this.lvBackFiles.LargeImageList = this.imageList1;
			this.lvBackFiles.Location = ((System.Drawing.Point)(resources.GetObject("lvBackFiles.Location")));
			this.lvBackFiles.Name = "lvBackFiles";
			this.lvBackFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvBackFiles.RightToLeft")));
			this.lvBackFiles.Size = ((System.Drawing.Size)(resources.GetObject("lvBackFiles.Size")));
			this.lvBackFiles.SmallImageList = this.ilIcons;
			this.lvBackFiles.TabIndex = ((int)(resources.GetObject("lvBackFiles.TabIndex")));
			this.lvBackFiles.Text = resources.GetString("lvBackFiles.Text");
			this.lvBackFiles.View = System.Windows.Forms.View.Details;
			this.lvBackFiles.Visible = ((bool)(resources.GetObject("lvBackFiles.Visible")));
			this.lvBackFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvBackFiles_KeyDown);
			this.lvBackFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvBackFiles_DragDrop);
			this.lvBackFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvBackFiles_DragEnter);
			this.lvBackFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvBackFiles_ItemCheck);
			// 
			// colType
			// 
			this.colType.Text = resources.GetString("colType.Text");
			this.colType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colType.TextAlign")));
			this.colType.Width = ((int)(resources.GetObject("colType.Width")));
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilIcons
			// 
			this.ilIcons.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilIcons.ImageSize")));
			this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// chbSelectAll
			// 
			this.chbSelectAll.AccessibleDescription = resources.GetString("chbSelectAll.AccessibleDescription");
			this.chbSelectAll.AccessibleName = resources.GetString("chbSelectAll.AccessibleName");
			this.chbSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbSelectAll.Anchor")));
			this.chbSelectAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbSelectAll.Appearance")));
			this.chbSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbSelectAll.BackgroundImage")));
			this.chbSelectAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSelectAll.CheckAlign")));
			this.chbSelectAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbSelectAll.Dock")));
			this.chbSelectAll.Enabled = ((bool)(resources.GetObject("chbSelectAll.Enabled")));
			this.chbSelectAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbSelectAll.FlatStyle")));
			this.chbSelectAll.Font = ((System.Drawing.Font)(resources.GetObject("chbSelectAll.Font")));
			this.chbSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("chbSelectAll.Image")));
			this.chbSelectAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSelectAll.ImageAlign")));
			this.chbSelectAll.ImageIndex = ((int)(resources.GetObject("chbSelectAll.ImageIndex")));
			this.chbSelectAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbSelectAll.ImeMode")));
			this.chbSelectAll.Location = ((System.Drawing.Point)(resources.GetObject("chbSelectAll.Location")));
			this.chbSelectAll.Name = "chbSelectAll";
			this.chbSelectAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbSelectAll.RightToLeft")));
			this.chbSelectAll.Size = ((System.Drawing.Size)(resources.GetObject("chbSelectAll.Size")));
			this.chbSelectAll.TabIndex = ((int)(resources.GetObject("chbSelectAll.TabIndex")));
			this.chbSelectAll.Text = resources.GetString("chbSelectAll.Text");
			this.chbSelectAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbSelectAll.TextAlign")));
			this.chbSelectAll.Visible = ((bool)(resources.GetObject("chbSelectAll.Visible")));
			this.chbSelectAll.CheckedChanged += new System.EventHandler(this.chbSelectAll_CheckedChanged);
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			// 
			// BackupFileList
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnRemoveSelected);
			this.Controls.Add(this.chbSelectAll);
			this.Controls.Add(this.lvBackFiles);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BackupFileList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

        #region Functions

        private void lvBackFiles_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
        }

        private void chbSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void btnRemoveSelected_Click(object sender, System.EventArgs e)
        {
        }

        private void lvBackFiles_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Fetch the recover list.
            recoverList = Recover.GetRecoverList(1, "VMWARE");

            // Running total of the file sizes accepted in this drop. A file that would push the
            // total past 100000000 is still listed, but in red, and is not counted. For example,
            // files of 60,000,000 and 50,000,000 give 110,000,000, so the second is red and the
            // total stays 60,000,000; a later 30,000,000 file then brings it to 90,000,000 and is
            // black.
            long beAddFilesSize = 0;
            // Get the array of string filenames
            System.String[] rgPath = (System.String[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, true);
            foreach(string path in rgPath)
            {
                FileInfo fi = new FileInfo(path);
                // FileInfo.Exists is false for directories, so every path that is not an existing
                // file takes the folder branch.
                if(fi.Exists)
                {
                    //is file
                    Color f_color = Color.Black; 
                    try
                    {

                        // This size is only used for the limit check; the size shown in the list
                        // comes from fi.Length inside AddFile.
                        long f_fileSize = FileSystemCache.GetFileSize(fi.FullName);
                        if( beAddFilesSize + f_fileSize > 100000000 )
                            f_color = Color.Red;
                        else
                        {
                            beAddFilesSize += f_fileSize;                          
                        }
                        AddFile(fi, f_color);
                    }
                    catch(Exception ex)
                    {
                        // The error is logged and shown, and the loop goes on to the next dropped
                        // path.
                        SysLog.LogError(ex, string.Format("Error trying to protect '{0}' folder", path) + "at lvBackFiles_DragDrop()");
                        SOSMessageBox.Show(this, string.Format(SR.BackupFileList.ErrorTryProtectFile, path, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    //is folder
                    try
                    {
                        DirectoryInfo di = new DirectoryInfo(path);
                        // The value -1 marks the size as unknown, so AddFolder shows the folder in
                        // gray with an empty size cell.
                        AddFolder(di.FullName, -1);
                    }
                    catch(Exception ex)
                    {
                        SysLog.LogError(ex, string.Format("Error trying to protect '{0}' folder", path) + "at lvBackFiles_DragDrop()");
                        SOSMessageBox.Show(this, string.Format(SR.BackupFileList.ErrorTryProtectFolder, path, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            
            // Start to calculate the folders size asynchronously.
            {
                // Collects every gray folder in the whole list, not only those from this drop.
                StringCollection folderNameTree = new StringCollection();
                foreach (ListViewItem lvi in lvBackFiles.Items)
                {
                    if ((string)lvi.Tag == "folder" && lvi.ForeColor == Color.Gray)
                    {
                        // get the folder to calculate.
                        folderNameTree.Add(lvi.Text);
                    }
                }
                // Calculation is started only when there is at least one folder, and it is given
                // an empty second collection.
                if (folderNameTree.Count > 0)
                    _fsCacheProcess.StartCalc(folderNameTree, new StringCollection());
            }

            // Enable/Disable CheckBox
            chbSelectAll.Enabled = (lvBackFiles.Items.Count > 0);
        }

        private void lvBackFiles_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only file-drop data is accepted, so lvBackFiles_DragDrop can cast the dropped data
            // to a string array.
            e.Effect = e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)? System.Windows.Forms.DragDropEffects.All: System.Windows.Forms.DragDropEffects.None;
        }

        private void AddFile(FileInfo fi, Color color)
        {
            AddFile(fi.FullName, fi.Length, color);
        }

        private void AddFile(string fileName, long fileSize, Color color)
        {
            try
            {
                ListViewItem lvi = new ListViewItem();

                lvi.Checked = false;

                lvi.Text = fileName;

                lvi.ForeColor = color;

                // Set the font bold if it has protected.
                if (recoverList.Contains(fileName))
                {
                    lvi.Font = new Font(lvi.Font, FontStyle.Bold);
                }

                lvi.ImageIndex = LanriVo.ImageService.GetIconIdx_List(fileName, lvBackFiles.SmallImageList, lvBackFiles.LargeImageList, tbl_File);
                // An icon index of 0 is replaced with 1.
                if (lvi.ImageIndex == 0)
                    lvi.ImageIndex = 1;

                // The subitems are added in the same order as the Size and Type columns.
                lvi.SubItems.Add(FileInfoService.SizeOfFile(fileSize));
                lvi.SubItems.Add(FileInfoService.TypeOfFile_ByFileName(fileName));
                lvi.Tag = "file";

                // Insert the listitem into the sort position.
                int pos = 0;
                // All folders come first, so each one moves the position on; after that, files are
                // passed while they compare lower than the new name. For example, with [folder a,
                // folder b, file c, file e], inserting d gives 1, 2, then 3 after c, and stops at
                // e, so d goes in at 3.
                foreach (ListViewItem lvItem in lvBackFiles.Items)
                {
                    if ((string)lvItem.Tag == "folder")
                    {
                        pos++;
                        // Continue to find the sort position.
                    }
                    else
                    {
                        // Compare the file
                        int comp = String.Compare(lvItem.Text, fileName);
                        if (comp == 0)
                        {
                            // An entry with the same path is already listed, so the new item is
                            // thrown away and nothing is inserted.
                            return;
                        }
                        else if (comp > 0)
                        {
                            // Find the sort postion.
                            break;
                        }
                        else if (comp < 0)
                        {
                            // Continue to find the sort position.
                            pos++;
                        }
                    }
                }

                lvBackFiles.Items.Insert(pos, lvi);
            }
            catch(Exception e)
            {
                SysLog.LogError(e, string.Format("Error trying to protect '{0}' folder", fileName) + "at AddFile()");
                SOSMessageBox.Show(this, string.Format(SR.BackupFileList.ErrorTryProtectFile, fileName, e.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void AddFolder(string folderName, long folderSize)
        {
            try
            {
                ListViewItem lvi = new ListViewItem();

                lvi.Checked = false;

                lvi.Text = folderName;

                // A folder is shown in bold when any recover-list entry starts with the name
                // returned by ProtectManager.SeppAdd (IndexOf == 0).
                string tmpFolder = ProtectManager.SeppAdd(folderName);
                foreach (string _itemRecoverList in recoverList)
                {
                    if (_itemRecoverList.IndexOf(tmpFolder) == 0)
                    {
                        lvi.Font = new Font(lvi.Font, FontStyle.Bold);
                        break;
                    }
                }
        
                lvi.ImageIndex = LanriVo.ImageService.GetIconIdx_List(folderName, lvBackFiles.SmallImageList, lvBackFiles.LargeImageList, tbl_File);
                // -1 is the marker for an unknown size: the size cell stays empty and the text is
                // gray, which is how lvBackFiles_DragDrop finds folders whose size still has to be
                // calculated.
                if (folderSize != -1)
                {
                    lvi.SubItems.Add(FileInfoService.SizeOfFile(folderSize));
                    lvi.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    lvi.SubItems.Add("");
                    lvi.ForeColor = System.Drawing.Color.Gray;
                }
                lvi.SubItems.Add(SR.Folder);
                lvi.Tag = "folder";

                // Insert the listitem into the sort position.
                int pos = 0;
                // Folders sit at the top, so the scan stops at the first file and the folder is
                // placed before all files. For example, with [folder a, folder c, file x],
                // inserting b passes a to reach 1, stops at c, and goes in at 1.
                foreach (ListViewItem lvItem in lvBackFiles.Items)
                {
                    if ((string)lvItem.Tag == "file")
                    {
                        break;
                    }
                    else
                    {
                        // Compare the folder name.
                        int comp = String.Compare(lvItem.Text, folderName);
                        if (comp == 0)
                        {
                            // A folder with the same path is already listed, so it is not added
                            // again.
                            return;
                        }
                        else if (comp > 0)
                        {
                            // Find the sort postion.
                            break;
                        }
                        else if (comp < 0)
                        {
                            // Continue to find the sort position.
                            pos++;
                        }
                    }
                }

                lvBackFiles.Items.Insert(pos, lvi);
            }
            catch(Exception e)
            {
                SysLog.LogError(e, string.Format("Error trying to protect '{0}' folder", folderName) + "at AddFolder()");
                SOSMessageBox.Show(this, string.Format(SR.BackupFileList.ErrorTryProtectFolder, folderName, e.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lvBackFiles_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The Delete key does something only when at least one row is selected.
            if (e.KeyData == System.Windows.Forms.Keys.Delete && lvBackFiles.SelectedItems.Count>0)
            {
                // BeginUpdate and EndUpdate keep the list from redrawing after each removal.
                lvBackFiles.BeginUpdate();
                for (int i=0; i<lvBackFiles.Items.Count; i++)
                {
                    if (lvBackFiles.Items[i].Selected == true)
                    {
                        lvBackFiles.Items.RemoveAt(i);
                        // After RemoveAt, the next item moves down into index i, so i is stepped
                        // back to check that slot again.
                        i--;
                    }
                }
                lvBackFiles.EndUpdate();
            }
        }

        private void fsCache_FinishOneStepAsyncCalculate(object sender, System.EventArgs e)
        {
            // Shows the same message each time the cache process raises its step-finished event.
            MessageBox.Show(SR.BackupFileList.FinishOneStepAsyncCalculate);
        }

        #endregion
    }
}
