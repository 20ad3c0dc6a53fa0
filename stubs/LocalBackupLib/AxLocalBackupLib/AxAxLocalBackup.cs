// Stand-in for the ActiveX wizard control AxLocalBackupLib.AxAxLocalBackup (the local backup
// wizard of the local backup engine), which is not part of the project. Plain pages for a backup
// set (kind, files and folders, set file, exclusions, settings) and for a restore (set file or
// archive, files, destination, progress); the container shows the buttons and drives them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LocalBackupAPILib;
using LocalBackupLib;

namespace AxLocalBackupLib
{
	/// <summary>
	/// This stub is a plain UserControl, while an AxHost-based ActiveX wrapper hosts a real ActiveX
	/// control. Here no ActiveX control is created, and the wizard's pages and logic are ordinary
	/// Windows Forms code in this class.
	/// </summary>
	public class AxAxLocalBackup : UserControl, ISupportInitialize
	{
		public event _DAxLocalBackupEvents_BackupFinishedEventHandler BackupFinished;
		public event _DAxLocalBackupEvents_BackupStartedEventHandler BackupStarted;
		public event _DAxLocalBackupEvents_RestoreStartedEventHandler RestoreStarted;
		public event _DAxLocalBackupEvents_RestoreFinishedEventHandler RestoreFinished;
		public event _DAxLocalBackupEvents_DoShowScheduleEventHandler DoShowSchedule;
		public event EventHandler DoShowManageSchedule;
		public event _DAxLocalBackupEvents_WizardPageControlChangedEventHandler WizardPageControlChanged;
		public event _DAxLocalBackupEvents_WizardPageChangedEventHandler WizardPageChanged;
		public event _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler WizardButtonStateChanged;
		public event _DAxLocalBackupEvents_ConfirmDialogEventHandler ConfirmDialog;
		public event EventHandler OnCancel;

		/// <summary>
		/// One of the wizard's buttons as the container reads them by late binding.
		/// </summary>
		class WizardButton
		{
			public bool Visible { get; set; }
			public bool Enable { get; set; }
			public string CaptionString { get; set; }
			public Action OnClick;
			public void Click() { if (OnClick != null) OnClick(); }
		}

		readonly WizardButton[] buttons = new WizardButton[] { new WizardButton(), new WizardButton(), new WizardButton() };
		readonly Dictionary<_WizardPageEnum, Panel> pages = new Dictionary<_WizardPageEnum, Panel>();
		readonly Stack<_WizardPageEnum> history = new Stack<_WizardPageEnum>();
		_WizardPageEnum page = _WizardPageEnum.lbpNothing;
		/// <summary>The last page of the wizard's own flow (not the exclusion or settings page).</summary>
		_WizardPageEnum lastPage = _WizardPageEnum.lbpNothing;
		bool editing;

		// the set's settings, shown and saved by the exclusion and settings pages
		bool excludeHidden, excludeSystem, customFilter, password, splitting;
		string filters = "", passwordText = "";
		CompressionLevel compression = CompressionLevel.CompressionLevelNormal;
		decimal splitMB = 650;

		RadioButton rbFull, rbCreateIncremental, rbIncremental, rbOriginal, rbCustom;
		ListBox lstItems;
		TextBox txtPath, txtSetFile, txtFilters, txtPassword, txtRestoreFile, txtCustom, txtRestorePassword;
		CheckBox chkHidden, chkSystem, chkCustom, chkPassword, chkSplit, chkCurrentDate;
		ComboBox cmbCompression, cmbOverwrite;
		NumericUpDown numSplit;
		CheckedListBox clbRestoreFiles;
		ProgressBar progress;
		Label lblProgress;
		RestoreClass restore;
		volatile bool cancelRestore;
		bool restoring;

