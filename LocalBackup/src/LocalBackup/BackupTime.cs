using System;
using System.Drawing;
using System.Windows.Forms;
using CyveTix;
using NordaRix;
using SOSLibrary.TaskSheduler;
using TaskScheduler;

namespace LocalBackup
{
	/// <summary>
	/// The schedule page of the local backup wizard: the name of the backup set's task and the time
	/// it runs. A new backup may go without a schedule (Create_AllowDisable); a schedule made from
	/// the schedule list must have one (Create); Edit changes a saved task (LoadScheduler).
	/// </summary>
	public class BackupTime : UserControl
	{
		public enum ShedulerMode
		{
			Create_AllowDisable,
			Create,
			Edit
		}

		private Label lblHeader;
		private Label lblName;
		private TextBox txtName;
		private CheckBox chkDisable;
		private BaseSheduleEdit ucSchedule;
		private ShedulerMode _shedulerMode;
		/// <summary>
		/// The name of the task loaded for editing; keeping it needs no confirmation.
		/// </summary>
		private string _loadedName = string.Empty;

		/// <summary>
		/// Asks for the Next button: enabled while there is a name or no schedule is made.
		/// </summary>
		public event ChangeButtonEventHandler ChangeButton;

		public BackupTime()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			lblHeader = new Label();
			lblHeader.Font = new Font(this.Font, FontStyle.Bold);
			lblHeader.SetBounds(10, 10, 500, 20);
			lblName = new Label();
			lblName.Text = "Name of the scheduled backup:";
			lblName.SetBounds(10, 40, 500, 18);
			txtName = new TextBox();
			txtName.SetBounds(10, 60, 400, 21);
			txtName.TextChanged += new EventHandler(Value_Changed);
			chkDisable = new CheckBox();
			chkDisable.Text = "Do not schedule this backup (back up only now)";
			chkDisable.SetBounds(10, 90, 500, 22);
			chkDisable.CheckedChanged += new EventHandler(Value_Changed);
			ucSchedule = ScheduleFactory.Instance.CreateSheduleEdit();
			ucSchedule.Location = new Point(10, 120);
			this.Controls.AddRange(new Control[] { lblHeader, lblName, txtName, chkDisable, ucSchedule });
			this.Size = new Size(525, 322);
			ShedulerEditMode = ShedulerMode.Create_AllowDisable;
		}

		public string ScheduleName
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}

		/// <summary>
		/// True when the user chose to make no schedule; only a new backup offers that choice.
		/// </summary>
		public bool DisableSchedule
		{
			get { return _shedulerMode == ShedulerMode.Create_AllowDisable && chkDisable.Checked; }
			set { chkDisable.Checked = value; }
		}

		public ShedulerMode ShedulerEditMode
		{
			get { return _shedulerMode; }
			set
			{
				_shedulerMode = value;
				chkDisable.Visible = value == ShedulerMode.Create_AllowDisable;
				lblHeader.Text = value == ShedulerMode.Edit ? Properties.Resources.EditSchedule : Properties.Resources.CreateSchedule;
				ShowEnabled();
			}
		}

		/// <summary>
		/// Shows a saved task: its name and the time of its first trigger. A trigger the editor
		/// cannot show throws NotSupportedException and leaves the page as it was.
		/// </summary>
		public void LoadScheduler(TaskScheduler.Task task)
		{
			TaskTimeBase time = TaskTimeBase.CreateTaskTime(task.Triggers[0]);
			_loadedName = task.Name;
			ScheduleName = task.Name;
			ucSchedule.Value = time;
		}

		public TaskTimeBase GetTaskTime()
		{
			return ucSchedule.Value;
		}

		/// <summary>
		/// A schedule needs a name; a name that another saved task has is taken only when the user
		/// agrees to replace that task.
		/// </summary>
		public bool AllowNext()
		{
			if (DisableSchedule)
				return true;
			string name = ScheduleName.Trim();
			if (name == string.Empty)
				return false;
			if ((_shedulerMode != ShedulerMode.Edit || name != _loadedName) && new Scheduler().LoadTask(name) != null)
			{
				return SOSMessageBox.Show(this, string.Format(Properties.Resources.MB_EditTask_TaskExists, name),
					Properties.Resources.MB_EditTask_Replace, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			}
			return true;
		}

		public void OnChangeButton()
		{
			if (ChangeButton != null)
				ChangeButton(this, new ChangeButtonEventArgs(null, DisableSchedule || ScheduleName.Trim() != string.Empty, true));
		}

		public void SetTransparent()
		{
			this.BackColor = Color.Transparent;
			lblHeader.BackColor = Color.Transparent;
			lblName.BackColor = Color.Transparent;
			chkDisable.BackColor = Color.Transparent;
			ucSchedule.SetTransparent();
		}

		private void ShowEnabled()
		{
			txtName.Enabled = !DisableSchedule;
			ucSchedule.Enabled = !DisableSchedule;
		}

		private void Value_Changed(object sender, EventArgs e)
		{
			ShowEnabled();
			// The page asks for the button only while it is shown; the container sets the button
			// itself when it shows the page.
			if (this.Visible)
				OnChangeButton();
		}
	}
}
