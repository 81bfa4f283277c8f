/*
 * Lists the facility's document types in a grid sorted by description, and edits one type's chart
 * filter in the panel below it. Initialize loads the table once. Selecting a row copies its values
 * into the fields under the mblnLoading guard. Each field change writes straight back into that
 * row, which marks it modified. SaveItem checks every modified row and sends them to the server
 * only when all of them pass.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// The facility's resident chart filters (Facility Requirements tab "Resident Chart Filters"):
	/// per document type (or group), whether the chart shows only the last N documents, days or
	/// months - the filter the chart asks the server to apply when its Use Filter option is on
	/// (EMRChartData.UseFilter, sent with ChartSelect). The numbers are frmChangeFilter's:
	/// FilterType -1 none, 1 last; FilterUnit 0 documents, 1 days, 2 months. Read with
	/// EMR.EMRFilterAdminSelect, each changed type saved with EMR.EMRFilterAdminUpdate.
	/// </summary>
	public class PanelChartFilterAdmin : PanelFacilitySetupEdit
	{
		protected Velreto.Server.EMR mobjEMR;
		/// <summary>
		/// Bound to the grid through a sorted DataView, so edits land in these rows, and its
		/// modified rows are what SaveItem sends.
		/// </summary>
		protected DataTable mdtFilters;

		protected DataGridView dgvTypes;
		protected Panel pnlDetail;
		protected Label lblDocument;
		protected CheckBox chkFilter;
		protected NumericUpDown numCount;
		protected ComboBox cboUnit;
		protected Button btnSave;
		protected Button btnCancel;

		public PanelChartFilterAdmin()
		{
			InitializeComponent();
		}

		public override void Initialize()
		{
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (mobjEMR == null)
				mobjEMR = new Velreto.Server.EMR();
			mdtFilters = SelectRows().Tables[0];
			// Binding raises CurrentCellChanged, and the flag keeps ShowRow from running during
			// the bind; it runs once below instead.
			mblnLoading = true;
			dgvTypes.DataSource = new DataView(mdtFilters, "", "Description", DataViewRowState.CurrentRows);
			mblnLoading = false;
			mblnEditMode = false;
			ShowRow();
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		/// <summary>The facility's types with their settings.</summary>
		protected virtual DataSet SelectRows()
		{
			return mobjEMR.EMRFilterAdminSelect(context.OrgUnitID, context.GenerateKey());
		}

		/// <summary>Saves one type's settings.</summary>
		protected virtual void SaveRow(DataRow row)
		{
			mobjEMR.EMRFilterAdminUpdate(Convert.ToInt32(row["DocumentTypeID"]), context.OrgUnitID, Convert.ToInt32(row["FilterType"]),
				Convert.ToInt32(row["FilterCount"]), Convert.ToInt32(row["FilterUnit"]), Convert.ToInt32(row["GroupFlag"]), context.GenerateKey());
		}

		protected DataRow CurrentRow
		{
			get
			{
				// Null when the list is empty or nothing is selected; ShowRow then disables the
				// detail panel.
				if (dgvTypes.CurrentRow == null || dgvTypes.CurrentRow.DataBoundItem == null)
					return null;
				return ((DataRowView)dgvTypes.CurrentRow.DataBoundItem).Row;
			}
		}

		/// <summary>Shows the selected type's settings in the fields below the list.</summary>
		protected virtual void ShowRow()
		{
			DataRow row = CurrentRow;
			// Setting the controls raises OnChanged, and the flag stops it from copying them back
			// into the row and turning on edit mode.
			mblnLoading = true;
			pnlDetail.Enabled = row != null;
			if (row != null)
			{
				lblDocument.Text = Convert.ToString(row["Description"]);
				chkFilter.Checked = Convert.ToInt32(row["FilterType"]) == 1;
				// Clamped to 0 through numCount.Maximum (999), so a stored 1500 shows as 999 and a
				// negative count shows as 0.
				numCount.Value = Math.Max(0, Math.Min(numCount.Maximum, Convert.ToDecimal(row["FilterCount"])));
				int unit = Convert.ToInt32(row["FilterUnit"]);
				// An out-of-range unit, such as 5, falls back to index 0, Documents.
				cboUnit.SelectedIndex = unit >= 0 && unit < cboUnit.Items.Count ? unit : 0;
			}
			numCount.Enabled = cboUnit.Enabled = chkFilter.Checked;
			mblnLoading = false;
		}

		/// <summary>Puts the fields back into the selected type's row (the list shows the change at once).</summary>
		protected virtual void KeepRow(DataRow row)
		{
			// When unchecked, stores FilterType -1 with count and unit 0, whatever the fields
			// hold.
			row["FilterType"] = chkFilter.Checked ? 1 : -1;
			row["FilterCount"] = chkFilter.Checked ? (int)numCount.Value : 0;
			row["FilterUnit"] = chkFilter.Checked ? cboUnit.SelectedIndex : 0;
		}

		protected override void OnChanged(object sender, EventArgs e)
		{
			// Runs before the loading check, so the fields follow the checkbox even while a row is
			// being shown.
			numCount.Enabled = cboUnit.Enabled = chkFilter.Checked;
			if (mblnLoading || CurrentRow == null)
				return;
			KeepRow(CurrentRow);
			mblnEditMode = true;
		}

		private void dgvTypes_CurrentCellChanged(object sender, EventArgs e)
		{
			if (!mblnLoading)
				ShowRow();
		}

		protected override bool SaveItem()
		{
			// Null when no row has been edited, so nothing is sent.
			DataTable changed = mdtFilters.GetChanges(DataRowState.Modified);
			if (changed != null)
			{
				// Every row is checked before any is saved, so one bad row keeps all of them from
				// being saved.
				foreach (DataRow row in changed.Rows)
				{
					if (Convert.ToInt32(row["FilterType"]) == 1 && Convert.ToInt32(row["FilterCount"]) <= 0)
					{
						// For example, FilterUnit 1 with count 0 asks how many days to show.
						MessageBox.Show("Please enter how many " + Convert.ToString(cboUnit.Items[Convert.ToInt32(row["FilterUnit"])]).ToLower() + " to show for " + Convert.ToString(row["Description"]) + ".");
						return false;
					}
				}
				foreach (DataRow row in changed.Rows)
					SaveRow(row);
			}
			return true;
		}

		private void InitializeComponent()
		{
			this.dgvTypes = new DataGridView();
			this.pnlDetail = new Panel();
			this.lblDocument = new Label();
			this.chkFilter = new CheckBox();
			this.numCount = new NumericUpDown();
			this.cboUnit = new ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvTypes)).BeginInit();
			this.pnlDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvTypes
			// 
			this.dgvTypes.AllowUserToAddRows = false;
			this.dgvTypes.AllowUserToDeleteRows = false;
			this.dgvTypes.AutoGenerateColumns = false;
			this.dgvTypes.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colDescription", HeaderText = "Document", DataPropertyName = "Description", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			this.dgvTypes.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colCount", HeaderText = "Last", DataPropertyName = "FilterCount", Width = 50 });
			this.dgvTypes.Dock = DockStyle.Fill;
			this.dgvTypes.MultiSelect = false;
			this.dgvTypes.Name = "dgvTypes";
			this.dgvTypes.ReadOnly = true;
			this.dgvTypes.RowHeadersVisible = false;
			this.dgvTypes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvTypes.CurrentCellChanged += new EventHandler(this.dgvTypes_CurrentCellChanged);
			// 
			// pnlDetail
			// 
			this.pnlDetail.Controls.Add(this.lblDocument);
			this.pnlDetail.Controls.Add(this.chkFilter);
			this.pnlDetail.Controls.Add(this.numCount);
			this.pnlDetail.Controls.Add(this.cboUnit);
			this.pnlDetail.Dock = DockStyle.Bottom;
			this.pnlDetail.Height = 130;
			this.pnlDetail.Name = "pnlDetail";
			this.lblDocument.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.lblDocument.Location = new System.Drawing.Point(10, 8);
			this.lblDocument.Name = "lblDocument";
			this.lblDocument.Size = new System.Drawing.Size(400, 20);
			this.chkFilter.Location = new System.Drawing.Point(10, 36);
			this.chkFilter.Name = "chkFilter";
			this.chkFilter.Size = new System.Drawing.Size(140, 20);
			this.chkFilter.Text = "Show only the last";
			this.chkFilter.CheckedChanged += new EventHandler(this.OnChanged);
			this.numCount.Location = new System.Drawing.Point(155, 35);
			this.numCount.Maximum = 999;
			this.numCount.Name = "numCount";
			this.numCount.Size = new System.Drawing.Size(60, 20);
			this.numCount.ValueChanged += new EventHandler(this.OnChanged);
			this.cboUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboUnit.Items.AddRange(new object[] { "Documents", "Days", "Months" });
			this.cboUnit.Location = new System.Drawing.Point(220, 34);
			this.cboUnit.Name = "cboUnit";
			this.cboUnit.Size = new System.Drawing.Size(110, 21);
			this.cboUnit.SelectedIndexChanged += new EventHandler(this.OnChanged);
			this.btnSave = AddButton(this.pnlDetail, "btnSave", "Save", 10, 96, new EventHandler(this.btnSave_Click));
			this.btnCancel = AddButton(this.pnlDetail, "btnCancel", "Cancel", 95, 96, new EventHandler(this.btnCancel_Click));
			// 
			// PanelChartFilterAdmin
			// 
			this.Controls.Add(this.dgvTypes);
			this.Controls.Add(this.pnlDetail);
			this.Name = "PanelChartFilterAdmin";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvTypes)).EndInit();
			this.pnlDetail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