		public AxAxLocalBackup()
		{
			buttons[0].CaptionString = "Cancel";
			buttons[0].OnClick = CancelClicked;
			buttons[1].CaptionString = "<< Back";
			buttons[1].OnClick = BackClicked;
			buttons[2].OnClick = NextClicked;

			FlowLayoutPanel p = AddPage(_WizardPageEnum.LocalBackupModePage, "What kind of backup?");
			rbFull = AddRadio(p, "Full backup: every run stores all files", _WizardControlEnum.wizControlFullBackup);
			rbCreateIncremental = AddRadio(p, "New incremental backup: all files first, then only changed files", _WizardControlEnum.wizControlCreateIncremental);
			rbIncremental = AddRadio(p, "Next incremental backup of an existing backup set", _WizardControlEnum.wizControlIncrementalBackup);
			rbCreateIncremental.Checked = true;
			Button btnSchedules = AddButton(p, "Manage schedules...", delegate { if (DoShowManageSchedule != null) DoShowManageSchedule(this, EventArgs.Empty); });
			btnSchedules.Enter += delegate { RaiseControlChanged(_WizardControlEnum.wizControlSchedules); };

			p = AddPage(_WizardPageEnum.LocalBackupFilesetPage, "Files and folders to back up:");
			lstItems = new ListBox { Width = 460, Height = 160 };
			p.Controls.Add(lstItems);
			txtPath = AddText(p, "");
			AddButton(p, "Add", delegate { AddItem(txtPath.Text); });
			AddButton(p, "Browse file...", delegate { BrowseItem(new OpenFileDialog()); });
			AddButton(p, "Browse folder...", delegate { BrowseItem(new FolderBrowserDialog()); });
			AddButton(p, "Remove", delegate
			{
				if (lstItems.SelectedIndex >= 0)
					lstItems.Items.RemoveAt(lstItems.SelectedIndex);
				UpdateButtons();
			});

			p = AddPage(_WizardPageEnum.LocalBackupLocationPage, "Backup set file (its archives are written beside it):");
			txtSetFile = AddText(p, "");
			txtSetFile.TextChanged += delegate { UpdateButtons(); };
			AddButton(p, "Browse...", delegate
			{
				FileDialog dialog = rbIncremental.Checked ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
				dialog.Filter = "Backup sets (*.xml)|*.xml|All files|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					txtSetFile.Text = dialog.FileName;
			});

			p = AddPage(_WizardPageEnum.LocalBackupFileExcludePage, "Leave out of the backup:");
			chkHidden = AddCheck(p, "Hidden files and folders");
			chkSystem = AddCheck(p, "System files and folders");
			chkCustom = AddCheck(p, "Files and folders named like (e.g. *.tmp;*.bak):");
			txtFilters = AddText(p, "");

			p = AddPage(_WizardPageEnum.LocalBackupSettingsPage, "Compression:");
			cmbCompression = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
			cmbCompression.Items.AddRange(new object[] { "None", "Low", "Normal", "High" });
			p.Controls.Add(cmbCompression);
			chkPassword = AddCheck(p, "Protect with a password:");
			txtPassword = AddText(p, "");
			txtPassword.UseSystemPasswordChar = true;
			chkSplit = AddCheck(p, "Split archives into pieces of (MB):");
			numSplit = new NumericUpDown { Minimum = 1, Maximum = 1000000 };
			p.Controls.Add(numSplit);

			p = AddPage(_WizardPageEnum.LocalRestoreLocationPage, "Backup set file or archive to restore from:");
			txtRestoreFile = AddText(p, "");
			txtRestoreFile.TextChanged += delegate { UpdateButtons(); };
			AddButton(p, "Browse...", delegate
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = "Backup sets and archives (*.xml;*.zip;*.001)|*.xml;*.zip;*.001|All files|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					txtRestoreFile.Text = dialog.FileName;
			});

			p = AddPage(_WizardPageEnum.LocalRestoreFilesetPage, "Files to restore:");
			clbRestoreFiles = new CheckedListBox { Width = 460, Height = 220, CheckOnClick = true };
			clbRestoreFiles.ItemCheck += delegate { if (IsHandleCreated) BeginInvoke(new MethodInvoker(UpdateButtons)); };
			p.Controls.Add(clbRestoreFiles);

