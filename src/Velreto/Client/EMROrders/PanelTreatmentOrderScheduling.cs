/*
 * Shows one unit's treatment orders in a read-only grid and lets the user open or schedule them.
 * Initialize stores the unit and the category and status filters. ResetData then loads the orders
 * from the server, applies the resident filter and rebuilds the columns through BuildGrid, and
 * RebindData attaches the resulting view through bindingSource1. CellFormatting colours each cell
 * from the row's end date and flags, and it rewrites the modified-by, modified-date and action
 * texts from the discontinuation and modification fields. Clicking the icon in column 0 opens an
 * order view, and a double-click elsewhere runs ScheduleOrder, which reloads the list after its
 * dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Client.EMRSecurity;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Grid of one unit's treatment orders, filtered by category and schedule status; Print prints
	/// their scheduling worklist. Initialize must be called before ScheduleOrder is used.
	/// </summary>
	public class PanelTreatmentOrderScheduling : Velreto.Client.Common.CustomUserControl
	{
		/// <summary>
		/// Stays int.MinValue until Initialize runs; btnPrint_Click labels a value of 0 as "All
		/// Units".
		/// </summary>
		private int mintUnitID = int.MinValue;
		/// <summary>
		/// The show flags below are set only by Initialize and go unchanged both to the server
		/// query in ResetData and to the print filter in btnPrint_Click, so the grid and the
		/// worklist report use the same selection.
		/// </summary>
		private bool showMedication = false;
		private bool showNursing = false;
		private bool showGeneralOther = false;
		private bool showGeneralConsults = false;
		private bool showGeneralDietary = false;
		private bool showGeneralLabs = false;
		private bool showGeneralRadiology = false;
		private bool showScheduled = false;
		private bool showUnscheduled = false;
		private bool showPRN = false;
		private bool showScheduleNotRequired = false;
		/// <summary>
		/// Resident-filtered view sorted by ResidentName; it is replaced by each ResetData and is
		/// what RebindData binds.
		/// </summary>
		private DataView dvOrder = null;
		/// <summary>
		/// Taken from the cache in Initialize; ResetData needs it for OrgUnitID and GenerateKey, so
		/// ResetData fails if it runs before Initialize.
		/// </summary>
		private SecurityContext sContext = null;
		private System.ComponentModel.IContainer components;
		private Velreto.Client.Common.DataGridViewCustom dgOrders;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.Panel pnlButtons;
		private Velreto.Client.Common.VelretoButton btnPrint;
		
		public PanelTreatmentOrderScheduling()
		{
			InitializeComponent();
		}

		#region Methods
		/// <summary>
		/// Stores every filter before ResetData runs, because ResetData reads these fields to build
		/// its server query.
		/// </summary>
		public void Initialize(int UnitID, 
			Boolean ShowMedication, Boolean ShowNursing,
			Boolean ShowGeneralOther, Boolean ShowGeneralConsults, Boolean ShowGeneralDietary, Boolean ShowGeneralLabs, Boolean ShowGeneralRadiology,
			Boolean ShowScheduled, Boolean ShowUnscheduled, Boolean ShowPRN, Boolean ShowScheduleNotRequired)
		{
			Cursor.Current = Cursors.WaitCursor;
			sContext = (SecurityContext) Cache.GetCacheObject("SecurityContext");
			mintUnitID = UnitID;
			showScheduleNotRequired = ShowScheduleNotRequired;

			showMedication = ShowMedication;
			showNursing = ShowNursing;
			showGeneralOther = ShowGeneralOther;
			showGeneralConsults = ShowGeneralConsults;
			showGeneralDietary = ShowGeneralDietary;
			showGeneralLabs = ShowGeneralLabs;
			showGeneralRadiology = ShowGeneralRadiology;

			showScheduled = ShowScheduled;
			showUnscheduled = ShowUnscheduled;
			showPRN = ShowPRN;

			// ResetData must come first: it creates the new dvOrder and rebuilds the columns, and
			// RebindData then binds the grid to that view.
			ResetData();
			RebindData();

			Cursor.Current = Cursors.Default;
			this.Visible = true;
		}

		/// <summary>
		/// Asked by the main window before it leaves the page (the menu opens this panel as a page);
		/// scheduling saves in its own dialog, so nothing is left unsaved here.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}
		/// <summary>
		/// Replaces the whole order list with a fresh server query rather than updating rows in
		/// place, so any edits made to the old rows are discarded.
		/// </summary>
		private void ResetData()
		{
			DataSet ds = new Velreto.Server.EMROrder().EMRTreatmentOrderSelect(sContext.OrgUnitID, mintUnitID,
				showScheduled, showUnscheduled, showScheduleNotRequired, showPRN,
				showMedication, showNursing,
				showGeneralOther, showGeneralConsults, showGeneralDietary, showGeneralLabs, showGeneralRadiology,
				sContext.GenerateKey());
			// Setting this key throws if the query returns two rows with the same EMROrderID, so
			// each order appears only once.
			ds.Tables["EMROrder"].PrimaryKey= new DataColumn[] { ds.Tables["EMROrder"].Columns["EMROrderID"] };

			// The security filter is written against ClientID, and renaming it to ResidentID lets
			// it match this table's column; the rename is plain text replacement wherever that
			// word appears.
			string strFilter = ((EMRSecurityContext) Cache.GetCacheObject("EMRSecurityContext")).GetResidentFilter().Replace("ClientID", "ResidentID");
			
			// CurrentRows excludes deleted rows, and sorting on ResidentName groups each
			// resident's orders together.
			dvOrder = new DataView(ds.Tables["EMROrder"], strFilter, "ResidentName",
				DataViewRowState.CurrentRows);

			BuildGrid();
		}
		/// <summary>
		/// Builds visible columns for seven known fields and hidden columns for all other fields
		/// except three. It then adds the icon column at the front and the three held-back fields
		/// at the end, and finally switches the grid to Fill sizing.
		/// </summary>
		private void BuildGrid()
		{
			dgOrders.AutoGenerateColumns = false;
			if (dgOrders.Columns.Count > 0)
				dgOrders.Columns.Clear();

			// Autosizing stays off while columns are being rebuilt and is switched back to Fill
			// once all columns exist. The docked grid takes no AutoSize: Mono sizes an AutoSize grid
			// to its columns on each paint and the dock sizes it back, so it never stops painting.
			dgOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			dgOrders.AutoResizeColumns();

			// Columns are created in the table's column order, so the DisplayIndex values set in
			// the cases below decide the on-screen order of the known fields.
			foreach (DataColumn dc in dvOrder.Table.Columns)
			{
				switch (dc.ColumnName)
				{
					case "ResidentName":
						DataGridViewTextBoxColumn ResidentNameColumn = new DataGridViewTextBoxColumn();
						ResidentNameColumn.DisplayIndex = 1;
						ResidentNameColumn.Visible = true;
						ResidentNameColumn.HeaderText = "Resident Name";
						ResidentNameColumn.DataPropertyName = "ResidentName";
						ResidentNameColumn.FillWeight = 20f;
						ResidentNameColumn.MinimumWidth = 150;
						dgOrders.Columns.Add(ResidentNameColumn);
						break;
					case "ResidentNumber":
						DataGridViewTextBoxColumn ResidentNumberColumn = new DataGridViewTextBoxColumn();
						ResidentNumberColumn.DisplayIndex = 2;
						ResidentNumberColumn.Visible = true;
						ResidentNumberColumn.HeaderText = "Resident #";
						ResidentNumberColumn.DataPropertyName = "ResidentNumber";
						ResidentNumberColumn.FillWeight = 10f;
						ResidentNumberColumn.MinimumWidth = 100;
						dgOrders.Columns.Add(ResidentNumberColumn);
						break;
					case "Location":
						DataGridViewTextBoxColumn LocationColumn = new DataGridViewTextBoxColumn();
						LocationColumn.DisplayIndex = 3;
						LocationColumn.Visible = true;
						LocationColumn.HeaderText = "Location";
						LocationColumn.DataPropertyName = "Location";
						LocationColumn.FillWeight = 10f;
						LocationColumn.MinimumWidth = 74;
						dgOrders.Columns.Add(LocationColumn);
						break;
					case "Description":
						DataGridViewTextBoxColumn DescriptionColumn = new DataGridViewTextBoxColumn();
						DescriptionColumn.DisplayIndex = 4;
						DescriptionColumn.Visible = true;
						DescriptionColumn.HeaderText = "Order";
						DescriptionColumn.DataPropertyName = "Description";
						DescriptionColumn.FillWeight = 35f;
						DescriptionColumn.MinimumWidth = 200;
						dgOrders.Columns.Add(DescriptionColumn);
						break;
					case "GeneralOrderTypeDescription":
						DataGridViewTextBoxColumn GeneralOrderTypeDescriptionColumn = new DataGridViewTextBoxColumn();
						GeneralOrderTypeDescriptionColumn.DisplayIndex = 5;
						GeneralOrderTypeDescriptionColumn.Visible = true;
						GeneralOrderTypeDescriptionColumn.HeaderText = "Type";
						GeneralOrderTypeDescriptionColumn.DataPropertyName = "GeneralOrderTypeDescription";
						GeneralOrderTypeDescriptionColumn.FillWeight = 12f;
						GeneralOrderTypeDescriptionColumn.MinimumWidth = 80;
						dgOrders.Columns.Add(GeneralOrderTypeDescriptionColumn);
						break;
					case "BeginDate":
						DataGridViewTextBoxColumn BeginDateColumn = new DataGridViewTextBoxColumn();
						BeginDateColumn.DisplayIndex = 6;
						BeginDateColumn.Visible = true;
						BeginDateColumn.HeaderText = "Begin Date";
						BeginDateColumn.DataPropertyName = "BeginDate";
						BeginDateColumn.FillWeight = 12f;
						BeginDateColumn.MinimumWidth = 90;
						dgOrders.Columns.Add(BeginDateColumn);
						break;
					case "EndDate":
						DataGridViewTextBoxColumn EndDateColumn = new DataGridViewTextBoxColumn();
						EndDateColumn.DisplayIndex = 7;
						EndDateColumn.Visible = true;
						EndDateColumn.HeaderText = "Exp Date";
						EndDateColumn.DataPropertyName = "EndDate";
						EndDateColumn.FillWeight = 12f;
						EndDateColumn.MinimumWidth = 80;
						dgOrders.Columns.Add(EndDateColumn);
						break;
					default:
						// Hidden columns keep fields such as DiscontinueUser, DiscontinueDate,
						// EMROrderID and the flags reachable by name through Cells, which
						// CellFormatting relies on. ModifyUserFull, ModifyDate and Action are
						// skipped here so that they are appended visibly after the loop.
						if ((dc.ColumnName != "ModifyUserFull") && (dc.ColumnName != "ModifyDate") && (dc.ColumnName != "Action"))
						{
							DataGridViewTextBoxColumn colHide = new DataGridViewTextBoxColumn();
							colHide.Name = dc.ColumnName;
							colHide.DataPropertyName = dc.ColumnName;
							colHide.Visible = false;
							dgOrders.Columns.Add(colHide);
						}
						break;
				}
			} // END foreach (DataColumn dc in dvOrder.Table.Columns)

			// If the data has no EditIcon field, the image column is inserted at index 0.
			// dgOrders_CellContentClick treats column 0 as the view link, and
			// dgOrders_CellDoubleClick ignores column 0.
			if (!dgOrders.Columns.Contains("EditIcon"))
			{
				System.Drawing.Icon ico = new System.Drawing.Icon(this.GetType(), "order.ico");
				DataGridViewImageColumn EditColumn = new DataGridViewImageColumn();
				EditColumn.Image = ico.ToBitmap();
				EditColumn.Name = "EditIcon";
				EditColumn.HeaderText = "";
				EditColumn.DataPropertyName = "EditIcon";
				EditColumn.FillWeight = 1f;
				EditColumn.MinimumWidth = 30;
				EditColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgOrders.Columns.Insert(0, EditColumn);
			}

			// The ModifyUserFull field is bound under the column name "Username", which
			// dgOrders_CellFormatting uses to find it.
			if (!dgOrders.Columns.Contains("ModifyUserFull"))
			{
				DataGridViewTextBoxColumn UsernameColumn = new DataGridViewTextBoxColumn();
				UsernameColumn.DisplayIndex = dgOrders.Columns.Count - 1;
				UsernameColumn.Visible = true;
				UsernameColumn.Name = "Username";
				UsernameColumn.HeaderText = "Modified By";
				UsernameColumn.DataPropertyName = "ModifyUserFull";
				UsernameColumn.FillWeight = 12f;
				UsernameColumn.MinimumWidth = 120;
				UsernameColumn.SortMode = DataGridViewColumnSortMode.Automatic;
				dgOrders.Columns.Add(UsernameColumn);
			}

			if (!dgOrders.Columns.Contains("ModifyDate"))
			{
				DataGridViewTextBoxColumn ChangedDateColumn = new DataGridViewTextBoxColumn();
				ChangedDateColumn.DisplayIndex = dgOrders.Columns.Count - 1;
				ChangedDateColumn.Visible = true;
				ChangedDateColumn.Name = "ModifyDate";
				ChangedDateColumn.HeaderText = "Modified Date";
				ChangedDateColumn.DataPropertyName = "ModifyDate";
				ChangedDateColumn.FillWeight = 12f;
				ChangedDateColumn.MinimumWidth = 120;
				ChangedDateColumn.SortMode = DataGridViewColumnSortMode.Automatic;
				dgOrders.Columns.Add(ChangedDateColumn);
			}

			if (!dgOrders.Columns.Contains("Action"))
			{
				DataGridViewTextBoxColumn ActionColumn = new DataGridViewTextBoxColumn();
				ActionColumn.DisplayIndex = dgOrders.Columns.Count - 1;
				ActionColumn.Visible = true;
				ActionColumn.Name = "Action";
				ActionColumn.HeaderText = "Action";
				ActionColumn.DataPropertyName = "Action";
				ActionColumn.FillWeight = 12f;
				ActionColumn.MinimumWidth = 90;
				ActionColumn.SortMode = DataGridViewColumnSortMode.Automatic;
				dgOrders.Columns.Add(ActionColumn);
			}

			// This field for hide only
			dgOrders.Columns["EMROrderID"].Visible = false;

			// Fill shares the spare width by FillWeight. For example, Description (35) gets about
			// 35/20 of ResidentName's share (20), while each column still stays at least as wide
			// as its MinimumWidth.
			dgOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

		}

		/// <summary>
		/// Only the icon column reacts to this click. OrderType 1 opens the medication view, and
		/// any other type opens the general view, each as a modal dialog for the row's EMROrderID.
		/// </summary>
		private void dgOrders_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			if (e.ColumnIndex == 0)
			{
				DataGridViewRow dgViewRow = dgOrders.Rows[e.RowIndex];
				if ((int) ((DataRowView) dgViewRow.DataBoundItem)["OrderType"] == 1)
				{
					frmMedicationView frmView = new frmMedicationView();
					frmView.Initialize((int) ((DataRowView) dgViewRow.DataBoundItem)["EMROrderID"]);
					frmView.StartPosition = FormStartPosition.CenterParent;
					frmView.ShowDialog(this.ParentForm);
				}
				else
				{
					frmGeneralView frmView = new frmGeneralView();
					frmView.Initialize((int) ((DataRowView) dgViewRow.DataBoundItem)["EMROrderID"]);
					frmView.StartPosition = FormStartPosition.CenterParent;
					frmView.ShowDialog(this.ParentForm);
				}
			}
		}

		/// <summary>
		/// Runs for each painted cell. Any failure in the text block, such as a null cell value,
		/// leaves the cell's own value, and an unreadable flag is treated as 0.
		/// </summary>
		private void dgOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0)
				return;
			DataGridViewRow dgViewRow = dgOrders.Rows[e.RowIndex];
			int intWarningFlag = 0;
			int intScheduledFlag = 0;
			bool boolExpired = false;
			
			try
			{
				// A discontinuation takes precedence over a modification. For example, an empty
				// DiscontinueUser with a non-empty ModifyUserFull (the Username column's value) shows
				// that user here and "Schedule Changed" under Action.
				if (e.ColumnIndex == dgOrders.Columns["Username"].Index)
				{
					if (dgOrders.Rows[e.RowIndex].Cells["DiscontinueUser"].Value.ToString().Length > 0)
						e.Value = dgOrders.Rows[e.RowIndex].Cells["DiscontinueUser"].Value.ToString();
					else
						if (dgOrders.Rows[e.RowIndex].Cells["Username"].Value.ToString().Length > 0)
							e.Value = dgOrders.Rows[e.RowIndex].Cells["Username"].Value.ToString();
						else
							e.Value = "Not Modified";
				}
				if (e.ColumnIndex == dgOrders.Columns["ModifyDate"].Index)
				{
					if (dgOrders.Rows[e.RowIndex].Cells["DiscontinueDate"].Value.ToString().Length > 0)
						e.Value = dgOrders.Rows[e.RowIndex].Cells["DiscontinueDate"].Value.ToString();
					else
						if (dgOrders.Rows[e.RowIndex].Cells["ModifyDate"].Value.ToString().Length > 0)
							e.Value = dgOrders.Rows[e.RowIndex].Cells["ModifyDate"].Value.ToString();
						else
							e.Value = "Not Modified";
				}

				if (e.ColumnIndex == dgOrders.Columns["Action"].Index)
				{
					if (dgOrders.Rows[e.RowIndex].Cells["DiscontinueUser"].Value.ToString().Length > 0)
						e.Value = "Discontinued";
					else
						if (dgOrders.Rows[e.RowIndex].Cells["Username"].Value.ToString().Length > 0)
							e.Value = "Schedule Changed";
						else
							e.Value = "Not Modified";
				}
			}
			catch{}

			try
			{
				intWarningFlag = (int) ((DataRowView) dgViewRow.DataBoundItem)["WarningFlag"];
			}
			catch {}

			try
			{
				intScheduledFlag = (int) ((DataRowView) dgViewRow.DataBoundItem)["ScheduledFlag"];
			}
			catch {}

			// Worked example: an EndDate of yesterday with ScheduledFlag 0 makes the cell
			// PaleGoldenrod and sets boolExpired, so the light-blue "unscheduled" colour below is
			// skipped.
			if (((DataRowView) dgViewRow.DataBoundItem)["EndDate"] != System.DBNull.Value)
			{
				if (DateTime.Parse( ((DataRowView) dgViewRow.DataBoundItem)["EndDate"].ToString() ).CompareTo(DateTime.Now) <= 0)
				{
					dgOrders[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.PaleGoldenrod;
					boolExpired = true;
				} // END if ...EndDate....
			} // END EndDate
			// Unexpired rows are light blue when ScheduledFlag is 0 and white for any other value.
			// The colour is written to the cell's own Style, so it stays on the cell until a later
			// formatting pass changes it.
			if (!boolExpired)
			{
				if (intScheduledFlag == 0)
				{
					dgOrders[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.FromArgb(219, 238, 255);
				}
				else
				{
					if (dgOrders[e.ColumnIndex, e.RowIndex].Style.BackColor != Color.White)
						dgOrders[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
				}
			}
			
			// WarningFlag 1 turns the text red in every background case, including expired rows.
			if (intWarningFlag == 1)
			{
				dgOrders[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Opens the schedule dialog for the selected order and then reloads the list. Initialize
		/// must already have bound the grid, which the DataSource check below confirms.
		/// </summary>
		public void ScheduleOrder()
		{
			if ((dgOrders.DataSource == null) || (dgOrders.Rows.Count == 0)) return;

			// MultiSelect is off, so SelectedRows[0] is the only selected row.
			if (dgOrders.SelectedRows.Count > 0)
			{
				int intEMROrderID = (int) ((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["EMROrderID"];
				int intResidentID = (int) ((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["ResidentID"];
				int intEpisodeID = (int) ((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["EpisodeID"];
				int intOrderType = (int) ((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["OrderType"];
				int intGeneralOrderType = (int) ((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["GeneralOrderType"];
				int intScheduledFlag = (int) ((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["ScheduledFlag"];
				string strDescription = ((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["Description"].ToString();
				frmTreatmentSchedule frmSchedule = new frmTreatmentSchedule();
				// Only a ScheduledFlag of 2 passes true as the last argument; the values 0 and 1
				// pass false.
				frmSchedule.Initialize(
					intEMROrderID, strDescription, intOrderType, intGeneralOrderType, 
					intResidentID, intEpisodeID, (intScheduledFlag == 2));
				frmSchedule.StartPosition = FormStartPosition.CenterParent;
				frmSchedule.ShowDialog(ParentForm);

				// TaskCount decides the status: one or more tasks marks the row Scheduled with
				// flag 1, and zero tasks marks it Unscheduled with flag 0.
				if (frmSchedule.TaskCount > 0)
				{
					((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["ScheduleStat"] = "Scheduled";
					((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["ScheduledFlag"] = 1;
				}
				else
				{
					((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["ScheduleStat"] = "Unscheduled";
					((DataRowView) dgOrders.SelectedRows[0].DataBoundItem)["ScheduledFlag"] = 0;
				}

				// Re-queries the server so the grid shows what the dialog saved, then reselects
				// the same order by EMROrderID.
				ResetData();
				RebindData();
				bindingSource1.Position = bindingSource1.Find("EMROrderID", intEMROrderID);
			} // END if
		} // ScheduleOrder
		/// <summary>
		/// Each DataSource is cleared before it is reassigned so the binding source and the grid
		/// rebind, and the grid is bound only after bindingSource1 holds the view.
		/// </summary>
		private void RebindData()
		{
			bindingSource1.DataSource = null;
			bindingSource1.DataSource = dvOrder;
			dgOrders.DataSource = null;
			dgOrders.DataSource = bindingSource1;
		}
		#endregion

		#region Event Handlers
		private void dgOrders_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		// A double-click on an order schedules it (ScheduleOrder; the host that called it is not in the build).
		private void dgOrders_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex 0 or more excludes the header row, and ColumnIndex above 0 excludes the
			// icon column, whose single click is handled by dgOrders_CellContentClick instead.
			if (e.RowIndex >= 0 && e.ColumnIndex > 0)
				ScheduleOrder();
		}

		private void dgOrders_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
		}

		// Print: the treatment scheduling worklist of the page's filter, with the dates and
		// options chosen in frmTreatmentSchedulePrintOptions, in the report viewer.
		private void btnPrint_Click(object sender, EventArgs e)
		{
			frmTreatmentSchedulePrintOptions frmOptions = new frmTreatmentSchedulePrintOptions();
			// The options dialog starts from the panel's current filter, and a unit ID of 0 gets
			// the label "All Units".
			frmOptions.Initialize(new TreatmentFilter(mintUnitID, mintUnitID == 0 ? "All Units" : "",
				showScheduled, showUnscheduled, showScheduleNotRequired, showPRN, showMedication, showNursing,
				showGeneralOther, showGeneralConsults, showGeneralDietary, showGeneralLabs, showGeneralRadiology));
			frmOptions.StartPosition = FormStartPosition.CenterParent;
			// Any result other than OK cancels the print without building a report.
			if (frmOptions.ShowDialog(ParentForm) != DialogResult.OK) return;
			Cursor.Current = Cursors.WaitCursor;
			// The report is built from the XML filter returned by the options dialog and is shown
			// as a single titled report in a modal viewer.
			CrystalDecisions.CrystalReports.Engine.ReportClass rpt = new Velreto.Client.EMRReport.RTreatmentSchedulingWorklist().GetReport(frmOptions.FilterXml);
			frmViewReport frm = new frmViewReport();
			frm.Initialize(new string[] { "Treatment Scheduling Worklist" }, new CrystalDecisions.CrystalReports.Engine.ReportClass[] { rpt });
			Cursor.Current = Cursors.Default;
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(ParentForm);
		}
		#endregion

		/// <summary>
		/// Frees the designer components, which include bindingSource1, before the base control
		/// disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: a read-only grid with full-row, single-row selection fills the control
		/// below a top panel that holds Print. It wires four grid events and the Print click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgOrders = new Velreto.Client.Common.DataGridViewCustom();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnPrint = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgOrders
			// 
			this.dgOrders.AllowUserToAddRows = false;
			this.dgOrders.AllowUserToDeleteRows = false;
			this.dgOrders.AllowUserToResizeRows = false;
			this.dgOrders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgOrders.BackgroundColor = System.Drawing.Color.White;
			this.dgOrders.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgOrders.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgOrders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgOrders.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgOrders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgOrders.EnableHeadersVisualStyles = false;
			this.dgOrders.EpisodeNumber = "";
			this.dgOrders.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgOrders.IsKeyStrokeEnabled = false;
			this.dgOrders.KeyStrokeSearchField = "";
			this.dgOrders.Location = new System.Drawing.Point(0, 0);
			this.dgOrders.MultipleEpisodes = false;
			this.dgOrders.MultiSelect = false;
			this.dgOrders.Name = "dgOrders";
			this.dgOrders.PanelName = "";
			this.dgOrders.ReadOnly = true;
			this.dgOrders.RowHeadersVisible = false;
			this.dgOrders.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgOrders.RowTemplate.Height = 18;
			this.dgOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgOrders.Size = new System.Drawing.Size(590, 590);
			this.dgOrders.TabIndex = 0;
			this.dgOrders.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgOrders_ColumnHeaderMouseClick);
			this.dgOrders.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgOrders_CellFormatting);
			this.dgOrders.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOrders_CellContentClick);
			this.dgOrders.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOrders_CellDoubleClick);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnPrint);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(590, 38);
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Icon = "print_24";
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.Location = new System.Drawing.Point(3, 3);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnPrint.ReadOnlyDisabled = false;
			this.btnPrint.Size = new System.Drawing.Size(80, 32);
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = "Print";
			this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// PanelTreatmentOrderScheduling
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgOrders);
			this.Controls.Add(this.pnlButtons);
			this.Name = "PanelTreatmentOrderScheduling";
			this.Size = new System.Drawing.Size(590, 590);
			((System.ComponentModel.ISupportInitialize)(this.dgOrders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
