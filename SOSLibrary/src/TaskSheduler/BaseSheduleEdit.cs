/*
 * Edits a schedule in a UserControl built entirely in code. A frequency combo picks which of the
 * interval, day-of-month and weekday fields show, and the Value getter builds a TaskTimeOnce,
 * TaskTimeDaily, TaskTimeWeekly or TaskTimeMonthly from the date, the time and those fields. The
 * setter fills the fields with _loading raised so that the change handlers stay silent, then lays
 * out the fields and raises ValueChanged. Field changes and weekday clicks raise ValueChanged only
 * when not loading, and a change of the combo also lays out the fields again.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TaskScheduler;

namespace SOSLibrary.TaskSheduler
{
	/// <summary>
	/// Edits a TaskTimeBase: once, every n days, on days of every n weeks, or on a day of every
	/// month, at a time of day from a start date. ValueChanged follows every change.
	/// </summary>
	public class BaseSheduleEdit : UserControl
	{
		private ComboBox cmbFrequency;
		private DateTimePicker dtpTime;
		private DateTimePicker dtpDate;
		private Label lblRun;
		private Label lblAt;
		private Label lblFrom;
		private Label lblEvery;
		private NumericUpDown nudInterval;
		private NumericUpDown nudDay;
		private Label lblUnit;
		/// <summary>
		/// Indexed by DayOfWeek value (0 is Sunday, 6 is Saturday); bit n of the weekly mask is
		/// chkDays[n].
		/// </summary>
		private CheckBox[] chkDays = new CheckBox[7];
		/// <summary>
		/// True while the Value setter writes the fields, so Control_Changed and
		/// chkDay_CheckedChanged ignore the events those writes raise.
		/// </summary>
		private bool _loading;

		public event EventHandler ValueChanged;

		public BaseSheduleEdit()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.Size = new Size(400, 90);

			lblRun = NewLabel("Run", 0, 8, 35);
			cmbFrequency = new ComboBox();
			cmbFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbFrequency.Items.AddRange(new object[] { "Once", "Daily", "Weekly", "Monthly" });
			cmbFrequency.SetBounds(35, 5, 85, 21);
			lblAt = NewLabel("at", 125, 8, 20);
			dtpTime = new DateTimePicker();
			dtpTime.Format = DateTimePickerFormat.Custom;
			dtpTime.CustomFormat = "HH:mm";
			dtpTime.ShowUpDown = true;
			dtpTime.SetBounds(145, 5, 95, 21);
			lblFrom = NewLabel("from", 245, 8, 35);
			dtpDate = new DateTimePicker();
			dtpDate.Format = DateTimePickerFormat.Short;
			dtpDate.SetBounds(280, 5, 115, 21);

			lblEvery = NewLabel("every", 0, 36, 45);
			nudInterval = new NumericUpDown();
			nudInterval.Minimum = 1;
			nudInterval.Maximum = 365;
			nudInterval.SetBounds(45, 33, 50, 21);
			nudDay = new NumericUpDown();
			nudDay.Minimum = 1;
			nudDay.Maximum = 31;
			// nudInterval and nudDay share the same bounds; ShowFrequency shows at most one of
			// them.
			nudDay.SetBounds(45, 33, 50, 21);
			lblUnit = NewLabel("day(s)", 100, 36, 100);

			this.Controls.AddRange(new Control[] { lblRun, cmbFrequency, lblAt, dtpTime, lblFrom, dtpDate, lblEvery, nudInterval, nudDay, lblUnit });
			for (int day = 0; day < 7; day++)
			{
				chkDays[day] = new CheckBox();
				// The current culture's short day name; the row always begins with Sunday,
				// whatever the culture's first day of the week.
				chkDays[day].Text = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)day);
				chkDays[day].SetBounds(day * 57, 62, 55, 21);
				chkDays[day].CheckedChanged += new EventHandler(chkDay_CheckedChanged);
				this.Controls.Add(chkDays[day]);
			}

			cmbFrequency.SelectedIndexChanged += new EventHandler(Control_Changed);
			dtpTime.ValueChanged += new EventHandler(Control_Changed);
			dtpDate.ValueChanged += new EventHandler(Control_Changed);
			nudInterval.ValueChanged += new EventHandler(Control_Changed);
			nudDay.ValueChanged += new EventHandler(Control_Changed);

			// Daily, every day, at 20:00 today; this runs the setter, and the ValueChanged it
			// raises has no subscriber yet.
			this.Value = new TaskTimeDaily(DateTime.Today.AddHours(20), 1);
		}

		private Label NewLabel(string text, int x, int y, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(x, y, width, 18);
			return label;
		}

		public TaskTimeBase Value
		{
			get
			{
				// Only the date of dtpDate and the hour and minute of dtpTime count: a picked time
				// of 20:15:37 gives 20:15:00 on the chosen day.
				DateTime start = dtpDate.Value.Date + new TimeSpan(dtpTime.Value.Hour, dtpTime.Value.Minute, 0);
				// Index 1 and an unselected combo (-1) both fall to the default, daily.
				switch (cmbFrequency.SelectedIndex)
				{
					case 0:
						return new TaskTimeOnce(start);
					case 2:
						int days = 0;
						for (int day = 0; day < 7; day++)
						{
							if (chkDays[day].Checked)
								days |= 1 << day;
						}
						return new TaskTimeWeekly(start, (DaysOfTheWeek)days, (short)nudInterval.Value);
					case 3:
						return new TaskTimeMonthly(start, (int)nudDay.Value);
					default:
						return new TaskTimeDaily(start, (short)nudInterval.Value);
				}
			}
			set
			{
				_loading = true;
				// Raised first because ShowFrequency may have left it at 52; a daily interval
				// above 52 would make NumericUpDown throw ArgumentOutOfRangeException.
				nudInterval.Maximum = 365;
				dtpDate.Value = value.StartTime.Date;
				dtpTime.Value = value.StartTime;
				if (value is TaskTimeOnce)
					cmbFrequency.SelectedIndex = 0;
				else if (value is TaskTimeDaily)
				{
					cmbFrequency.SelectedIndex = 1;
					nudInterval.Value = ((TaskTimeDaily)value).DaysInterval;
				}
				else if (value is TaskTimeWeekly)
				{
					TaskTimeWeekly weekly = (TaskTimeWeekly)value;
					cmbFrequency.SelectedIndex = 2;
					nudInterval.Value = weekly.WeeksInterval;
					for (int day = 0; day < 7; day++)
						chkDays[day].Checked = ((int)weekly.WeekDays & (1 << day)) != 0;
				}
				else
				{
					cmbFrequency.SelectedIndex = 3;
					nudDay.Value = ((TaskTimeMonthly)value).DayOfMonth;
				}
				// Cleared before ShowFrequency, so a weekday it checks, or an interval it clamps
				// to 52, raises ValueChanged through the handlers, before the one raised next.
				_loading = false;
				ShowFrequency();
				OnValueChanged();
			}
		}

		/// <summary>
		/// Lets the page's background show through the editor.
		/// </summary>
		public void SetTransparent()
		{
			this.BackColor = Color.Transparent;
			foreach (Control control in this.Controls)
			{
				// Only labels and checkboxes; the combo, pickers and numeric boxes keep their
				// colours.
				if (control is Label || control is CheckBox)
					control.BackColor = Color.Transparent;
			}
		}

		/// <summary>
		/// Shows the fields of the chosen frequency. A weekly schedule keeps at least one day: the
		/// start date's day when none is checked.
		/// </summary>
		private void ShowFrequency()
		{
			int frequency = cmbFrequency.SelectedIndex;
			lblEvery.Visible = frequency != 0;
			lblEvery.Text = frequency == 3 ? "on day" : "every";
			nudInterval.Visible = frequency == 1 || frequency == 2;
			// Lowering Maximum to 52 clamps a larger interval down to 52, which raises the numeric
			// box's ValueChanged.
			nudInterval.Maximum = frequency == 2 ? 52 : 365;
			nudDay.Visible = frequency == 3;
			lblUnit.Visible = frequency == 1 || frequency == 2;
			lblUnit.Text = frequency == 2 ? "week(s) on" : "day(s)";
			bool anyDay = false;
			foreach (CheckBox chk in chkDays)
			{
				chk.Visible = frequency == 2;
				anyDay |= chk.Checked;
			}
			// A start date on a Tuesday checks chkDays[2].
			if (frequency == 2 && !anyDay)
				chkDays[(int)dtpDate.Value.DayOfWeek].Checked = true;
		}

		private void Control_Changed(object sender, EventArgs e)
		{
			if (_loading)
				return;
			// Only a change of frequency lays the fields out again.
			if (sender == cmbFrequency)
				ShowFrequency();
			OnValueChanged();
		}

		private void chkDay_CheckedChanged(object sender, EventArgs e)
		{
			if (_loading)
				return;
			CheckBox chk = (CheckBox)sender;
			// Unchecking the last checked day is undone: setting Checked back runs this handler
			// again, which raises ValueChanged once, and the return skips a second one.
			if (!chk.Checked && Array.TrueForAll(chkDays, delegate(CheckBox c) { return !c.Checked; }))
			{
				chk.Checked = true;
				return;
			}
			OnValueChanged();
		}

		protected virtual void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
