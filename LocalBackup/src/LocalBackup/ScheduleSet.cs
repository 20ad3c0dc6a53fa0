/*
 * Lists the saved local backup tasks and lets the user pick one. Each of the three buttons raises
 * PressButton with its kind, read from the button's Tag, and the chosen row's task, or null for
 * New. LoadData fills the list and then updates the edit buttons to match the now empty selection.
 * The control changes nothing itself; the PressButton handler decides what each kind does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOSLibrary.TaskSheduler;

namespace LocalBackup
{
	/// <summary>
	/// The list of the saved local backup sets (their scheduled tasks) with the buttons that edit
	/// the chosen set's schedule or file set, or make a new scheduled set.
	/// </summary>
	public class ScheduleSet : UserControl
	{
		public enum TypeButton
		{
			EditSchedule,
			EditFileSet,
			New
		}

		public class ButtonEventArgs : EventArgs
		{
			private TypeButton _typeExit;
			private TaskScheduler.Task _schedule;

			public ButtonEventArgs(TypeButton typeExit, TaskScheduler.Task schedule)
			{
				_typeExit = typeExit;
				_schedule = schedule;
			}

			public TypeButton TypeExit
			{
				get { return _typeExit; }
			}

			/// <summary>
			/// The chosen set's task; null for New.
			/// </summary>
			public TaskScheduler.Task Schedule
			{
				get { return _schedule; }
			}
		}

		public delegate void ButtonEventHandler(object sender, ButtonEventArgs args);

		public event ButtonEventHandler PressButton;

		private ListView lvwSets;
		private Button btnEditSchedule;
		private Button btnEditFileSet;
		private Button btnNew;

		public ScheduleSet()
		{
			lvwSets = new ListView();
			lvwSets.View = View.Details;
			lvwSets.FullRowSelect = true;
			lvwSets.HideSelection = false;
			lvwSets.MultiSelect = false;
			lvwSets.Columns.Add("Name", 130);
			lvwSets.Columns.Add("Schedule", 190);
			lvwSets.Columns.Add("Backup set", 180);
			lvwSets.SetBounds(10, 10, 505, 260);
			lvwSets.SelectedIndexChanged += new EventHandler(lvwSets_SelectedIndexChanged);
			btnEditSchedule = NewButton("Edit schedule", 10, TypeButton.EditSchedule);
			btnEditFileSet = NewButton("Edit file set", 130, TypeButton.EditFileSet);
			btnNew = NewButton("New", 250, TypeButton.New);
			this.Controls.AddRange(new Control[] { lvwSets, btnEditSchedule, btnEditFileSet, btnNew });
			this.Size = new Size(525, 322);
		}

		private Button NewButton(string text, int x, TypeButton type)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(x, 280, 110, 25);
			// The Tag carries the kind, so one Click handler serves all three buttons.
			button.Tag = type;
			button.Click += new EventHandler(Button_Click);
			return button;
		}

		/// <summary>
		/// Lists the saved local backup tasks: name, time and backup set file.
		/// </summary>
		public void LoadData()
		{
			lvwSets.Items.Clear();
			foreach (TaskScheduler.Task task in TaskService.GetTasksLocalBackup())
			{
				string mode;
				string file;
				LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out mode, out file);
				// A row shows the task's name, the text of its first trigger's time and the backup
				// set file parsed from the task's parameters; the Tag keeps the task for the
				// buttons.
				ListViewItem item = new ListViewItem(new string[] { task.Name, TaskTimeBase.CreateTaskTime(task.Triggers[0]).ToString(), file });
				item.Tag = task;
				lvwSets.Items.Add(item);
			}
			// Called directly so that the edit buttons match the selection after the list is
			// refilled.
			lvwSets_SelectedIndexChanged(lvwSets, EventArgs.Empty);
		}

		private void lvwSets_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Editing needs exactly one chosen row; New is never disabled here.
			btnEditSchedule.Enabled = lvwSets.SelectedItems.Count == 1;
			btnEditFileSet.Enabled = lvwSets.SelectedItems.Count == 1;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			TypeButton type = (TypeButton)((Button)sender).Tag;
			// The edit buttons are enabled only with one chosen row, so SelectedItems[0] exists
			// when they are clicked; New sends no task.
			TaskScheduler.Task task = type == TypeButton.New ? null : (TaskScheduler.Task)lvwSets.SelectedItems[0].Tag;
			if (PressButton != null)
				PressButton(this, new ButtonEventArgs(type, task));
		}
	}
}