			p = AddPage(_WizardPageEnum.LocalRestoreDestPage, "Restore to:");
			rbOriginal = new RadioButton { Text = "The original location", AutoSize = true, Checked = true };
			rbCustom = new RadioButton { Text = "This folder:", AutoSize = true };
			p.Controls.Add(rbOriginal);
			p.Controls.Add(rbCustom);
			txtCustom = AddText(p, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Restored"));
			p.Controls.Add(new Label { Text = "When a file exists:", AutoSize = true });
			cmbOverwrite = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
			cmbOverwrite.Items.AddRange(new object[] { "Replace it", "Keep it", "Replace it when it is older" });
			cmbOverwrite.SelectedIndex = 2;
			p.Controls.Add(cmbOverwrite);
			chkCurrentDate = AddCheck(p, "Give restored files the current date");
			p.Controls.Add(new Label { Text = "Password (for a protected set):", AutoSize = true });
			txtRestorePassword = AddText(p, "");
			txtRestorePassword.UseSystemPasswordChar = true;

			p = AddPage(_WizardPageEnum.LocalRestoreProgressPage, "Restoring...");
			progress = new ProgressBar { Width = 460 };
			lblProgress = new Label { Width = 460, Height = 120 };
			p.Controls.Add(progress);
			p.Controls.Add(lblProgress);
		}

		#region page building
		FlowLayoutPanel AddPage(_WizardPageEnum id, string title)
		{
			FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Visible = false };
			panel.Controls.Add(new Label { Text = title, AutoSize = true });
			Controls.Add(panel);
			pages[id] = panel;
			return panel;
		}

		RadioButton AddRadio(Panel panel, string text, _WizardControlEnum ctrl)
		{
			RadioButton radio = new RadioButton { Text = text, AutoSize = true };
			radio.CheckedChanged += delegate { if (radio.Checked) RaiseControlChanged(ctrl); };
			panel.Controls.Add(radio);
			return radio;
		}

		static Button AddButton(Panel panel, string text, EventHandler click)
		{
			Button button = new Button { Text = text, AutoSize = true };
			button.Click += click;
			panel.Controls.Add(button);
			return button;
		}

		static TextBox AddText(Panel panel, string text)
		{
			TextBox box = new TextBox { Text = text, Width = 460 };
			panel.Controls.Add(box);
			return box;
		}

		static CheckBox AddCheck(Panel panel, string text)
		{
			CheckBox box = new CheckBox { Text = text, AutoSize = true };
			panel.Controls.Add(box);
			return box;
		}
		#endregion

		#region what the container reads
		/// <summary>
		/// In this stub OcxState is only stored. On an AxHost wrapper, the saved state is applied
		/// to the ActiveX control when that control is created.
		/// </summary>
		public AxHost.State OcxState { get; set; }

