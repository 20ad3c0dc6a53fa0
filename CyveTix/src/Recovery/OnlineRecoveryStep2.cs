/*
 * A wizard step that searches one account's rows in tbl_Recover, turns the matches into recovery
 * entries and shows them in a file tree where the user picks what to restore. LoadValues reads the
 * filter from the Step1 step, runs LoadData, and LoadData fills recoverDataProvider and rebuilds
 * the tree, so RecoverList and RecoverSize follow the user's checks in that tree. UserAccount and
 * Step1 must both be set before LoadValues runs. A Delete command from the tree gathers version
 * keys per file, passes them to DeleteForm and reruns the search if the delete succeeds.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using NordaRix;
using PrinoVik;
using PrinoVik.RecoveryProviders;
using LanriVo;
using SOSLibrary;
using SOSLibrary.SosClasses;

using CyveTix.Properties;
using System.Collections.Specialized;
using System.Diagnostics;
using SOSLibrary.Delete;

#endregion

namespace CyveTix.Recovery
{
    /// <summary>
    /// Summary description for OnlineRecoveryStep2.
    /// </summary>
    public class OnlineRecoveryStep2 : BaseWizardStep, ISOSWizardStep
    {
        #region Private

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The tree control; InitializeComponent points both its DataProvider and VersionProvider
        /// at recoverDataProvider, so one object feeds the tree and answers the selection queries
        /// below.
        /// </summary>
        protected DirsAndFilesProtect ucDirsAndFilesProtect;

        private RecoverDataProvider recoverDataProvider;
        private RecoverImagesProvider recoverImagesProvider;

        /// <summary>
        /// Set only through UserAccount; until then it is null, and LoadData fails on _account.id.
        /// </summary>
        private Account _account;
        private OnlineRecoveryStep1 _step1;

        #endregion

        public Account UserAccount
        {
            set
            {
                _account = value;
            }
        }

        public OnlineRecoveryStep2()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Has to come after InitializeComponent, which is where the control is created.
            ucDirsAndFilesProtect.ProtectManager.RecursiveTop = true;

            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // A fully transparent BackColor is accepted only because SupportsTransparentBackColor
            // was enabled just above; it also replaces the SystemColors.Control value set in
            // InitializeComponent.
            BackColor = Color.FromArgb(0, 0, 0, 0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineRecoveryStep2));
            this.ucDirsAndFilesProtect = new PrinoVik.DirsAndFilesProtect();
            this.recoverDataProvider = new PrinoVik.RecoveryProviders.RecoverDataProvider();
            this.recoverImagesProvider = new PrinoVik.RecoveryProviders.RecoverImagesProvider();
            this.SuspendLayout();
            // 
            // ucDirsAndFilesProtect
            // 
            this.ucDirsAndFilesProtect.AccessibleDescription = resources.GetString("ucDirsAndFilesProtect.AccessibleDescription");
            this.ucDirsAndFilesProtect.AccessibleName = resources.GetString("ucDirsAndFilesProtect.AccessibleName");
            this.ucDirsAndFilesProtect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDirsAndFilesProtect.Anchor")));
            this.ucDirsAndFilesProtect.AutoScroll = ((bool)(resources.GetObject("ucDirsAndFilesProtect.AutoScroll")));
            this.ucDirsAndFilesProtect.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMargin")));
            this.ucDirsAndFilesProtect.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMinSize")));
            this.ucDirsAndFilesProtect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDirsAndFilesProtect.BackgroundImage")));
            this.ucDirsAndFilesProtect.DataProvider = this.recoverDataProvider;
            this.ucDirsAndFilesProtect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDirsAndFilesProtect.Dock")));
            this.ucDirsAndFilesProtect.Enabled = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Enabled")));
            this.ucDirsAndFilesProtect.EnableDeleteFromServer = true;
            this.ucDirsAndFilesProtect.EnableLiveProtect = false;
            this.ucDirsAndFilesProtect.Font = ((System.Drawing.Font)(resources.GetObject("ucDirsAndFilesProtect.Font")));
            this.ucDirsAndFilesProtect.ImagesProvider = this.recoverImagesProvider;
            this.ucDirsAndFilesProtect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDirsAndFilesProtect.ImeMode")));
            this.ucDirsAndFilesProtect.Location = ((System.Drawing.Point)(resources.GetObject("ucDirsAndFilesProtect.Location")));
            this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
            this.ucDirsAndFilesProtect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDirsAndFilesProtect.RightToLeft")));
            this.ucDirsAndFilesProtect.Size = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.Size")));
            this.ucDirsAndFilesProtect.TabIndex = ((int)(resources.GetObject("ucDirsAndFilesProtect.TabIndex")));
            this.ucDirsAndFilesProtect.VersionProvider = this.recoverDataProvider;
            this.ucDirsAndFilesProtect.Visible = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Visible")));
            this.ucDirsAndFilesProtect.Command += new PrinoVik.CommandEventHandler(this.ucDirsAndFilesProtect_Command);
            // 
            // OnlineRecoveryStep2
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ucDirsAndFilesProtect);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OnlineRecoveryStep2";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion

        #region Functions

        /// <summary>
        /// Returns the number of rows that pass the in-memory file-name filter, and that count is
        /// what LoadValues uses to decide whether anything was found.
        /// </summary>
        public int LoadData(Filter searchFilter)
        {
            if (searchFilter == null)
                throw new ArgumentNullException(Resources.OnlineRecovery_SerachFilterCantBeNull);

            DateTime prevSelect, en = DateTime.Now;

            prevSelect = DateTime.Now;
            string serchStr;
            // With a FileType of ".*" only the name part is matched anywhere in the path;
            // otherwise the path must also end with the type, e.g. part "rep" and type ".doc" give
            // "%rep%.doc", both parts first passed through DBManager.WrapedLike.
            if (searchFilter.FileType == ".*")
            {
                serchStr = String.Format("%{0}%", DBManager.WrapedLike(searchFilter.FileNamePart));
            }
            else
            {
                serchStr = String.Format("%{0}%{1}", DBManager.WrapedLike(searchFilter.FileNamePart), DBManager.WrapedLike(searchFilter.FileType));
            }

            // Moves the cutoff to 23:59:59 of that day so uploads made during the last day are
            // included. The result is written back into searchFilter, so each call moves the
            // caller's LastDate on by another 23:59:59.
            searchFilter.LastDate = searchFilter.LastDate.AddHours(23).AddMinutes(59).AddSeconds(59);

            // The ? placeholders are positional, so the arguments must stay in the same order as
            // the conditions.
            DataTable tbl = DBManager.GetDataTable(
                @"select tSysName, tClientFname, tSpace, nVer, tDateClient, tVlistpk, tDeltapk
				from tbl_Recover where
					id_account = ? and 
					tDateClient <= ?  and
					tClientFname like ? and
					tSpace >= ? and tSpace <= ?",
                _account.id,
                searchFilter.LastDate,
                serchStr,
                searchFilter.MinSize,
                searchFilter.MaxSize);

            var now = DateTime.Now;
            var elapsed = now - prevSelect;

            // A null table returns 0 before FillData runs, so the tree keeps whatever it showed
            // before.
            if (tbl == null)
            {
                SysLog.Trace(TypeLog.Information, String.Format("select = {0}; tbl == null", elapsed));
                return 0;
            }

            SysLog.Trace(TypeLog.Information, String.Format("select = {0}; {1} rows", elapsed, tbl.Rows.Count));

            // The SQL LIKE ran against the whole client path, so "rep" also matches
            // "C:\reports\a.txt". This column holds just the base name ("a"), and the Select below
            // filters on it to drop such folder-only matches.
            tbl.Columns.Add("filename", typeof(string));
            foreach (DataRow row in tbl.Rows)
            {
                FileInfo file;
                try
                {
                    file = new FileInfo(row["tClientFname"].ToString());
                }
                catch (ArgumentException exc)
                {
                    SysLog.Trace(TypeLog.Information, String.Format("Bad file path = {0}. Error {1}.", row["tClientFname"].ToString(), exc.Message));
                    SysLog.LogError(exc, "Bad file path " + row["tClientFname"].ToString());
                    continue;
                }

                string filename;
                if (file.Extension.Length > 0)
                {
                    // Only the last extension is removed: "report.tar.gz" becomes "report.tar".
                    filename = file.Name.Substring(0, file.Name.Length - file.Extension.Length);
                }
                else
                    filename = file.Name;
                row["filename"] = filename;

            }

            var recoveryInfoList = new RecoveryInfoCollection();
            DataRow[] rows = tbl.Select(String.Format("filename LIKE '%{0}%'", DBManager.WrapedLike(searchFilter.FileNamePart)));
            foreach (DataRow row in rows)
            {
                try
                {
                    RecoveryInfo info = new RecoveryInfo();
                    // Joins the system name and the client path with a backslash to form the path
                    // shown in the tree.
                    info.FullPath = (string) row["tSysName"] + "\\" + (string) row["tClientFname"];
                    // tSpace is multiplied by 1024 as a long, so large values don't overflow int;
                    // for example 2048 becomes 2097152.
                    info.Size = (int) row["tSpace"]*1024L;
                    info.Version = (int) row["nVer"];
                    info.DateUpload = (DateTime) row["tDateClient"];
                    // Packs the two keys into one string separated by '?'; the Delete handler
                    // splits on '?' to get the first key back.
                    info.VlistPK = String.Format("{0}?{1}", row["tVlistpk"], row["tDeltapk"]);

                    recoveryInfoList.Add(info);
                }
                catch (FormatException exc)
                {
                    SysLog.LogError(exc, "Step2.GetData()");
                    continue;
                }
            }

            prevSelect = DateTime.Now;
            // FillData must run before LoadStartNodes, because the tree builds its nodes from the
            // provider's new data.
            recoverDataProvider.FillData(recoveryInfoList);
            ucDirsAndFilesProtect.LoadStartNodes();

            now = DateTime.Now;
            elapsed = now - prevSelect;
            SysLog.Trace(TypeLog.Information, String.Format("fill = {0};", elapsed));

            DateTime lalal = DateTime.Now;
            TimeSpan lalaltime = lalal - en;
            SysLog.Trace(TypeLog.Information, String.Format("All = {0};", lalaltime));

            return rows.Length;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Метод для получения списка файлов для подготовленных к восстановлению
        /// </summary>
        public StringCollection RecoverList
        {
            // Worked out again on every read from the current checks in the tree, so it is never
            // cached.
            get { return recoverDataProvider.GetRecoverList(ucDirsAndFilesProtect.ProtectManager); }
        }

        public long RecoverSize
        {
            get { return recoverDataProvider.GetSelectedSize(ucDirsAndFilesProtect.ProtectManager); }
        }

        public OnlineRecoveryStep1 Step1
        {
            get { return _step1; }
            set { _step1 = value; }
        }

        public virtual string Title
        {
            get { return VALSAFENResources.OnlineRecoveryStep2_Title; }
        }
        public virtual string Desc
        {
            // The literal "VALSAFEN" in the resource text is replaced by the running application's
            // name.
            get { return VALSAFENResources.OnlineRecoveryStep2_Details.Replace("VALSAFEN", AppSettings.ApplicationName); }
        }

        #endregion
        #region Overridden Methods

        /// <summary>
        /// Blocks the Next button until at least one file is checked.
        /// </summary>
        public override bool AllowNext()
        {
            if (RecoverList.Count == 0)
            {
                SOSMessageBox.Show(this, Resources.MB_OnlineRecovery_PleaseSelectFile,
                                   Resources.MB_OnlineRecovery_FileNotSelect, MessageBoxButtons.OK,
                                   MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        public override bool LoadValues()
        {
            // Returns false when there are no results, after telling the user, so the wizard does
            // not move on to this step's content.
            int ResultFileCount = LoadData(_step1.SearchFilter);
            if (ResultFileCount == 0)
            {
                SOSMessageBox.Show(this, Resources.MB_OnlineRecovery_SearchResultNoResults,
                    Resources.MB_OnlineRecovery_SearchResult, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            return ResultFileCount != 0;
        }

        #endregion
        #region Control events

        /// <summary>
        /// Only "Delete" is handled; any other command name is ignored.
        /// </summary>
        private void ucDirsAndFilesProtect_Command(object sender, CommandEventArgs args)
        {
            switch (args.CommandName)
            {
                case "Delete":
                    {
                        var files = new StringCollectionCollection();

                        foreach (object tag in args.Tags)
                        {
                            var col = new StringCollection();

                            // Every tag must be a RecoverFileInfo; the cast throws otherwise.
                            var singleFileVersions = (RecoverFileInfo)tag;

                            foreach (VersionInfo fileVer in singleFileVersions.Versions)
                            {
                                // Keeps only the part before '?' and removes repeats, so versions
                                // "7?1", "7?2" and "9?3" give {"7", "9"}.
                                var vlist = fileVer.VlistPK.Split('?')[0];
                                if (!col.Contains(vlist))
                                    col.Add(vlist);
                            }

                            files.Add(col);
                        }
                        // After a successful delete the search runs again to refresh the tree; if
                        // nothing is left, LoadValues shows its no-results message.
                        if (DeleteForm.DeleteFiles(ParentForm, _account, files))
                            LoadValues();

                        break;
                    }
            }
        }

        #endregion
    }
}
