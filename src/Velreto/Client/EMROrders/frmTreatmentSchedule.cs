/*
 * Manages the recurring schedules of one order. Initialize loads the facility's named schedules
 * into the combo after a leading new-pattern entry. RefreshSchedules then reads the order's
 * schedules, keeps only recurring ones not yet ended, and adds a readable Pattern column. Picking
 * a combo entry starts the recurrence editor on a copy of that schedule; when the editor reports
 * an updated row, SaveSchedule inserts the schedule and resets the editor. End Schedule ends the
 * selected schedule, and the changed flag makes Close return OK only after a save or an end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Schedules an order's tasks: lists the order's schedules (EMROrder.OrderScheduleSelect), adds
	/// one with a recurrence pattern (started from one of the facility's named schedules, or typed)
	/// through EMR.EMRScheduleInsert, and ends a schedule (EMR.EMRScheduleEndTask). TaskCount is the
	/// number of schedules in force (recurring, not ended) when the dialog closes; OK when something was saved.
	/// </summary>
	public class frmTreatmentSchedule : Form
	{
		private int EMROrderID;
		private string Description;
		private int OrderType;
		private int GeneralOrderType;
		private int ResidentID;
		private int EpisodeID;
		private bool ScheduleNotRequired;
		private bool changed;
		private SecurityContext sContext;
		private DataTable dtSchedules;
		/// <summary>
		/// Facility schedules, in the same order as combo entries 1 onward; entry 0 is the
		/// new-pattern placeholder.
		/// </summary>
		private dsEMRRecurrence facilitySchedules = new dsEMRRecurrence();

		private Label lblOrder = new Label();
		private DataGridView dgSchedules = new DataGridView();
		private ComboBox cmbFacilitySchedule = new ComboBox();
		private Button btnEnd = new Button();
		private Button btnClose = new Button();
		private ucEMRRecurrence ucRecurrence = new ucEMRRecurrence();

		public frmTreatmentSchedule()
		{
			Text = "Schedule Order";
			lblOrder.Name = "lblOrder";
			lblOrder.SetBounds(10, 8, 760, 20);
			lblOrder.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
			dgSchedules.Name = "dgSchedules";
			dgSchedules.SetBounds(10, 32, 760, 120);
			dgSchedules.ReadOnly = true;
			dgSchedules.AllowUserToAddRows = false;
			dgSchedules.RowHeadersVisible = false;
			dgSchedules.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgSchedules.MultiSelect = false;
			dgSchedules.AutoGenerateColumns = false;
			dgSchedules.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgSchedules.Columns.Add(new DataGridViewTextBoxColumn { Name = "Description", HeaderText = "Schedule", DataPropertyName = "Description", FillWeight = 30 });
			dgSchedules.Columns.Add(new DataGridViewTextBoxColumn { Name = "Pattern", HeaderText = "Pattern", DataPropertyName = "Pattern", FillWeight = 70 });
			btnEnd.Name = "btnEnd";
			btnEnd.Text = "End Schedule";
			btnEnd.SetBounds(10, 158, 110, 25);
			btnEnd.Click += new EventHandler(btnEnd_Click);
			Controls.Add(new Label { Text = "New schedule from", Left = 140, Top = 163, AutoSize = true });
			cmbFacilitySchedule.Name = "cmbFacilitySchedule";
			cmbFacilitySchedule.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbFacilitySchedule.SetBounds(260, 159, 300, 21);
			cmbFacilitySchedule.SelectedIndexChanged += new EventHandler(cmbFacilitySchedule_SelectedIndexChanged);
			ucRecurrence.Name = "ucRecurrence";
			ucRecurrence.Location = new System.Drawing.Point(0, 190);
			ucRecurrence.RowUpdated += new EventHandler<RecurrenceEventArgs>(ucRecurrence_RowUpdated);
			// Cancelling in the editor restarts it on an empty pattern.
			ucRecurrence.Cancelled += new EventHandler(delegate(object s, EventArgs e) { NewRecurrence(null); });
			btnClose.Name = "btnClose";
			btnClose.Text = "Close";
			btnClose.SetBounds(680, 505, 90, 25);
			btnClose.Click += new EventHandler(delegate(object s, EventArgs e) { DialogResult = changed ? DialogResult.OK : DialogResult.Cancel; });
			Controls.AddRange(new Control[] { lblOrder, dgSchedules, btnEnd, cmbFacilitySchedule, ucRecurrence, btnClose });
			ClientSize = new System.Drawing.Size(790, 540);
		}

		/// <summary>Number of schedules the order has.</summary>
		public int TaskCount
		{
			// Counts only the schedules kept by the last RefreshSchedules, that is, those in
			// force; 0 before Initialize.
			get { return dtSchedules == null ? 0 : dtSchedules.Rows.Count; }
		}

		public void Initialize(int EMROrderID, string Description, int OrderType, int GeneralOrderType, int ResidentID, int EpisodeID, bool ScheduleNotRequired)
		{
			this.EMROrderID = EMROrderID;
			this.Description = Description;
			this.OrderType = OrderType;
			this.GeneralOrderType = GeneralOrderType;
			this.ResidentID = ResidentID;
			this.EpisodeID = EpisodeID;
			this.ScheduleNotRequired = ScheduleNotRequired;
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			lblOrder.Text = Description + (ScheduleNotRequired ? "  (schedule not required)" : "");
			facilitySchedules.EMRRecurrence.Merge(new Velreto.Server.EMROrder().EMRRecurrenceSelectList(sContext.OrgUnitID, sContext.GenerateKey()).Tables[0]);
			cmbFacilitySchedule.Items.Add("(a new pattern)");
			foreach (dsEMRRecurrence.EMRRecurrenceRow row in facilitySchedules.EMRRecurrence.Rows)
				cmbFacilitySchedule.Items.Add(row.Name);
			RefreshSchedules();
			// Setting index 0 raises SelectedIndexChanged, which starts the editor on an empty
			// pattern.
			cmbFacilitySchedule.SelectedIndex = 0;
		}

		private void RefreshSchedules()
		{
			DataSet ds = new Velreto.Server.EMROrder().OrderScheduleSelect(EMROrderID, sContext.GenerateKey());
			dtSchedules = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
			// The order's schedules in force: recurring ones (a PRN's one-time slot has RecurrenceFlag 0)
			// not yet ended.
			foreach (DataRow row in dtSchedules.Select())
			{
				// Rows are walked through the array from Select(), so removing them does not
				// disturb the loop. Without a RecurrenceFlag column, every row counts as
				// recurring.
				bool recurring = !dtSchedules.Columns.Contains("RecurrenceFlag") || Convert.ToString(row["RecurrenceFlag"]) == "1";
				// An end date at or before now ends a schedule: one that ended an hour ago is
				// dropped, and one ending tomorrow stays.
				bool ended = dtSchedules.Columns.Contains("EndDate") && row["EndDate"] != DBNull.Value && Convert.ToDateTime(row["EndDate"]) <= DateTime.Now;
				if (!recurring || ended)
					dtSchedules.Rows.Remove(row);
			}
			// Pattern is added only when the server table lacks it; rows without a Recurrence
			// string keep it empty.
			if (!dtSchedules.Columns.Contains("Pattern"))
				dtSchedules.Columns.Add("Pattern", typeof(string));
			foreach (DataRow row in dtSchedules.Rows)
			{
				TaskRecurrence recurrence = new TaskRecurrence();
				if (dtSchedules.Columns.Contains("Recurrence") && row["Recurrence"].ToString().Length > 0)
				{
					recurrence.LoadRecurrence(row["Recurrence"].ToString());
					row["Pattern"] = recurrence.GetDescription();
				}
			}
			// Accepting changes makes the removals and Pattern values the table's base state
			// instead of pending edits.
			dtSchedules.AcceptChanges();
			dgSchedules.DataSource = dtSchedules;
			btnEnd.Enabled = dtSchedules.Rows.Count > 0;
		}

		/// <summary>Starts the editor on a copy of a facility schedule, or on an empty pattern.</summary>
		private void NewRecurrence(dsEMRRecurrence.EMRRecurrenceRow from)
		{
			// A new detached row; it is handed to the editor, not added to facilitySchedules.
			dsEMRRecurrence.EMRRecurrenceRow row = facilitySchedules.EMRRecurrence.NewEMRRecurrenceRow();
			// Id -1 and the current facility are set even for copies, so the editor works on this
			// new row and not on the facility schedule itself.
			row.EMRRecurrenceID = -1;
			row.FacilityID = sContext.OrgUnitID;
			if (from != null)
			{
				row.Name = from.Name;
				row.Recurrence = from.Recurrence;
				row.FREQ_INT_ID = from.FREQ_INT_ID;
			}
			ucRecurrence.Initialize(row);
		}

		private void cmbFacilitySchedule_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = cmbFacilitySchedule.SelectedIndex;
			// Combo index i maps to facility row i - 1: index 3 opens the third facility schedule,
			// and index 0 opens an empty pattern.
			NewRecurrence(i > 0 ? facilitySchedules.EMRRecurrence[i - 1] : null);
		}

		private void ucRecurrence_RowUpdated(object sender, RecurrenceEventArgs e)
		{
			SaveSchedule(e.RecurrenceRow.Name, e.RecurrenceRow.Recurrence);
		}

		/// <summary>Adds a recurring schedule of the order; its first task starts at the pattern's time.</summary>
		public void SaveSchedule(string ScheduleName, string Recurrence)
		{
			TaskRecurrence recurrence = new TaskRecurrence();
			recurrence.LoadRecurrence(Recurrence);
			// The start is the pattern's start day at the pattern's start time: a start date at
			// midnight with a start time of 08:30 gives 08:30 on that day.
			DateTime start = recurrence.PatternStartDate.Date.Add(recurrence.StartTime.TimeOfDay);
			// Without an end date, the schedule runs to the date part of DateTime.MaxValue,
			// midnight on the last day that type can hold.
			DateTime end = recurrence.NoEndDate ? DateTime.MaxValue.Date : recurrence.PatternEndDate;
			new Velreto.Server.EMR().EMRScheduleInsert(0, OrderType, start, end, sContext.OrgUnitID, ResidentID, EpisodeID, sContext.ClinicianID,
				ScheduleName, null, Recurrence, 1, EMROrderID, 0, sContext.UserName, sContext.GenerateKey());
			changed = true;
			RefreshSchedules();
			// Resetting the combo starts an empty editor only if the index actually changes. The
			// explicit call below covers the case where the index was already 0.
			cmbFacilitySchedule.SelectedIndex = 0;
			NewRecurrence(null);
		}

		private void btnEnd_Click(object sender, EventArgs e)
		{
			if (dgSchedules.CurrentRow == null)
				return;
			// The bound row must carry EMRTaskScheduleID, Recurrence and Description columns.
			DataRowView drv = (DataRowView)dgSchedules.CurrentRow.DataBoundItem;
			if (MessageBox.Show(this, "End the schedule " + drv["Description"] + " now?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// Ends the schedule now and passes its recurrence string along; the refresh that
			// follows reloads the list from the server.
			new Velreto.Server.EMR().EMRScheduleEndTask(Convert.ToInt32(drv["EMRTaskScheduleID"]), DateTime.Now, drv["Recurrence"].ToString(), sContext.UserName, sContext.GenerateKey());
			changed = true;
			RefreshSchedules();
		}
	}
}
