/*
 * A Windows Forms control that collects search criteria and turns them into both an RTF summary
 * and a Filter object. The user types a filename part and a size and picks a file type and a size
 * comparison, while the host supplies a date limit through SelectedDate. Every text change, combo
 * change, validation and date set calls UpdateDescriptionText. That method rebuilds the summary
 * text and a fresh Filter, then raises ChangedFilter. Hosts read FilterDescription and
 * SearchFilter in response, and the remaining properties forward colors, fonts, titles and
 * visibility to child controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SOSLibrary;
using System.Text;
using SOSLibrary.SosClasses;

namespace CyveTix.Recovery
{
	public class SearchFiles	: UserControl
	{
		private NordaRix.ValidatorControls.ValidatedTextBox txtFilename;
		private NordaRix.SilentComboBox cmbType;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.Label lbFilename;
		private NordaRix.ValidatorControls.ValidatedTextBox txtSize;
		private System.Windows.Forms.Label lbSize;
		private System.ComponentModel.Container components = null;
		private NordaRix.SilentComboBox cmbCompare;
		/// <summary>
		/// Backs ForeColor and starts at the system control-text color; the child labels only
		/// receive it once the setter runs.
		/// </summary>
		private Color _foreColor =  SystemColors.ControlText;
		/// <summary>
		/// Sentinel meaning "no date limit"; UpdateDescriptionText compares against this exact
		/// value, so both must stay the same.
		/// </summary>
		private DateTime selectedDate = new DateTime(2999,12,31);
		private NordaRix.ValidatorControls.ConcreteConditions.DigitInputCondition condDigitInput;
		private NordaRix.ValidatorControls.ConcreteConditions.FilenameInputCondition condFilenameInput;
		private NordaRix.ValidatorControls.ConcreteConditions.FilenameValidateCondition condFilenameValidate;
		private string _filterDescription = String.Empty;
		/// <summary>
		/// Replaced by the constructor's first rebuild, so this initial Filter is never what a host
		/// reads.
		/// </summary>
		private Filter _searchFilter = new Filter();
		private NordaRix.InfoBox lblDescription;

		public SearchFiles()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// These styles give double-buffered user painting that redraws on every resize, which
			// suits the transparent background set below.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			// Must come before the transparent BackColor below; a Control rejects a transparent
			// BackColor unless this style is set.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// All four ARGB components are zero, so the control is fully transparent; this
			// overrides the Control color that InitializeComponent assigned.
			this.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			// UpdateDescriptionText casts cmbType.SelectedItem to FileTypeWrapper and reads
			// FileExt, so the combo needs a selected item before the first rebuild.
			FilesTypes.FillComboBoxByFilesTypes(cmbType);
			// The size switches accept only the items "=", ">" and "<" and throw
			// NotSupportedException otherwise, so this index and the resource item texts must keep
			// matching those literals.
			cmbCompare.SelectedIndex = 2;
			// Builds the summary and filter once, so FilterDescription and SearchFilter hold
			// values before any user edit.
			UpdateDescriptionText(new Object(),new EventArgs());
		}

		/// <summary>
		/// Only an explicit dispose (disposing true) releases the designer components; the base
		/// call handles the control itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SearchFiles));
			this.lblDescription = new NordaRix.InfoBox();
			this.txtFilename = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condFilenameInput = new NordaRix.ValidatorControls.ConcreteConditions.FilenameInputCondition();
			this.condFilenameValidate = new NordaRix.ValidatorControls.ConcreteConditions.FilenameValidateCondition();
			this.cmbType = new NordaRix.SilentComboBox();
			this.lbFilename = new System.Windows.Forms.Label();
			this.lbType = new System.Windows.Forms.Label();
			this.txtSize = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condDigitInput = new NordaRix.ValidatorControls.ConcreteConditions.DigitInputCondition();
			this.lbSize = new System.Windows.Forms.Label();
			this.cmbCompare = new NordaRix.SilentComboBox();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.AccessibleDescription = resources.GetString("lblDescription.AccessibleDescription");
			this.lblDescription.AccessibleName = resources.GetString("lblDescription.AccessibleName");
			this.lblDescription.AllowBold = false;
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDescription.Anchor")));
			this.lblDescription.AutoScroll = ((bool)(resources.GetObject("lblDescription.AutoScroll")));
			this.lblDescription.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lblDescription.AutoScrollMargin")));
			this.lblDescription.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lblDescription.AutoScrollMinSize")));
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblDescription.BackgroundImage")));
			this.lblDescription.BorderColor = System.Drawing.Color.Black;
			this.lblDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDescription.Dock")));
			this.lblDescription.Enabled = ((bool)(resources.GetObject("lblDescription.Enabled")));
			this.lblDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblDescription.Font")));
			this.lblDescription.ImageMarginLeft = 10;
			this.lblDescription.ImageMarginTop = 10;
			this.lblDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDescription.ImeMode")));
			this.lblDescription.InfoImage = null;
			this.lblDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblDescription.Location")));
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDescription.RightToLeft")));
			this.lblDescription.Rtf = "";
			this.lblDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblDescription.Size")));
			this.lblDescription.TabIndex = ((int)(resources.GetObject("lblDescription.TabIndex")));
			this.lblDescription.TextMarginRigth = 20;
			this.lblDescription.TextMarginTop = 15;
			this.lblDescription.Visible = ((bool)(resources.GetObject("lblDescription.Visible")));
			// 
			// txtFilename
			// 
			this.txtFilename.AccessibleDescription = resources.GetString("txtFilename.AccessibleDescription");
			this.txtFilename.AccessibleName = resources.GetString("txtFilename.AccessibleName");
			this.txtFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFilename.Anchor")));
			this.txtFilename.AutoScroll = ((bool)(resources.GetObject("txtFilename.AutoScroll")));
			this.txtFilename.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtFilename.AutoScrollMargin")));
			this.txtFilename.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtFilename.AutoScrollMinSize")));
			this.txtFilename.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFilename.BackgroundImage")));
			this.txtFilename.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFilename.Dock")));
			this.txtFilename.Enabled = ((bool)(resources.GetObject("txtFilename.Enabled")));
			this.txtFilename.Font = ((System.Drawing.Font)(resources.GetObject("txtFilename.Font")));
			this.txtFilename.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFilename.ImeMode")));
			this.txtFilename.InputCondition = this.condFilenameInput;
			this.txtFilename.Location = ((System.Drawing.Point)(resources.GetObject("txtFilename.Location")));
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.PasswordChar = '\0';
			this.txtFilename.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFilename.RightToLeft")));
			this.txtFilename.Size = ((System.Drawing.Size)(resources.GetObject("txtFilename.Size")));
			this.txtFilename.TabIndex = ((int)(resources.GetObject("txtFilename.TabIndex")));
			this.txtFilename.Text = resources.GetString("txtFilename.Text");
			this.txtFilename.ValidatingCondition = this.condFilenameValidate;
			this.txtFilename.ValidatingName = resources.GetString("txtFilename.ValidatingName");
			this.txtFilename.Visible = ((bool)(resources.GetObject("txtFilename.Visible")));
			this.txtFilename.TextChanged += new System.EventHandler(this.UpdateDescriptionText);
			this.txtFilename.Validated += new System.EventHandler(this.txtFilename_Validated);
			// 
			// condFilenameInput
			// 
			this.condFilenameInput.CustomError = resources.GetString("condFilenameInput.CustomError");
			// 
			// condFilenameValidate
			// 
			this.condFilenameValidate.CustomError = resources.GetString("condFilenameValidate.CustomError");
			// 
			// cmbType
			// 
			this.cmbType.AccessibleDescription = resources.GetString("cmbType.AccessibleDescription");
			this.cmbType.AccessibleName = resources.GetString("cmbType.AccessibleName");
			this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbType.Anchor")));
			this.cmbType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbType.BackgroundImage")));
			this.cmbType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbType.Dock")));
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.DropDownWidth = 250;
			this.cmbType.Enabled = ((bool)(resources.GetObject("cmbType.Enabled")));
			this.cmbType.Font = ((System.Drawing.Font)(resources.GetObject("cmbType.Font")));
			this.cmbType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbType.ImeMode")));
			this.cmbType.IntegralHeight = ((bool)(resources.GetObject("cmbType.IntegralHeight")));
			this.cmbType.ItemHeight = ((int)(resources.GetObject("cmbType.ItemHeight")));
			this.cmbType.Location = ((System.Drawing.Point)(resources.GetObject("cmbType.Location")));
			this.cmbType.MaxDropDownItems = ((int)(resources.GetObject("cmbType.MaxDropDownItems")));
			this.cmbType.MaxLength = ((int)(resources.GetObject("cmbType.MaxLength")));
			this.cmbType.Name = "cmbType";
			this.cmbType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbType.RightToLeft")));
			this.cmbType.Size = ((System.Drawing.Size)(resources.GetObject("cmbType.Size")));
			this.cmbType.TabIndex = ((int)(resources.GetObject("cmbType.TabIndex")));
			this.cmbType.Text = resources.GetString("cmbType.Text");
			this.cmbType.Visible = ((bool)(resources.GetObject("cmbType.Visible")));
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.UpdateDescriptionText);
			// 
			// lbFilename
			// 
			this.lbFilename.AccessibleDescription = resources.GetString("lbFilename.AccessibleDescription");
			this.lbFilename.AccessibleName = resources.GetString("lbFilename.AccessibleName");
			this.lbFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbFilename.Anchor")));
			this.lbFilename.AutoSize = ((bool)(resources.GetObject("lbFilename.AutoSize")));
			this.lbFilename.BackColor = System.Drawing.Color.Transparent;
			this.lbFilename.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbFilename.Dock")));
			this.lbFilename.Enabled = ((bool)(resources.GetObject("lbFilename.Enabled")));
			this.lbFilename.Font = ((System.Drawing.Font)(resources.GetObject("lbFilename.Font")));
			this.lbFilename.Image = ((System.Drawing.Image)(resources.GetObject("lbFilename.Image")));
			this.lbFilename.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFilename.ImageAlign")));
			this.lbFilename.ImageIndex = ((int)(resources.GetObject("lbFilename.ImageIndex")));
			this.lbFilename.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbFilename.ImeMode")));
			this.lbFilename.Location = ((System.Drawing.Point)(resources.GetObject("lbFilename.Location")));
			this.lbFilename.Name = "lbFilename";
			this.lbFilename.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbFilename.RightToLeft")));
			this.lbFilename.Size = ((System.Drawing.Size)(resources.GetObject("lbFilename.Size")));
			this.lbFilename.TabIndex = ((int)(resources.GetObject("lbFilename.TabIndex")));
			this.lbFilename.Text = resources.GetString("lbFilename.Text");
			this.lbFilename.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFilename.TextAlign")));
			this.lbFilename.Visible = ((bool)(resources.GetObject("lbFilename.Visible")));
			// 
			// lbType
			// 
			this.lbType.AccessibleDescription = resources.GetString("lbType.AccessibleDescription");
			this.lbType.AccessibleName = resources.GetString("lbType.AccessibleName");
			this.lbType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbType.Anchor")));
			this.lbType.AutoSize = ((bool)(resources.GetObject("lbType.AutoSize")));
			this.lbType.BackColor = System.Drawing.Color.Transparent;
			this.lbType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbType.Dock")));
			this.lbType.Enabled = ((bool)(resources.GetObject("lbType.Enabled")));
			this.lbType.Font = ((System.Drawing.Font)(resources.GetObject("lbType.Font")));
			this.lbType.Image = ((System.Drawing.Image)(resources.GetObject("lbType.Image")));
			this.lbType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbType.ImageAlign")));
			this.lbType.ImageIndex = ((int)(resources.GetObject("lbType.ImageIndex")));
			this.lbType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbType.ImeMode")));
			this.lbType.Location = ((System.Drawing.Point)(resources.GetObject("lbType.Location")));
			this.lbType.Name = "lbType";
			this.lbType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbType.RightToLeft")));
			this.lbType.Size = ((System.Drawing.Size)(resources.GetObject("lbType.Size")));
			this.lbType.TabIndex = ((int)(resources.GetObject("lbType.TabIndex")));
			this.lbType.Text = resources.GetString("lbType.Text");
			this.lbType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbType.TextAlign")));
			this.lbType.Visible = ((bool)(resources.GetObject("lbType.Visible")));
			this.lbType.Click += new System.EventHandler(this.lbType_Click);
			// 
			// txtSize
			// 
			this.txtSize.AccessibleDescription = resources.GetString("txtSize.AccessibleDescription");
			this.txtSize.AccessibleName = resources.GetString("txtSize.AccessibleName");
			this.txtSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSize.Anchor")));
			this.txtSize.AutoScroll = ((bool)(resources.GetObject("txtSize.AutoScroll")));
			this.txtSize.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtSize.AutoScrollMargin")));
			this.txtSize.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtSize.AutoScrollMinSize")));
			this.txtSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSize.BackgroundImage")));
			this.txtSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSize.Dock")));
			this.txtSize.Enabled = ((bool)(resources.GetObject("txtSize.Enabled")));
			this.txtSize.Font = ((System.Drawing.Font)(resources.GetObject("txtSize.Font")));
			this.txtSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSize.ImeMode")));
			this.txtSize.InputCondition = this.condDigitInput;
			this.txtSize.Location = ((System.Drawing.Point)(resources.GetObject("txtSize.Location")));
			this.txtSize.Name = "txtSize";
			this.txtSize.PasswordChar = '\0';
			this.txtSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSize.RightToLeft")));
			this.txtSize.Size = ((System.Drawing.Size)(resources.GetObject("txtSize.Size")));
			this.txtSize.TabIndex = ((int)(resources.GetObject("txtSize.TabIndex")));
			this.txtSize.Text = resources.GetString("txtSize.Text");
			this.txtSize.ValidatingCondition = null;
			this.txtSize.ValidatingName = resources.GetString("txtSize.ValidatingName");
			this.txtSize.Visible = ((bool)(resources.GetObject("txtSize.Visible")));
			this.txtSize.TextChanged += new System.EventHandler(this.UpdateDescriptionText);
			this.txtSize.Validated += new System.EventHandler(this.txtSize_Validated);
			// 
			// condDigitInput
			// 
			this.condDigitInput.CustomError = resources.GetString("condDigitInput.CustomError");
			// 
			// lbSize
			// 
			this.lbSize.AccessibleDescription = resources.GetString("lbSize.AccessibleDescription");
			this.lbSize.AccessibleName = resources.GetString("lbSize.AccessibleName");
			this.lbSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSize.Anchor")));
			this.lbSize.AutoSize = ((bool)(resources.GetObject("lbSize.AutoSize")));
			this.lbSize.BackColor = System.Drawing.Color.Transparent;
			this.lbSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSize.Dock")));
			this.lbSize.Enabled = ((bool)(resources.GetObject("lbSize.Enabled")));
			this.lbSize.Font = ((System.Drawing.Font)(resources.GetObject("lbSize.Font")));
			this.lbSize.Image = ((System.Drawing.Image)(resources.GetObject("lbSize.Image")));
			this.lbSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSize.ImageAlign")));
			this.lbSize.ImageIndex = ((int)(resources.GetObject("lbSize.ImageIndex")));
			this.lbSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSize.ImeMode")));
			this.lbSize.Location = ((System.Drawing.Point)(resources.GetObject("lbSize.Location")));
			this.lbSize.Name = "lbSize";
			this.lbSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSize.RightToLeft")));
			this.lbSize.Size = ((System.Drawing.Size)(resources.GetObject("lbSize.Size")));
			this.lbSize.TabIndex = ((int)(resources.GetObject("lbSize.TabIndex")));
			this.lbSize.Text = resources.GetString("lbSize.Text");
			this.lbSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSize.TextAlign")));
			this.lbSize.Visible = ((bool)(resources.GetObject("lbSize.Visible")));
			// 
			// cmbCompare
			// 
			this.cmbCompare.AccessibleDescription = resources.GetString("cmbCompare.AccessibleDescription");
			this.cmbCompare.AccessibleName = resources.GetString("cmbCompare.AccessibleName");
			this.cmbCompare.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbCompare.Anchor")));
			this.cmbCompare.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbCompare.BackgroundImage")));
			this.cmbCompare.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbCompare.Dock")));
			this.cmbCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCompare.Enabled = ((bool)(resources.GetObject("cmbCompare.Enabled")));
			this.cmbCompare.Font = ((System.Drawing.Font)(resources.GetObject("cmbCompare.Font")));
			this.cmbCompare.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbCompare.ImeMode")));
			this.cmbCompare.IntegralHeight = ((bool)(resources.GetObject("cmbCompare.IntegralHeight")));
			this.cmbCompare.ItemHeight = ((int)(resources.GetObject("cmbCompare.ItemHeight")));
			this.cmbCompare.Items.AddRange(new object[] {
															resources.GetString("cmbCompare.Items"),
															resources.GetString("cmbCompare.Items1"),
															resources.GetString("cmbCompare.Items2")});
			this.cmbCompare.Location = ((System.Drawing.Point)(resources.GetObject("cmbCompare.Location")));
			this.cmbCompare.MaxDropDownItems = ((int)(resources.GetObject("cmbCompare.MaxDropDownItems")));
			this.cmbCompare.MaxLength = ((int)(resources.GetObject("cmbCompare.MaxLength")));
			this.cmbCompare.Name = "cmbCompare";
			this.cmbCompare.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbCompare.RightToLeft")));
			this.cmbCompare.Size = ((System.Drawing.Size)(resources.GetObject("cmbCompare.Size")));
			this.cmbCompare.TabIndex = ((int)(resources.GetObject("cmbCompare.TabIndex")));
			this.cmbCompare.Text = resources.GetString("cmbCompare.Text");
			this.cmbCompare.Visible = ((bool)(resources.GetObject("cmbCompare.Visible")));
			this.cmbCompare.SelectedIndexChanged += new System.EventHandler(this.UpdateDescriptionText);
			// 
			// SearchFiles
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cmbCompare);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtFilename);
			this.Controls.Add(this.cmbType);
			this.Controls.Add(this.lbFilename);
			this.Controls.Add(this.lbType);
			this.Controls.Add(this.txtSize);
			this.Controls.Add(this.lbSize);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SearchFiles";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sender and e are ignored. It builds four phrases (size, date, type, name) from resource
		/// formats, substitutes them into the description template, shows the result, then builds a
		/// new Filter from the same inputs.
		/// </summary>
		private void UpdateDescriptionText(object sender, EventArgs e)
		{
			// ftw feeds both the type phrase, through its string formatting, and Filter.FileType.
			FileTypeWrapper ftw = ((FileTypeWrapper)cmbType.SelectedItem);
			
			string Size, Date, Type, Name;
			// An empty size box means no size limit; any other text goes through the comparison
			// switch.
			if(txtSize.Text.Length == 0)
				Size = Properties.Resources.SearchFiles_SizeAny;
			else
			{
				// The same three-way switch appears again for the Filter bounds, so the two must
				// change together.
				switch((string)cmbCompare.SelectedItem)
				{
					case "=":
						Size = String.Format(Properties.Resources.SearchFiles_SizeEqual,txtSize.Text);
						break;
					case ">":
						Size = String.Format(Properties.Resources.SearchFiles_SizeMore,txtSize.Text);
						break;
					case "<":
						Size = String.Format(Properties.Resources.SearchFiles_SizeLess,txtSize.Text);
						break;
					default:
						throw new NotSupportedException();
				}
			}
			
			// A SelectedDate with a time part matches neither special case and falls through to
			// the formatted date.
			if(selectedDate == DateTime.Today)
				Date = Properties.Resources.SearchFiles_DateToday;
			else if(selectedDate == new DateTime(2999,12,31))
				Date = Properties.Resources.SearchFiles_DateAny;
			else
				Date = String.Format(Properties.Resources.SearchFiles_Date,selectedDate.ToString("d MMMM yyyy"));
			
			// Index 0 selects the "any type" wording only; the Filter still takes that item's
			// FileExt.
			Type = (cmbType.SelectedIndex == 0 ? Properties.Resources.SearchFiles_TypeFileAny : 
				String.Format(Properties.Resources.SearchFiles_TypeFile,ftw));

			// Whitespace-only input counts as no name; the filter gets the trimmed text, and the
			// summary shows it untrimmed.
			Name = (txtFilename.Text.Trim().Length == 0 ? Properties.Resources.SearchFiles_NameFileAny :
				String.Format(Properties.Resources.SearchFiles_NameFile,txtFilename.Text));

			// Replace substitutes every occurrence of a token, and a token absent from the
			// template just leaves that phrase out.
			string rtfDesc = Properties.Resources.SearchFiles_Description.Replace("{$SIZE}",Size);
			rtfDesc = rtfDesc.Replace("{$DATE}",Date);
			rtfDesc = rtfDesc.Replace("{$TYPE}",Type);
			rtfDesc = rtfDesc.Replace("{$FILENAME}",Name);

			// The same RTF string goes to the InfoBox and to FilterDescription, so hosts receive
			// markup rather than plain text.
			lblDescription.Rtf = rtfDesc;
			lblDescription.Update();
			_filterDescription = rtfDesc;
			// A new Filter replaces the old one, so a reference taken earlier from SearchFilter
			// keeps the previous settings.
			_searchFilter = new Filter();
			_searchFilter.FileNamePart = txtFilename.Text.Trim();
			_searchFilter.FileType = ftw.FileExt;
			// The lower bound is fixed; only the upper bound follows SelectedDate.
			_searchFilter.FirstDate = new DateTime(1900,1,1);
			_searchFilter.LastDate = selectedDate;

			if(txtSize.Text.Length == 0)
			{
				_searchFilter.MinSize = 0;
				// This fixed constant serves as the no-upper-limit value here and in the ">" case.
				_searchFilter.MaxSize = 8223372036854775807L;
			}
			else
			{
				// Digits-only input can still exceed Int32, and Convert.ToInt32 then throws
				// OverflowException.
				int currentSize = Convert.ToInt32(txtSize.Text);
				switch((string)cmbCompare.SelectedItem)
				{
					case "=":
						// "=" gives a one-value range: "= 512" sets both bounds to 512.
						_searchFilter.MinSize = currentSize;
						_searchFilter.MaxSize = currentSize;
						break;
					case ">":
						// "> 100" sets MinSize to exactly 100, unlike "<", which subtracts one.
						_searchFilter.MinSize = currentSize;
						_searchFilter.MaxSize = 8223372036854775807L;
						break;
					case "<":
						_searchFilter.MinSize = 0;
						// "<" is strict, so the bound is one less: "< 100" gives 0 to 99, and "<
						// 0" gives a maximum of -1.
						_searchFilter.MaxSize = currentSize - 1;
						break;
					default:
						throw new NotSupportedException();
				}
			}

			// Raised only after the description and filter are both rebuilt, so handlers read
			// current values.
			OnChangedFilter();
			// Processes pending paints of this control right away, after the handlers have run.
			this.Update();
		}

		#region OnChangedFilter event
		/// <summary>
		/// Fires on every text change, combo change, validation and date set, so one edit can raise
		/// it more than once.
		/// </summary>
		public event System.EventHandler ChangedFilter;
		/// <summary>
		/// Sends this control as sender and no data, so handlers read SearchFilter and
		/// FilterDescription directly.
		/// </summary>
		protected virtual void OnChangedFilter()
		{
			if(ChangedFilter != null)
				ChangedFilter(this, EventArgs.Empty);
		}
		#endregion

		//-- Properties --//

		#region public string FilterDescription
		public string FilterDescription
		{
			get
			{
				return _filterDescription;
			}
		}
		#endregion

		private void lbType_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Passes its arguments through, though UpdateDescriptionText does not read them.
		/// </summary>
		private void txtFilename_Validated(object sender, System.EventArgs e)
		{
			UpdateDescriptionText(sender,e);
		}

		private void txtSize_Validated(object sender, System.EventArgs e)
		{
			UpdateDescriptionText(sender,e);
		}

		#region public Filter SearchFilter
		/// <summary>
		/// Not null once the constructor has run, because the field starts with a Filter and is
		/// only ever replaced with a new one.
		/// </summary>
		public Filter SearchFilter
		{
			get { return _searchFilter; }
		}
		#endregion

		#region public DateTime SelectedDate
		/// <summary>
		/// Write-only; DateTime.Today shows the "today" wording and 31 Dec 2999 means any date.
		/// </summary>
		public DateTime SelectedDate
		{
			// Rebuilds immediately, so setting it raises ChangedFilter even when the value is
			// unchanged.
			set
			{
				selectedDate = value;
				UpdateDescriptionText(new Object(),new EventArgs());
			}
		}
		#endregion

		#region public override Color ForeColor
		/// <summary>
		/// Returns the stored field rather than the base ForeColor.
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return _foreColor;
			}
			// Stored in a field instead of the base property, so only the four controls below
			// change color.
			set
			{
				_foreColor = value;
				lblDescription.ForeColor = value;
				lbFilename.ForeColor = value;
				lbType.ForeColor = value;
				lbSize.ForeColor = value;
			}
		}
		#endregion

		#region public Color TextBoxForeColor
		/// <summary>
		/// The getter reads only txtFilename; the setter colors both text boxes and cmbType, but
		/// not cmbCompare.
		/// </summary>
		public Color TextBoxForeColor
		{
			get
			{
				return txtFilename.ForeColor;
			}
			set
			{
				txtFilename.ForeColor = value;
				cmbType.ForeColor = value;
				txtSize.ForeColor = value;
			}
		}
		#endregion

		#region public bool BoldLabels
		public bool BoldLabels
		{
			get
			{
				// Reports only lbFilename; the setter keeps all three labels alike.
				return lbFilename.Font.Bold;
			}
			set
			{
				// Each call creates new Font objects with a fixed face, size and character set,
				// replacing the resource fonts; only the style differs between the branches.
				if(value)
				{
					lbFilename.Font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(204)));
					lbSize.Font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(204)));
					lbType.Font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(204)));
				}
				else
				{
					lbFilename.Font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(204)));
					lbSize.Font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(204)));
					lbType.Font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(204)));
				}
			}
		}
		#endregion

		#region public bool ShowDescription
		/// <summary>
		/// Only hides the InfoBox; the summary and the filter keep being rebuilt while it is
		/// hidden.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool ShowDescription
		{
			get
			{
				return lblDescription.Visible;
			}
			set
			{
				lblDescription.Visible = value;
			}
		}
		#endregion

		#region public InfoBox DescriptionBox
		/// <summary>
		/// Content serialization lets the designer save the InfoBox's own properties through this
		/// read-only property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NordaRix.InfoBox DescriptionBox
		{
			get
			{
				return lblDescription;
			}
		}
		#endregion

		#region public string SizeTitle
		/// <summary>
		/// Writes the label text directly; the RTF summary wording comes from separate resources
		/// and does not follow these titles.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string SizeTitle
		{
			get
			{
				return lbSize.Text;
			}
			set
			{
				lbSize.Text = value;
			}
		}
		#endregion

		#region public string TypeTitle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string TypeTitle
		{
			get
			{
				return lbType.Text;
			}
			set
			{
				lbType.Text = value;
			}
		}
		#endregion

		#region public string FileNameTitle
		/// <summary>
		/// Like the other title properties, this changes only the visible label and leaves the
		/// filter untouched.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string FileNameTitle
		{
			get
			{
				return lbFilename.Text;
			}
			set
			{
				lbFilename.Text = value;
			}
		}
		#endregion
	}
}
