/*
 * Edits one schedule row: its name plus a recurrence pattern built from a set of controls that are
 * all shown for every pattern type. Initialize reads the row's stored recurrence XML, or a fresh
 * TaskRecurrence, into the controls and clamps each value to its control's range. GetRecurrence
 * builds a new TaskRecurrence from the controls. Save validates the input, writes the name, XML
 * and type back into the same row and raises RowUpdated. Initialize must come first, because Save
 * does nothing while no row is held.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Editor of one facility schedule: its name and its recurrence pattern (a TaskRecurrence,
	/// stored as its XML in Recurrence; FREQ_INT_ID keeps the pattern's recurrence type). Save
	/// raises RowUpdated with the filled row, Cancel raises Cancelled.
	/// </summary>
	public class ucEMRRecurrence : UserControl
	{
		public event EventHandler<RecurrenceEventArgs> RowUpdated;
		public event EventHandler Cancelled;

		/// <summary>
		/// This is the row being edited. Save writes into it in place, and RowUpdated passes the
		/// same row on.
		/// </summary>
		private dsEMRRecurrence.EMRRecurrenceRow row;
		private TextBox txtName = new TextBox();
		private ComboBox cboType = new ComboBox();
		private NumericUpDown numInterval = new NumericUpDown();
		private NumericUpDown numDayOfMonth = new NumericUpDown();
		private ComboBox cboInstance = new ComboBox();
		private ComboBox cboMonth = new ComboBox();
		/// <summary>
		/// Checkbox i stands for bit i of DayOfWeekMask: Sunday is bit 0 (value 1) and Saturday is
		/// bit 6 (value 64).
		/// </summary>
		private CheckBox[] chkDays = new CheckBox[7];
		private DateTimePicker dtpStartTime = new DateTimePicker();
		private Label lblDescription = new Label();
		private Button btnSave = new Button();
		private Button btnCancel = new Button();

		public ucEMRRecurrence()
		{
			int y = 8;
			AddLabel("Name", y); txtName.Name = "txtName"; Place(txtName, y, 300); y += 30;
			AddLabel("Recurs", y); cboType.Name = "cboType"; cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			// Index = TaskRecurrence's recurrence type (see TaskRecurrence.GetDescription).
			cboType.Items.AddRange(new object[] { "Every N days", "Every week day", "Day X of every N months", "The Nth week day of every N months", "Every N weeks on days", "Yearly on a day", "Yearly on the Nth week day" });
			Place(cboType, y, 300); y += 30;
			// Initialize clamps the interval to this range of 1 to 365, so a stored interval
			// outside it is shown, and saved again, at the nearest bound.
			AddLabel("Every (N)", y); numInterval.Name = "numInterval"; numInterval.Minimum = 1; numInterval.Maximum = 365; Place(numInterval, y, 70);
			Label l = new Label { Text = "Day of month", Left = 200, Top = y + 3, AutoSize = true }; Controls.Add(l);
			numDayOfMonth.Name = "numDayOfMonth"; numDayOfMonth.Minimum = 1; numDayOfMonth.Maximum = 31; numDayOfMonth.Left = 290; numDayOfMonth.Top = y; numDayOfMonth.Width = 60; Controls.Add(numDayOfMonth);
			y += 30;
			AddLabel("Week / month", y); cboInstance.Name = "cboInstance"; cboInstance.DropDownStyle = ComboBoxStyle.DropDownList;
			// The list index is Instance minus 1, so "Last" stands for Instance 5.
			cboInstance.Items.AddRange(new object[] { "First", "Second", "Third", "Fourth", "Last" }); Place(cboInstance, y, 100);
			cboMonth.Name = "cboMonth"; cboMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMonth.Items.AddRange(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.MonthNames);
			// MonthNames has 13 entries. Removing the 13th leaves January to December at indexes 0
			// to 11, which map to MonthOfYear 1 to 12.
			cboMonth.Items.RemoveAt(12); cboMonth.Left = 220; cboMonth.Top = y; cboMonth.Width = 130; Controls.Add(cboMonth);
			y += 30;
			AddLabel("Days", y);
			string[] names = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
			for (int i = 0; i < 7; i++)
			{
				chkDays[i] = new CheckBox { Text = names[i], Name = "chk" + names[i], Left = 110 + i * 55, Top = y, Width = 55 };
				Controls.Add(chkDays[i]);
			}
			y += 30;
			AddLabel("Start time", y); dtpStartTime.Name = "dtpStartTime"; dtpStartTime.Format = DateTimePickerFormat.Time; dtpStartTime.ShowUpDown = true; Place(dtpStartTime, y, 120); y += 30;
			lblDescription.Name = "lblDescription"; lblDescription.Left = 10; lblDescription.Top = y; lblDescription.Width = 600; lblDescription.Height = 40; Controls.Add(lblDescription);
			y += 44;
			btnSave.Text = "Save"; btnSave.Name = "btnSave"; btnSave.Left = 110; btnSave.Top = y; btnSave.Click += btnSave_Click; Controls.Add(btnSave);
			// Cancel only raises Cancelled and leaves the row untouched.
			btnCancel.Text = "Cancel"; btnCancel.Name = "btnCancel"; btnCancel.Left = 200; btnCancel.Top = y; btnCancel.Click += (s, e) => { if (Cancelled != null) Cancelled(this, EventArgs.Empty); };
			Controls.Add(btnCancel);
			Size = new System.Drawing.Size(780, 310);
		}

		private void AddLabel(string text, int y)
		{
			Controls.Add(new Label { Text = text, Left = 10, Top = y + 3, AutoSize = true });
		}

		private void Place(Control c, int y, int width)
		{
			c.Left = 110; c.Top = y; c.Width = width; Controls.Add(c);
		}

		/// <summary>Shows the row's name and pattern (a new row: every day).</summary>
		public void Initialize(dsEMRRecurrence.EMRRecurrenceRow dataRow)
		{
			// A row whose Recurrence is null or empty gets the defaults of a new TaskRecurrence.
			row = dataRow;
			TaskRecurrence recurrence = new TaskRecurrence();
			if (!row.IsRecurrenceNull() && row.Recurrence.Length > 0)
				recurrence.LoadRecurrence(row.Recurrence);
			txtName.Text = row.IsNameNull() ? "" : row.Name;
			// NumericUpDown.Value throws when it is given a value outside Minimum and Maximum, so
			// each value is clamped first. For example, Interval 0 becomes 1, DayOfMonth 40
			// becomes 31, Instance 0 selects "First" and MonthOfYear 0 selects January.
			cboType.SelectedIndex = Math.Max(0, Math.Min(6, recurrence.RecurrenceType));
			numInterval.Value = Math.Max(1, Math.Min(365, recurrence.Interval));
			numDayOfMonth.Value = Math.Max(1, Math.Min(31, recurrence.DayOfMonth));
			cboInstance.SelectedIndex = Math.Max(0, Math.Min(4, recurrence.Instance - 1));
			cboMonth.SelectedIndex = Math.Max(0, Math.Min(11, recurrence.MonthOfYear - 1));
			for (int i = 0; i < 7; i++)
				chkDays[i].Checked = (recurrence.DayOfWeekMask & (1 << i)) != 0;
			// Only the time of day is kept. It is placed on today's date so the picker can show
			// it.
			dtpStartTime.Value = DateTime.Today.Add(recurrence.StartTime.TimeOfDay);
			lblDescription.Text = recurrence.GetDescription();
		}

		/// <summary>The pattern the controls describe.</summary>
		public TaskRecurrence GetRecurrence()
		{
			TaskRecurrence recurrence = new TaskRecurrence();
			// The list index is the recurrence type itself, following the order of the items in
			// cboType.
			recurrence.RecurrenceType = cboType.SelectedIndex;
			recurrence.Interval = (int)numInterval.Value;
			recurrence.DayOfMonth = (int)numDayOfMonth.Value;
			// Index plus 1 undoes the minus 1 applied in Initialize. For example, index 4 ("Last")
			// gives Instance 5.
			recurrence.Instance = cboInstance.SelectedIndex + 1;
			recurrence.MonthOfYear = cboMonth.SelectedIndex + 1;
			int mask = 0;
			for (int i = 0; i < 7; i++)
				if (chkDays[i].Checked) mask |= 1 << i;
			recurrence.DayOfWeekMask = mask;
			recurrence.NoEndDate = true;
			recurrence.PatternStartDate = DateTime.Today;
			recurrence.StartTime = DateTime.Today.Add(dtpStartTime.Value.TimeOfDay);
			return recurrence;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (row == null)
				return;
			if (txtName.Text.Trim().Length == 0)
			{
				MessageBox.Show("You must enter a name for the schedule.");
				return;
			}
			TaskRecurrence recurrence = GetRecurrence();
			// The relative monthly, weekly and relative yearly types need at least one day ticked.
			// The other types ignore the mask, so an empty mask passes for them.
			if ((recurrence.RecurrenceType == (int)RecurType.MonthlyRelative || recurrence.RecurrenceType == (int)RecurType.Weekly || recurrence.RecurrenceType == (int)RecurType.YearlyRelative) && recurrence.DayOfWeekMask == 0)
			{
				MessageBox.Show("You must select at least one day.");
				return;
			}
			row.Name = txtName.Text.Trim();
			row.Recurrence = recurrence.GetRecurrence();
			// FREQ_INT_ID holds the same recurrence type as the saved XML.
			row.FREQ_INT_ID = recurrence.RecurrenceType;
			if (row.IsFacilityIDNull())
				row.FacilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			// The description is refreshed before RowUpdated is raised, so handlers see the label
			// already matching the saved pattern.
			lblDescription.Text = recurrence.GetDescription();
			if (RowUpdated != null)
				RowUpdated(this, new RecurrenceEventArgs(row));
		}
	}
}
