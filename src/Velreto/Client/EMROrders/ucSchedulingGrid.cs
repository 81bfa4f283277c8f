/*
 * Lists a facility's schedules in a read-only, single-selection grid sorted by name, with buttons
 * that only raise Adding, Editing and Deleting for the host to handle. When the user moves to
 * another row, the control raises RowChanging first. If the host cancels it, the control puts the
 * current cell back on the previous row; otherwise it raises RowChanged. lastRowIndex remembers
 * the last accepted row, and the moving flag turns off that check while the code itself rebinds or
 * moves the selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The list of a facility's schedules (name and pattern) with Add, Edit and Delete buttons.
	/// Moving to another row asks the host first (RowChanging, which may cancel the move).
	/// </summary>
	public class ucSchedulingGrid : UserControl
	{
		public event EventHandler Adding;
		public event EventHandler Editing;
		public event EventHandler Deleting;
		public event EventHandler<CancelEventArgs> RowChanging;
		public event EventHandler<EventArgs> RowChanged;

		private DataGridView grid;
		private Button btnAdd;
		private Button btnEdit;
		private Button btnDelete;
		private dsEMRRecurrence data;
		private DataView view;
		/// <summary>
		/// This is the grid index of the last row the host accepted, with -1 meaning none. It is
		/// used to spot a real change of row and to move back when the host cancels.
		/// </summary>
		private int lastRowIndex = -1;
		/// <summary>
		/// While this is true, grid_SelectionChanged ignores the selection changes that binding or
		/// the code's own moves set off.
		/// </summary>
		private bool moving;

		public ucSchedulingGrid()
		{
			grid = new DataGridView();
			btnAdd = new Button();
			btnEdit = new Button();
			btnDelete = new Button();
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.Location = new System.Drawing.Point(0, 32);
			grid.Size = new System.Drawing.Size(780, 209);
			grid.Name = "grid";
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.MultiSelect = false;
			// With automatic columns off, only the two columns below are shown. The Pattern column
			// has no bound property and gets its text from grid_CellFormatting.
			grid.AutoGenerateColumns = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colName", HeaderText = "Schedule", DataPropertyName = "Name", Width = 200 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colPattern", HeaderText = "Pattern", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			grid.CellFormatting += grid_CellFormatting;
			grid.SelectionChanged += grid_SelectionChanged;
			foreach (Button b in new Button[] { btnAdd, btnEdit, btnDelete })
			{
				b.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				b.Size = new System.Drawing.Size(90, 26);
			}
			btnAdd.Text = "Add"; btnAdd.Name = "btnAdd"; btnAdd.Location = new System.Drawing.Point(0, 0);
			btnEdit.Text = "Edit"; btnEdit.Name = "btnEdit"; btnEdit.Location = new System.Drawing.Point(96, 0);
			btnDelete.Text = "Delete"; btnDelete.Name = "btnDelete"; btnDelete.Location = new System.Drawing.Point(192, 0);
			btnAdd.Click += (s, e) => { if (Adding != null) Adding(this, EventArgs.Empty); };
			btnEdit.Click += (s, e) => { if (Editing != null) Editing(this, EventArgs.Empty); };
			btnDelete.Click += (s, e) => { if (Deleting != null) Deleting(this, EventArgs.Empty); };
			Controls.Add(grid);
			Controls.Add(btnAdd);
			Controls.Add(btnEdit);
			Controls.Add(btnDelete);
			Size = new System.Drawing.Size(780, 241);
		}

		public void Initialize(dsEMRRecurrence recurrenceData)
		{
			// The first grid row is the first schedule by name. Selecting it here raises
			// RowChanged without asking the host through RowChanging.
			SetData(recurrenceData);
			if (grid.Rows.Count > 0)
				SelectRow(((DataRowView)grid.Rows[0].DataBoundItem).Row);
		}

		/// <summary>Shows the schedules that are not deleted (RecordStatus -1), by name.</summary>
		public void SetData(dsEMRRecurrence recurrenceData)
		{
			data = recurrenceData;
			// Rebinding fires SelectionChanged, so moving is set around it to keep RowChanging
			// from being raised.
			moving = true;
			// Rows whose RecordStatus is null are shown too; only the value -1 is hidden.
			view = new DataView(data.EMRRecurrence, "RecordStatus IS NULL OR RecordStatus <> -1", "Name", DataViewRowState.CurrentRows);
			grid.DataSource = view;
			moving = false;
			// The row the binding made current becomes the accepted row, so it is not seen as a
			// user change.
			lastRowIndex = SelectedRowIndex;
			ResetButtonVisibility();
		}

		public DataRow SelectedRow
		{
			get
			{
				// This returns null when there is no current row or the current row is not
				// selected.
				if (grid.CurrentRow == null || grid.CurrentRow.Index < 0 || !grid.CurrentRow.Selected)
					return null;
				return ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
			}
		}

		public int SelectedRowIndex
		{
			// This is an index into the sorted and filtered grid rows, not into the table.
			get { return grid.CurrentRow == null ? -1 : grid.CurrentRow.Index; }
		}

		public void SelectRow(DataRow row)
		{
			// The search compares rows by reference. If the row is not bound in the view, nothing
			// changes and no event is raised.
			foreach (DataGridViewRow gridRow in grid.Rows)
			{
				if (((DataRowView)gridRow.DataBoundItem).Row == row)
				{
					moving = true;
					grid.CurrentCell = gridRow.Cells[0];
					gridRow.Selected = true;
					moving = false;
					lastRowIndex = gridRow.Index;
					// A move made in code raises RowChanged directly; the host is not asked
					// through RowChanging.
					if (RowChanged != null) RowChanged(this, EventArgs.Empty);
					return;
				}
			}
		}

		public void ResetButtonVisibility()
		{
			// Edit and Delete are enabled only while at least one schedule is listed.
			bool any = grid.Rows.Count > 0;
			btnEdit.Enabled = any;
			btnDelete.Enabled = any;
		}

		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			// Repeated selection events for the same row are ignored, so the host is asked once
			// for each real move.
			if (moving || SelectedRowIndex == lastRowIndex)
				return;
			CancelEventArgs args = new CancelEventArgs();
			if (RowChanging != null) RowChanging(this, args);
			// The move is undone only when the remembered index still points at a grid row. With
			// lastRowIndex -1, for example, a cancel is ignored and the move goes ahead.
			if (args.Cancel && lastRowIndex >= 0 && lastRowIndex < grid.Rows.Count)
			{
				moving = true;
				grid.CurrentCell = grid.Rows[lastRowIndex].Cells[0];
				moving = false;
				return;
			}
			// lastRowIndex stays unchanged on a cancel, so the next attempt is checked against the
			// same row.
			lastRowIndex = SelectedRowIndex;
			if (RowChanged != null) RowChanged(this, EventArgs.Empty);
		}

		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Only the Pattern column is formatted here, and header cells (row index below 0) are
			// skipped.
			if (e.ColumnIndex != 1 || e.RowIndex < 0)
				return;
			DataRow row = ((DataRowView)grid.Rows[e.RowIndex].DataBoundItem).Row;
			string pattern = row["Recurrence"] == DBNull.Value ? "" : row["Recurrence"].ToString();
			try
			{
				Velreto.Client.EMR.TaskRecurrence recurrence = new Velreto.Client.EMR.TaskRecurrence();
				recurrence.LoadRecurrence(pattern);
				// An empty pattern shows an empty cell. If the XML cannot be read, the catch below
				// shows the raw text instead.
				e.Value = pattern.Length == 0 ? "" : recurrence.GetDescription();
			}
			catch
			{
				e.Value = pattern;
			}
			e.FormattingApplied = true;
		}
	}
}