		public new bool RightToLeft
		{
			get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
			set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
		}

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub. On AxHost, EndInit completes the deferred
		/// initialization of the hosted control.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>The backup runner program, beside this library.</summary>
		public string BackupRunner
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(AxAxLocalBackup).Assembly.Location), "LocalBackupRunner.exe"); }
		}

		/// <summary>Cancel, Back, Next: objects with Visible, Enable, CaptionString and Click().</summary>
		public object CurrentWizardButtons
		{
			get { return buttons; }
		}

		public string GetFolderList() { return String.Join("|", Items(true).ToArray()); }
		public string GetFilelist() { return String.Join("|", Items(false).ToArray()); }

		/// <summary>0 full backups, 1 a new incremental set, 2 the next backup of an existing set.</summary>
		public int GetIsIncremental()
		{
			return rbFull.Checked ? 0 : rbCreateIncremental.Checked ? 1 : 2;
		}

		public string GetBackupName() { return Path.GetFileNameWithoutExtension(txtSetFile.Text); }

		List<string> Items(bool folders)
		{
			List<string> items = new List<string>();
			foreach (string item in lstItems.Items)
				if (Directory.Exists(item) == folders)
					items.Add(item);
			return items;
		}
		#endregion

		#region starting the wizard
		public void ShowBackupUI()
		{
			StartBackup(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Backups"), "Backup.xml"));
		}

		/// <summary>The backup wizard for a schedule being made: the set file is named after it.</summary>
		public void ShowManagedBackupUI(string scheduleName)
		{
			StartBackup(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Backups"), scheduleName + ".xml"));
		}

		void StartBackup(string setFile)
		{
			editing = false;
			lstItems.Items.Clear();
			txtSetFile.Text = setFile;
			history.Clear();
			ShowPage(_WizardPageEnum.LocalBackupModePage);
		}

		/// <summary>Loads a set file for editing its file set; 0 when it cannot be read.</summary>
		public int CreateBackupFromTemplate(string backupSetFile)
		{
			ErrorCode e;
			BackupSetFile set = BackupSetFile.Load(backupSetFile, out e);
			if (set == null)
				return 0;
			editing = true;
			txtSetFile.Text = set.FileName;
			rbFull.Checked = set.Type == BackupType.BackupTypeFull;
			rbCreateIncremental.Checked = !rbFull.Checked;
			LoadSettings(set);
			history.Clear();
			ShowPage(_WizardPageEnum.LocalBackupFilesetPage);
			return 1;
		}

		/// <summary>Back from the container's own steps: the wizard's last page again.</summary>
		public void ShowAfterScheduleSettingUI(int page)
		{
			ShowPage(lastPage);
		}

		public void ShowAddModifyFileExclusionFilters()
		{
			chkHidden.Checked = excludeHidden;
			chkSystem.Checked = excludeSystem;
			chkCustom.Checked = customFilter;
			txtFilters.Text = filters;
			ShowPage(_WizardPageEnum.LocalBackupFileExcludePage);
		}

		public void ShowMiscBackupSettings()
		{
			cmbCompression.SelectedIndex = (int)compression;
			chkPassword.Checked = password;
			txtPassword.Text = passwordText;
			chkSplit.Checked = splitting;
			numSplit.Value = splitMB;
			ShowPage(_WizardPageEnum.LocalBackupSettingsPage);
		}

		public void ShowRestoreUI()
		{
			history.Clear();
			ShowPage(_WizardPageEnum.LocalRestoreLocationPage);
		}

		/// <summary>The restore wizard for a given set file, at its file list.</summary>
		public void ShowRestoreFileUI(string backupFileName)
		{
			txtRestoreFile.Text = backupFileName;
			history.Clear();
			ShowPage(_WizardPageEnum.LocalRestoreLocationPage);
			NextClicked();
		}

		/// <summary>Stops a running restore and tells the container.</summary>
		public void Cancel()
		{
			cancelRestore = true;
			if (OnCancel != null)
				OnCancel(this, EventArgs.Empty);
		}
		#endregion

		#region pages and buttons
		void ShowPage(_WizardPageEnum id)
		{
			foreach (KeyValuePair<_WizardPageEnum, Panel> item in pages)
				item.Value.Visible = item.Key == id;
			_WizardPageEnum old = page;
			page = id;
			if (!Advanced)
				lastPage = id;
			UpdateButtons();
			if (WizardPageChanged != null)
				WizardPageChanged(this, new _DAxLocalBackupEvents_WizardPageChangedEvent(old, id));
		}

		bool Advanced
		{
			get { return page == _WizardPageEnum.LocalBackupFileExcludePage || page == _WizardPageEnum.LocalBackupSettingsPage; }
		}

		void UpdateButtons()
		{
			string caption = Advanced ? "Save" : "Next >>";
			bool enable = true;
			switch (page)
			{
				case _WizardPageEnum.LocalBackupFilesetPage:
					enable = lstItems.Items.Count > 0;
					if (editing)
						caption = "Finish";
					break;
				case _WizardPageEnum.LocalBackupLocationPage:
					enable = txtSetFile.Text.Trim() != "";
					break;
				case _WizardPageEnum.LocalRestoreLocationPage:
					enable = txtRestoreFile.Text.Trim() != "";
					break;
				case _WizardPageEnum.LocalRestoreFilesetPage:
					enable = clbRestoreFiles.CheckedItems.Count > 0;
					break;
				case _WizardPageEnum.LocalRestoreDestPage:
					caption = "Finish";
					break;
				case _WizardPageEnum.LocalRestoreProgressPage:
					caption = "Close";
					enable = !restoring;
					break;
			}
			SetButton(0, true, !restoring || page == _WizardPageEnum.LocalRestoreProgressPage, buttons[0].CaptionString);
			SetButton(1, history.Count > 0 && page != _WizardPageEnum.LocalRestoreProgressPage && !Advanced, true, buttons[1].CaptionString);
			SetButton(2, true, enable, caption);
		}

		void SetButton(uint pos, bool visible, bool enable, string caption)
		{
			WizardButton button = buttons[pos];
			if (button.Visible == visible && button.Enable == enable && button.CaptionString == caption)
				return;
			button.Visible = visible;
			button.Enable = enable;
			button.CaptionString = caption;
			if (WizardButtonStateChanged != null)
				WizardButtonStateChanged(this, new _DAxLocalBackupEvents_WizardButtonStateChangedEvent(pos));
		}

		void RaiseControlChanged(_WizardControlEnum ctrl)
		{
			if (WizardPageControlChanged != null)
				WizardPageControlChanged(this, new _DAxLocalBackupEvents_WizardPageControlChangedEvent(ctrl));
		}

		void GoTo(_WizardPageEnum id)
		{
			history.Push(page);
			ShowPage(id);
		}

		void BackClicked()
		{
			if (history.Count > 0)
				ShowPage(history.Pop());
		}

		/// <summary>On the exclusion and settings pages Cancel leaves them unsaved; elsewhere it cancels.</summary>
		void CancelClicked()
		{
			if (Advanced)
				RaiseDoShowSchedule();
			else
				Cancel();
		}

		void NextClicked()
		{
			if (!buttons[2].Enable)
				return;
			switch (page)
			{
				case _WizardPageEnum.LocalBackupModePage:
					GoTo(rbIncremental.Checked ? _WizardPageEnum.LocalBackupLocationPage : _WizardPageEnum.LocalBackupFilesetPage);
					if (rbIncremental.Checked)
						RaiseControlChanged(_WizardControlEnum.wizControlSelectExisting);
					break;
				case _WizardPageEnum.LocalBackupFilesetPage:
					if (editing)
						RaiseDoShowSchedule();
					else
						GoTo(_WizardPageEnum.LocalBackupLocationPage);
					break;
				case _WizardPageEnum.LocalBackupLocationPage:
					if (ChooseSetFile())
						RaiseDoShowSchedule();
					break;
				case _WizardPageEnum.LocalBackupFileExcludePage:
					excludeHidden = chkHidden.Checked;
					excludeSystem = chkSystem.Checked;
					customFilter = chkCustom.Checked;
					filters = txtFilters.Text;
					RaiseDoShowSchedule();
					break;
				case _WizardPageEnum.LocalBackupSettingsPage:
					compression = (CompressionLevel)Math.Max(0, cmbCompression.SelectedIndex);
					password = chkPassword.Checked && txtPassword.Text != "";
					passwordText = txtPassword.Text;
					splitting = chkSplit.Checked;
					splitMB = numSplit.Value;
					RaiseDoShowSchedule();
					break;
				case _WizardPageEnum.LocalRestoreLocationPage:
					if (OpenRestore())
						GoTo(_WizardPageEnum.LocalRestoreFilesetPage);
					break;
				case _WizardPageEnum.LocalRestoreFilesetPage:
					GoTo(_WizardPageEnum.LocalRestoreDestPage);
					break;
				case _WizardPageEnum.LocalRestoreDestPage:
					GoTo(_WizardPageEnum.LocalRestoreProgressPage);
					StartRestore();
					break;
				case _WizardPageEnum.LocalRestoreProgressPage:
					if (RestoreFinished != null)
						RestoreFinished(this, new _DAxLocalBackupEvents_RestoreFinishedEvent(true, 0, lblProgress.Text));
					break;
			}
		}

		/// <summary>Tells the container the set is chosen, with the runner's mode and set file.</summary>
		void RaiseDoShowSchedule()
		{
			if (DoShowSchedule != null)
				DoShowSchedule(this, new _DAxLocalBackupEvents_DoShowScheduleEvent("\"" + (rbFull.Checked ? "full" : "incremental") + "\" \"" + Path.GetFullPath(txtSetFile.Text.Trim()) + "\""));
		}
		#endregion

		#region backup set
		void AddItem(string path)
		{
			path = path.Trim();
			if (!File.Exists(path) && !Directory.Exists(path))
			{
				MessageBox.Show(this, "No such file or folder: " + path, "Local backup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			path = Path.GetFullPath(path);
			if (!lstItems.Items.Contains(path))
				lstItems.Items.Add(path);
			txtPath.Text = "";
			UpdateButtons();
		}

		void BrowseItem(CommonDialog dialog)
		{
			if (dialog.ShowDialog(this) == DialogResult.OK)
				AddItem(dialog is OpenFileDialog ? ((OpenFileDialog)dialog).FileName : ((FolderBrowserDialog)dialog).SelectedPath);
		}

		/// <summary>
		/// An existing set must be readable (its files become the list); a new set over an existing
		/// file is confirmed through ConfirmDialog.
		/// </summary>
		bool ChooseSetFile()
		{
			string file = txtSetFile.Text.Trim();
			if (rbIncremental.Checked)
			{
				ErrorCode e;
				BackupSetFile set = BackupSetFile.Load(file, out e);
				if (set == null)
				{
					MessageBox.Show(this, "This is not a backup set: " + file + " (" + e + ")", "Local backup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				LoadSettings(set);
				return true;
			}
			if (File.Exists(file) && ConfirmDialog != null)
			{
				_DAxLocalBackupEvents_ConfirmDialogEvent confirm = new _DAxLocalBackupEvents_ConfirmDialogEvent((int)MessageBoxButtons.YesNo, file, (int)DialogResult.No);
				ConfirmDialog(this, confirm);
				return confirm.lpResult == (int)DialogResult.Yes;
			}
			return true;
		}

		void LoadSettings(BackupSetFile set)
		{
			lstItems.Items.Clear();
			List<KeyValuePair<string, FileSetNodeType>> leaves = new List<KeyValuePair<string, FileSetNodeType>>();
			set.Root.GetLeaves(null, leaves);
			foreach (KeyValuePair<string, FileSetNodeType> leaf in leaves)
				lstItems.Items.Add(leaf.Key);
			excludeHidden = set.ExcludeHidden;
			excludeSystem = set.ExcludeSystem;
			customFilter = set.CustomFilterEnabled;
			filters = String.Join(";", set.CustomFilter);
			compression = set.Compression;
			password = set.PasswordHash != "";
			passwordText = "";
			splitting = set.Splitting;
			splitMB = Math.Max(1, set.SplittingSize / (1024 * 1024));
		}

		/// <summary>
		/// Writes the backup set file (a new set, or the edited one) and raises BackupFinished; the
		/// next backup of an existing set writes nothing. A failure is shown and nothing is raised.
		/// </summary>
		public void SaveScheduledFileset()
		{
			string file = Path.GetFullPath(txtSetFile.Text.Trim());
			if (BackupStarted != null)
				BackupStarted(this, new _DAxLocalBackupEvents_BackupStartedEvent(file));
			ErrorCode e = ErrorCode.NO_ERROR;
			if (!rbIncremental.Checked || editing)
			{
				CreateBackupSetClass creator = new CreateBackupSetClass();
				if (editing)
					creator.Open(file, out e);
				FileSetNode root;
				creator.GetRootFileSetNode(out root, out e);
				root.RemoveAllChildren(ref e);
				foreach (string item in lstItems.Items)
					((FileSetNodeClass)root).AddPath(item, Directory.Exists(item) ? FileSetNodeType.FileSetNodeType_Directory : FileSetNodeType.FileSetNodeType_File);
				creator.SetExcludeHidden(excludeHidden, out e);
				creator.SetExcludeSystem(excludeSystem, out e);
				creator.EnableCustomExclusionFilter(customFilter, out e);
				creator.SetCustomExclusionFilter(filters.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries), out e);
				creator.SetCompressionLevel(compression, out e);
				creator.EnableSplitting(splitting, out e);
				creator.SetSlpittingSize((ulong)splitMB * 1024 * 1024, out e);
				if (!editing || passwordText != "")
					creator.EnablePasswordProtection(password, passwordText, out e);
				if (e == ErrorCode.NO_ERROR)
				{
					// an edited set that could not be opened fails here (not opened for editing)
					string saved;
					if (editing)
						creator.SaveBackupSet(BackupType.DIFFERENTIAL, out saved, out e);
					else
						((CreateBackupSet)creator).CreateBackupSet(file, rbFull.Checked ? BackupType.BackupTypeFull : BackupType.BackupTypeIncremental, ref e);
				}
			}
			if (e != ErrorCode.NO_ERROR)
			{
				MessageBox.Show(this, "The backup set could not be saved: " + e, "Local backup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (BackupFinished != null)
				BackupFinished(this, new _DAxLocalBackupEvents_BackupFinishedEvent(false, 0, file));
		}
		#endregion

		#region restore
		bool OpenRestore()
		{
			ErrorCode e = ErrorCode.NO_ERROR;
			restore = new RestoreClass();
			restore.Open(txtRestoreFile.Text.Trim(), ref e);
			if (e != ErrorCode.NO_ERROR)
			{
				MessageBox.Show(this, "Cannot restore from " + txtRestoreFile.Text + " (" + e + ")", "Local restore", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			FileSetNode root = null;
			restore.GetRootFileSetNode(ref root, ref e);
			List<KeyValuePair<string, FileSetNodeType>> files = new List<KeyValuePair<string, FileSetNodeType>>();
			((FileSetNodeClass)root).GetLeaves(null, files);
			clbRestoreFiles.Items.Clear();
			foreach (KeyValuePair<string, FileSetNodeType> file in files)
				clbRestoreFiles.Items.Add(file.Key, true);
			return true;
		}

		void StartRestore()
		{
			ErrorCode e = ErrorCode.NO_ERROR;
			FileSetNode root = null;
			restore.GetRootFileSetNode(ref root, ref e);
			root.RemoveAllChildren(ref e);
			foreach (string item in clbRestoreFiles.CheckedItems)
				((FileSetNodeClass)root).AddPath(item, FileSetNodeType.FileSetNodeType_File);
			restore.set_OverwriteMode(ref e, new OverwriteMode[] { OverwriteMode.OverwriteModeAll, OverwriteMode.OverwriteModeNone, OverwriteMode.OverwriteModeOlder }[cmbOverwrite.SelectedIndex]);
			restore.set_OriginalLocation(ref e, rbOriginal.Checked);
			restore.set_CustomLocation(ref e, txtCustom.Text.Trim());
			restore.set_CurrentDateAndTime(ref e, chkCurrentDate.Checked);
			restore.set_Password(ref e, txtRestorePassword.Text);
			List<string> failed = new List<string>();
			restore.OnProgress += delegate(uint current, uint total, bool init, string item)
			{
				BeginInvoke(new MethodInvoker(delegate
				{
					progress.Maximum = (int)Math.Max(total, 1);
					progress.Value = (int)Math.Min(current, total);
					lblProgress.Text = item;
				}));
			};
			restore.OnFailedProgress += delegate(int hResult, string item) { lock (failed) failed.Add(item + ": " + new Win32Exception(hResult).Message); };
			restore.IsCancelled += delegate(out bool cancelled) { cancelled = cancelRestore; };
			cancelRestore = false;
			restoring = true;
			UpdateButtons();
			string file = txtRestoreFile.Text.Trim();
			if (RestoreStarted != null)
				RestoreStarted(this, new _DAxLocalBackupEvents_RestoreStartedEvent(file));
			Thread worker = new Thread(delegate()
			{
				ErrorCode result = ErrorCode.NO_ERROR;
				restore.Save(ref result);
				BeginInvoke(new MethodInvoker(delegate
				{
					restoring = false;
					progress.Value = progress.Maximum;
					lblProgress.Text = result != ErrorCode.NO_ERROR ? "The restore failed: " + result :
						failed.Count > 0 ? "Restored, but these files failed:\r\n" + String.Join("\r\n", failed.ToArray()) : "The files are restored.";
					UpdateButtons();
					if (RestoreFinished != null)
						RestoreFinished(this, new _DAxLocalBackupEvents_RestoreFinishedEvent(false, (int)result, lblProgress.Text));
				}));
			});
			worker.IsBackground = true;
			worker.Start();
		}
		#endregion
	}
}
