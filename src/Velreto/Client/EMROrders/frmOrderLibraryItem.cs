/*
 * Edits a single order library item in a modal dialog. Initialize loads the record and its lookup
 * tables from EMROrder, fills the controls, and copies the diagnosis list into dsUpdate. The
 * change handlers and scheduling checkboxes then set isDirty and enable Save, while
 * EnableScheduleTask fetches the frequency tasks that decide whether a task can be scheduled.
 * btnSave_Click checks the input, adds one item row beside the diagnosis copy in dsUpdate, and
 * sends it in one EMROrderLibraryItem_Update call. Initialize must run before any other member,
 * because sContext, dsService and dsUpdate are only set there.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.Client.Common;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders {
	/// <summary>
	/// Dialog for adding or editing one order library item. Call Initialize after construction and
	/// before showing; Save sends the item row and its diagnosis list in a single update call.
	/// </summary>
	public class frmOrderLibraryItem : Form {
		#region Class_Level_Variables

		/// <summary>
		/// Filled by EMROrderLibraryItem_Select. The code reads its tables EMROrderLibraryItem,
		/// xEMROrderLibraryCategory, xEMROrderFrequency, GeneralOrderType and
		/// XREFEMROrderLibraryDiagnosis by name.
		/// </summary>
		public DataSet dsOrder;
		/// <summary>
		/// Code-sorted view over the diagnosis copy in dsUpdate, bound to dgDiag. Grid positions
		/// index this view, not the table.
		/// </summary>
		DataView dvDiag;

		/// <summary>
		/// Built in Initialize with the diagnosis copy only. btnSave_Click adds the
		/// EMROrderLibraryItem table just before sending.
		/// </summary>
		DataSet dsUpdate;
		/// <summary>
		/// Compared with Cache.OrderType to pick the title and the visible controls. It is also
		/// passed to the frequency task lookup and written to the saved row.
		/// </summary>
		int OrderType;
		/// <summary>
		/// Holds the "Service" table plus one blank row. The group and service combo views both
		/// filter this table.
		/// </summary>
		DataSet dsService;
		int EMROrderLibraryItemID;
		/// <summary>
		/// True only while Initialize fills controls. The change handlers test it so that binding
		/// and loading do not count as edits.
		/// </summary>
		bool inInit;
		/// <summary>
		/// Read by btnCancel_Click to decide whether to ask before discarding.
		/// </summary>
		private bool isDirty;
		/// <summary>
		/// The ServiceID read from the loaded record. cmbService_SelectedIndexChanged compares
		/// against it.
		/// </summary>
		private int ServiceIDHold;
		private int FreqID;
		/// <summary>
		/// Set at the start of Initialize from the cache. It supplies GenerateKey for server calls
		/// and OrgUnitID for the task lookup.
		/// </summary>
		private Velreto.Client.SecurityContext sContext;

		/// <summary>
		/// Result of the last EMROrderFrequencyTask call. Its FrequencyTask rows enable
		/// chkScheduleTask, and the whole set is handed to frmSelectTask.
		/// </summary>
		DataSet dsTask;
		private int SelectedTaskID;
		/// <summary>
		/// 0 do not schedule, 1 schedule a task, 2 PRN or no schedule required, as set by
		/// SetScheduling.
		/// </summary>
		private int ScheduleType;
		/// <summary>
		/// 1 stands for "Library" and 2 for "Set", per the mapping in btnSchedule_Click.
		/// </summary>
		private int SelectedTaskType;
		#endregion

		private System.ComponentModel.IContainer components;
		private Velreto.Client.Common.CustomComboBox cmbCategory;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.GroupBox grpOrderDesc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkInactive;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.CustomComboBox cmbService;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox2;
		private Velreto.Client.Common.VelretoButton btnSchedule;
		private System.Windows.Forms.Label lblSelectedTask;
		private System.Windows.Forms.CheckBox chkScheduleTask;
		private System.Windows.Forms.CheckBox chkPRN;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox txtInstructions;
		private System.Windows.Forms.GroupBox groupBox3;
		private Velreto.Client.Common.VelretoButton btnDeleteDiagnosis;
		private Velreto.Client.Common.VelretoButton btnAddDiagnosis;
		private Velreto.Client.Common.DataGridCustom dgDiag;
		private Velreto.Client.Common.CustomComboBox cmbFreq;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox chkRenewable;
		private System.Windows.Forms.CheckBox chkDoNotSchedule;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.CustomComboBox cmbGroup;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CustomComboBox cmbGeneralOrderType;
		private System.Windows.Forms.GroupBox grpGeneralOrderType;
		private System.Windows.Forms.CheckBox chkDiagRequired;
		private NumericUpDown numFreq;
		private CheckBox chkMedicationTreatmentFlag;

		public frmOrderLibraryItem() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Loads the item for the given ID and order type. inInit keeps the change handlers from
		/// marking the form dirty while controls are filled, and Save is disabled again at the end.
		/// </summary>
		public void Initialize(int EMROrderLibraryItemID, int OrderType) {
			// Restored to the default cursor at the end of this method.
			Cursor.Current = Cursors.WaitCursor;

			sContext = (Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext");

			// Set before any DataSource is bound, since binding raises SelectedIndexChanged on the
			// combos.
			inInit = true;
			this.OrderType = OrderType;

			groupBox2.Visible = true;

			// The default branch covers General and any other order type value. Therapy keeps the
			// designer text of chkPRN, but that box is hidden for Therapy.
			switch (OrderType) {
				case (int)Cache.OrderType.Therapy:
					this.Text = "Add/Edit Therapy-Treatment Library Item";
					SetScheduleVisibility(false);
					break;

				case (int)Cache.OrderType.Nursing:
					this.Text = "Add/Edit Nursing-Treatment Library Item";
					chkPRN.Text = "PRN";
					SetScheduleVisibility(true);
					break;

				default:
					this.Text = "Add/Edit General Order Library Item";
					chkPRN.Text = "No Schedule Required";
					SetScheduleVisibility(true);
					break;
			}

			grpGeneralOrderType.Visible = OrderType == (int)Cache.OrderType.General;
			chkDiagRequired.Visible = OrderType == (int)Cache.OrderType.General || OrderType == (int)Cache.OrderType.Nursing;
			chkMedicationTreatmentFlag.Visible = OrderType == (int)Cache.OrderType.Nursing;

			if (OrderType != (int)Cache.OrderType.General) {
				// The group sits at the top, and the other group boxes and buttons are anchored to
				// the bottom. Shrinking the form by the group's height, 50 in the designer, moves
				// them up to close the gap.
				Height -= grpGeneralOrderType.Height;
				Refresh();
			}

			// Must run before the record is loaded, because the service lookup below reads
			// dsService to pick the group.
			PopulateService();

			EMROrder serviceEMR = new EMROrder();
			this.EMROrderLibraryItemID = EMROrderLibraryItemID;
			dsOrder = serviceEMR.EMROrderLibraryItem_Select( EMROrderLibraryItemID, sContext.GenerateKey() );
			// ValueMember and DisplayMember are set before DataSource, so SelectedValue is an int
			// as soon as rows are bound.
			cmbCategory.ValueMember = "xEMROrderLibraryCategoryID";
			cmbCategory.DisplayMember = "Description";
			cmbCategory.DataSource = dsOrder.Tables["xEMROrderLibraryCategory"];

			cmbFreq.ValueMember = "xEMROrderFrequencyID";
			cmbFreq.DisplayMember = "Description";
			// Binding rows selects the first one and raises SelectedIndexChanged, so
			// EnableScheduleTask and a task lookup already run here, under inInit.
			cmbFreq.DataSource = dsOrder.Tables["xEMROrderFrequency"];

			// Hide the "Labs" option so this order library item that is of type General cannot
			// be set to a type of "Lab".
			DataView dvGeneralOrderType = new DataView(dsOrder.Tables["GeneralOrderType"], "Description<>'Lab'", "", DataViewRowState.CurrentRows);
			// A blank row with ID 0 is put at index 0, and isValid treats index 0 as no choice.
			var dtGeneralOrderType = dvGeneralOrderType.ToTable();
			DataRow drBlank = dtGeneralOrderType.NewRow();
			drBlank["ID"] = 0;
			drBlank["Description"] = "";
			dtGeneralOrderType.Rows.InsertAt(drBlank, 0);

			// The blank row's ID of 0 is what SelectedValue returns while nothing real is chosen.
			cmbGeneralOrderType.ValueMember = "ID";
			cmbGeneralOrderType.DisplayMember = "Description";
			cmbGeneralOrderType.DataSource = dtGeneralOrderType;

			dsUpdate = new DataSet("UpdateDS");
			// The diagnosis list is edited on a copy in dsUpdate, so adds and removals never touch
			// dsOrder.
			dsUpdate.Tables.Add(dsOrder.Tables["XREFEMROrderLibraryDiagnosis"].Copy());
			// Rows added to or removed from the copy appear in this view at once, and the grid
			// follows through its binding.
			dvDiag = new DataView(dsUpdate.Tables["XREFEMROrderLibraryDiagnosis"], "", "Code", DataViewRowState.CurrentRows);
			// The style is added only once, so calling Initialize again on the same form does not
			// add a second style for the same MappingName.
			if (dgDiag.TableStyles.Count == 0) {
				DataGridTableStyle style = new DataGridTableStyle();
				style.AllowSorting = false;
				style.RowHeadersVisible = false;
				style.MappingName = "XREFEMROrderLibraryDiagnosis";
				DataGridColumnStyle col = new DataGridTextBoxColumnCustom();
				col.MappingName = "Code";
				col.HeaderText = "Code";
				col.Width = 80;
				style.GridColumnStyles.Add(col);

				col = new DataGridTextBoxColumnCustom();
				col.MappingName = "Description";
				col.HeaderText = "Description";
				col.Width = 164;
				style.GridColumnStyles.Add(col);

				dgDiag.TableStyles.Add(style);
			}
			// Clearing the source first forces the grid to rebind to the new view.
			dgDiag.DataSource = null;
			dgDiag.DataSource = dvDiag;


			// When no item row comes back, every control keeps its designer default and only the
			// lists are filled.
			if (dsOrder.Tables["EMROrderLibraryItem"].Rows.Count > 0) {
				DataRow dr = dsOrder.Tables["EMROrderLibraryItem"].Rows[0];

				txtDescription.Text = dr["Description"].ToString();
				txtInstructions.Text = dr["Instructions"].ToString();

				// A direct cast needs an Int32 column. The optional fields below are wrapped in
				// try, so a missing or DBNull value leaves the control at its default.
				if ((int)dr["Inactive"] == 1) {
					chkInactive.Checked = true;
				}

				if ((int)dr["Renewable"] == 1) {
					chkRenewable.Checked = true;
				}

				// Cleared first so that a failed read leaves the box unchecked even if Initialize
				// runs again on this form.
				chkMedicationTreatmentFlag.Checked = false;
				try {
					chkMedicationTreatmentFlag.Checked = (int)dr["MedicationTreatmentFlag"] == 1;
				} catch { }

				try {
					// Convert.ToInt32 accepts any numeric column type. DBNull throws, and the
					// blank row stays selected.
					cmbGeneralOrderType.SelectedValue = Convert.ToInt32(dr["GeneralOrderType"]);
				} catch { }

				try {
					cmbCategory.SelectedValue = (int)dr["xEMROrderLibraryCategoryID"];
				} catch { }

               
                // Setting the frequency raises SelectedIndexChanged, which runs EnableScheduleTask
                // and sets numFreq.ReadOnly. The amount test below depends on that having happened
                // first.
                try {
					cmbFreq.SelectedValue = (int)dr["xEMROrderFrequencyID"];
				} catch { }

				if (!numFreq.ReadOnly) {
					numFreq.Text = dr["FrequencyAmount"].ToString();
				}

				// Stays 0 when the column is missing, which matches the blank service row added in
				// PopulateService.
				int SvcID = 0;
				try {
					SvcID = (int)dr["ServiceID"];
					ServiceIDHold = SvcID;
				} catch {}

				try {
					// Example: a value of 1 gives "1" and a checked box. DBNull gives "", which
					// throws a FormatException and leaves the box unchecked.
					chkDiagRequired.Checked = Convert.ToInt32(dr["DiagnosisRequired"].ToString())==1 ? true : false;
				} catch { }

				try {
					// The group must be set before the service. Changing the group rebuilds
					// cmbService filtered by ParentID, so a service set earlier would not be in
					// the list.
					DataRow[] parentCheck = dsService.Tables["Service"].Select( "ServiceID=" + SvcID.ToString(), "", DataViewRowState.CurrentRows );
					if ( parentCheck.GetLength( 0 ) > 0 ) {
						cmbGroup.SelectedValue = (int)parentCheck[0]["ParentID"];
						cmbService.SelectedValue = SvcID;
					}
				} catch { }

				// Therapy items have no scheduling controls, so no schedule fields are read for
				// them.
				if (this.OrderType != (int)Cache.OrderType.Therapy) {
					try {
						// A missing or DBNull column stops the rest of this block. Fields assigned
						// before it keep their new values, but SetScheduling does not run and the
						// checkboxes stay unchanged.
						ScheduleType = (int)dr["ScheduleType"];
						SelectedTaskID = (int)dr["SelectedTaskID"];
						SelectedTaskType = (int)dr["SelectedTaskType"];
						lblSelectedTask.Text = dr["SelectedTaskDesc"].ToString();
						SetScheduling(ScheduleType);
					} catch {}
				}
			}

			// Undoes any enabling done while loading, for example by SetScheduling, so Save starts
			// disabled. inInit is cleared only after this.
			btnSave.Enabled = false;
			inInit = false;

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Shows or hides the five scheduling controls together. groupBox2 itself stays visible.
		/// </summary>
		private void SetScheduleVisibility(bool Visible) {
			chkScheduleTask.Visible = Visible;
			btnSchedule.Visible = Visible;
			lblSelectedTask.Visible = Visible;
			chkPRN.Visible = Visible;
			chkDoNotSchedule.Visible = Visible;
		}

		/// <summary>
		/// 0 means do not schedule, 1 means schedule a task, and 2 means PRN or no schedule
		/// required. The three boxes behave as one exclusive choice, and only 1 enables the task
		/// picker. Any other value leaves the boxes unchanged but is still stored.
		/// </summary>
		private void SetScheduling(int SchedType) {
			// Disabled up front so that only case 1 turns the task picker back on.
			btnSchedule.Enabled = false;
			switch (SchedType) {
				case 0:
					chkDoNotSchedule.Checked = true;
					chkScheduleTask.Checked = false;
					chkPRN.Checked = false;
					break;
				case 1:
					chkDoNotSchedule.Checked = false;
					chkScheduleTask.Checked = true;
					chkPRN.Checked = false;
					btnSchedule.Enabled = true;
					break;
				case 2:
					chkDoNotSchedule.Checked = false;
					chkScheduleTask.Checked = false;
					chkPRN.Checked = true;
					break;
			}
			ScheduleType = SchedType;
			// This does not test inInit, so a call from Initialize also sets isDirty. Initialize
			// disables Save afterwards but leaves isDirty as set here.
			isDirty = true;
			btnSave.Enabled = true;
		}

		/// <summary>
		/// Rebuilds dsService from BillingUtil.GetServiceList and binds both the group and service
		/// combos to views of it. Initialize calls it once, before loading the record.
		/// </summary>
		private void PopulateService() {
			dsService = new DataSet("ServiceDS");
			dsService.Tables.Add(Velreto.Client.Common.BillingUtil.GetServiceList());

			// The blank row has xServiceID -1, so it never passes the group filter (xServiceID =
			// 0). It appears in every service list through "OR ServiceID = 0".
			DataRow dr = dsService.Tables["Service"].NewRow();
			dr["ServiceID"] = 0;
			dr["ServiceIDName"] = "";
			dr["ParentID"] = -1;
			dr["xServiceID"] = -1;
			dsService.Tables["Service"].Rows.Add(dr);

			// Populate Service Group
			DataView dvGroup = new DataView(dsService.Tables["Service"], "ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0", "ServiceIDName", DataViewRowState.CurrentRows);
			cmbGroup.DataSource = dvGroup;
			cmbGroup.ValueMember = "ServiceID";
			cmbGroup.DisplayMember = "ServiceIDName";
			// Starts with no group chosen, so the service filter below uses a parent of 0.
			cmbGroup.SelectedIndex = -1;

			// Populate Service Items
			string filter = "";
			int selectedIndexOfCmbGroup = 0;

			// While nothing is selected, or before ValueMember is set, SelectedValue is not an
			// int. The cast then throws and the parent filter falls back to 0.
			try {
				selectedIndexOfCmbGroup = (int)cmbGroup.SelectedValue;
			} catch { }

			// If Clinic Orgunit, show Services and Procedures
			// If Inpatient Orgunit, show only Services since most Procedures
			// are automatically added by the system
			if ( ( (Velreto.Client.SecurityContext)Cache.GetCacheObject( "SecurityContext" ) ).OrgUnitType == (int)Cache.OrgUnitType.Clinic ) {
				// Example: for a clinic with group 12 the filter is "((xServiceID = 1 OR
				// xServiceID = 6) AND ParentID = 12 AND ListPriceCount > 0) OR ServiceID = 0".
				filter = "((xServiceID = 1 OR xServiceID = 6) AND ParentID = " + selectedIndexOfCmbGroup.ToString() + " AND ListPriceCount > 0) OR ServiceID = 0";
			} else {
				// Example: an inpatient unit with group 12 gives "(xServiceID = 1 AND ParentID =
				// 12 AND ListPriceCount > 0) OR ServiceID = 0".
				filter = "(xServiceID = 1 AND ParentID = " + selectedIndexOfCmbGroup.ToString() + " AND ListPriceCount > 0) OR ServiceID = 0";
			}

			// With parent 0 the list holds the blank row plus any rows with ParentID 0 that pass
			// the other tests.
			DataView dvService = new DataView( dsService.Tables["Service"], filter, "ServiceIDName", System.Data.DataViewRowState.CurrentRows );
			cmbService.DataSource = dvService;
			cmbService.ValueMember = "ServiceID";
			cmbService.DisplayMember = "ServiceIDName";
		}

		/// <summary>
		/// Gathers every failed check into one message rather than stopping at the first. Example:
		/// an empty description and no category give two lines in a single box, and the method
		/// returns false.
		/// </summary>
		private bool isValid() {
			string err = "";

			// Index 0 is the blank row inserted in Initialize.
			if (grpGeneralOrderType.Visible && cmbGeneralOrderType.SelectedIndex < 1) {
				err += "You must choose the Order Type.\r\n";
			}

			if (txtDescription.Text.Length == 0) {
				err += "You must enter an \"Order Description\"\r\n";
			}

			// Index 0 is treated the same as no selection.
			if ( cmbCategory.SelectedIndex <= 0 ) { 
				err += "You must enter a \"Category\"\r\n";
			}

			if ( err.Length > 0 ) {
				MessageBox.Show( "Please Correct the following errors:\r\n" + err, "Validation Errors" );
				return false;
			}

			return true;
		}

		private void btnSave_Click(object sender, System.EventArgs e) {
			if ( isValid() ) {
				// The name must be EMROrderLibraryItem, because the row below is added by looking
				// up the table by that name.
				DataTable dt = new DataTable("EMROrderLibraryItem");
				dt.Columns.Add(new DataColumn("EMROrderLibraryItemID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("OrderType", typeof(Int32)));
				dt.Columns.Add(new DataColumn("GeneralOrderType", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Description", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Inactive", typeof(Int32)));
				dt.Columns.Add(new DataColumn("xEMROrderLibraryCategoryID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("ServiceID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("xEMROrderFrequencyID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("FrequencyAmount", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Renewable", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Instructions", typeof(System.String)));
				dt.Columns.Add(new DataColumn("FacilityID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("RecordStatus", typeof(Int32)));
				dt.Columns.Add(new DataColumn("DiagnosisRequired", typeof(Int32)));
				dt.Columns.Add(new DataColumn("ScheduleType", typeof(Int32)));
				dt.Columns.Add(new DataColumn("SelectedTaskID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("SelectedTaskType", typeof(Int32)));
				dt.Columns.Add(new DataColumn("SelectedTaskDesc", typeof(System.String)));
				dt.Columns.Add(new DataColumn("MedicationTreatmentFlag", typeof(Int32)));

				// dsUpdate now holds the current diagnosis list plus this single item row.
				dsUpdate.Tables.Add(dt);

				DataRow dr = dsUpdate.Tables["EMROrderLibraryItem"].NewRow();
				dr["EMROrderLibraryItemID"] = EMROrderLibraryItemID;
				dr["OrderType"] = OrderType;
				if (grpGeneralOrderType.Visible)
				{
					// A real type is guaranteed here, because isValid rejects index 0 while the
					// group is visible.
					dr["GeneralOrderType"] = cmbGeneralOrderType.SelectedValue;
				}
				else
				{
					dr["GeneralOrderType"] = 0;
				}
				dr["Description"] = txtDescription.Text;
				if (chkInactive.Checked) { dr["Inactive"] = 1; } else { dr["Inactive"] = 0; }
				dr["xEMROrderLibraryCategoryID"] = cmbCategory.SelectedValue;
				// SelectedIndex is -1 only when nothing is selected. The blank service row at ID 0
				// already maps to 0.
				if (cmbService.SelectedIndex > -1) {
					dr["ServiceID"] = cmbService.SelectedValue;
				} else {
					dr["ServiceID"] = 0;
				}
				if (cmbFreq.SelectedIndex > -1) {
					dr["xEMROrderFrequencyID"] = cmbFreq.SelectedValue;
				} else {
					dr["xEMROrderFrequencyID"] = 0;
				}

				chkMedicationTreatmentFlag.Visible= chkMedicationTreatmentFlag.Checked;
				if (chkMedicationTreatmentFlag.Checked) {
					dr["MedicationTreatmentFlag"] = 1;
				} else {
					dr["MedicationTreatmentFlag"] = 0;
				}


				// An amount is sent only when the chosen frequency requires one. Otherwise 0 is
				// sent, even though the box shows 1.
				if (!numFreq.ReadOnly) {
					// numFreq holds whole numbers only, so its Text converts directly to an Int32.
					dr["FrequencyAmount"] = Convert.ToInt32(numFreq.Text);
				} else {
					dr["FrequencyAmount"] = 0;
				}
				if (chkRenewable.Checked) { dr["Renewable"] = 1; } else { dr["Renewable"] = 0; }
				dr["Instructions"] = txtInstructions.Text;
				// The facility comes from the current security context, not from the loaded
				// record.
				dr["FacilityID"] = ( (Velreto.Client.SecurityContext)Cache.GetCacheObject( "SecurityContext" ) ).OrgUnitID;
				// Written as 0 on every save.
				dr["RecordStatus"] = 0;
				dr["DiagnosisRequired"] = chkDiagRequired.Checked ? 1 : 0;

				dr["ScheduleType"] = ScheduleType;
				
				// Task fields are sent for both scheduled (1) and PRN (2); they are zeroed only
				// for "do not schedule".
				if (ScheduleType > 0) {
					dr["SelectedTaskID"] = SelectedTaskID;
					dr["SelectedTaskType"] = SelectedTaskType;
					dr["SelectedTaskDesc"] = lblSelectedTask.Text;
				} else {
					dr["SelectedTaskID"] = 0;
					dr["SelectedTaskType"] = 0;
					dr["SelectedTaskDesc"] = "";
				}

				dsUpdate.Tables["EMROrderLibraryItem"].Rows.Add(dr);

				// Removed diagnosis rows are already gone from the table, so after this every row
				// is Unchanged. The server receives the full current state, not a list of changes.
				dsUpdate.AcceptChanges();

				EMROrder serviceEMR = new EMROrder();
				// A fresh key is generated for this call rather than reusing the one from
				// Initialize.
				serviceEMR.EMROrderLibraryItem_Update(dsUpdate, ( (Velreto.Client.SecurityContext)Cache.GetCacheObject( "SecurityContext" ) ).GenerateKey());
				// Set before Close so the caller's ShowDialog returns OK only after a successful
				// update call.
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Closes at once when nothing changed. When isDirty is set, only a Yes answer closes, and
		/// No leaves the dialog open with its edits.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			if ( isDirty ) {
				if ( MessageBox.Show( "Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes ) {
					DialogResult = DialogResult.Cancel;
					this.Close();
				}
			} else {
				DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		private void btnAddDiagnosis_Click(object sender, System.EventArgs e) {
			// The diagnosis search is Velreto.Client.Common.FormDiagCodeSearch (same xDiagnosisID, DiagCode, DiagDesc);
			// it loads its codes when it is shown.
			FormDiagCodeSearch diagSearch = new FormDiagCodeSearch();
			diagSearch.StartPosition = FormStartPosition.CenterParent;
			diagSearch.ShowDialog(this);

			// Only a positive ID is treated as a selection from the search dialog.
			if (diagSearch.xDiagnosisID > 0) {
				int xDiagID = diagSearch.xDiagnosisID;
				string code = diagSearch.DiagCode;
				string desc = diagSearch.DiagDesc;

				// A diagnosis already in the copy, matched by xDiagnosisID, is not added twice. A
				// new row shows up in the grid in Code order through dvDiag.
				if (dsUpdate.Tables["XREFEMROrderLibraryDiagnosis"].Select("xDiagnosisID=" + xDiagID.ToString()).GetLength(0) == 0) {
					DataRow dr = dsUpdate.Tables["XREFEMROrderLibraryDiagnosis"].NewRow();
					dr["xDiagnosisID"] = xDiagID;
					dr["Code"] = code;
					dr["Description"] = desc;
					dsUpdate.Tables["XREFEMROrderLibraryDiagnosis"].Rows.Add(dr);
				}
			}

			// Runs whether or not a row was added, so cancelling the search or picking a duplicate
			// still enables Save.
			isDirty = true;
			btnSave.Enabled = true;
		}

		private void btnDeleteDiagnosis_Click(object sender, System.EventArgs e) {
			// Position indexes the Code-sorted view, so the row is taken from dvDiag and not from
			// the table. Position is -1 when the list is empty.
			CurrencyManager myCM = (CurrencyManager)this.BindingContext[dvDiag];

			if (myCM.Position >= 0) {
				// Remove takes the row out of the table entirely rather than marking it deleted.
				dsUpdate.Tables["XREFEMROrderLibraryDiagnosis"].Rows.Remove(dvDiag[myCM.Position].Row);
			}

			isDirty = true;
			btnSave.Enabled = true;
		}

		/// <summary>
		/// Also fires when Initialize binds or sets the frequency. EnableScheduleTask's own inInit
		/// test keeps those calls from marking the form dirty.
		/// </summary>
		private void cmbFreq_SelectedIndexChanged(object sender, System.EventArgs e) {
			EnableScheduleTask();
		}

		/// <summary>
		/// Rebuilds the service list for the chosen group with the same filters as PopulateService;
		/// the two filter strings must stay in step. An index of -1 leaves the current list in
		/// place.
		/// </summary>
		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e) {
			if ( cmbGroup.SelectedIndex >= 0 ) {
				string filter = "";
				int selectedIndexOfCmbGroup = 0;

				try {
					selectedIndexOfCmbGroup = (int)cmbGroup.SelectedValue;
				} catch { }

				// If Clinic Orgunit, show Services and Procedures
				// If Inpatient Orgunit, show only Services since most Procedures
				// are automatically added by the system
				if ( ( (Velreto.Client.SecurityContext)Cache.GetCacheObject( "SecurityContext" ) ).OrgUnitType == (int)Cache.OrgUnitType.Clinic ) {
					filter = "((xServiceID = 1 OR xServiceID = 6) AND ParentID = " + selectedIndexOfCmbGroup.ToString() + " AND ListPriceCount > 0) OR ServiceID = 0";
				} else {
					filter = "(xServiceID = 1 AND ParentID = " + selectedIndexOfCmbGroup.ToString() + " AND ListPriceCount > 0) OR ServiceID = 0";
				}

				DataView dvService = new DataView( dsService.Tables["Service"], filter, "ServiceIDName", DataViewRowState.CurrentRows );
				cmbService.DataSource = dvService;
				cmbService.ValueMember = "ServiceID";
				cmbService.DisplayMember = "ServiceIDName";
			}
		}

		/// <summary>
		/// Like the other plain change handlers below, this marks the form dirty and enables Save
		/// only after Initialize has finished.
		/// </summary>
		private void txtDescription_TextChanged(object sender, System.EventArgs e) {
			if (!inInit) {
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void cmbCategory_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!inInit) {
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void chkInactive_CheckedChanged(object sender, System.EventArgs e) {
			if (!inInit) {
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void chkRenewable_CheckedChanged(object sender, System.EventArgs e) {
			if (!inInit) {
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void txtInstructions_TextChanged(object sender, System.EventArgs e) {
			if (!inInit) {
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void cmbService_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!inInit) {
				// Reselecting the service that was loaded does not count as a change.
				if ((int)cmbService.SelectedValue != ServiceIDHold) {
					isDirty = true;
					btnSave.Enabled = true;
				}
			}
		}

		private void cmbGeneralOrderType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!inInit)
			{
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void chkDiagRequired_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!inInit)
			{
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void chkDoNotSchedule_Click(object sender, System.EventArgs e) {
			// The click toggles Checked before this runs, yet the type is forced to 0. Clicking
			// this box while it is checked therefore leaves it checked.
			SetScheduling(0);
		}

		private void chkPRN_Click(object sender, System.EventArgs e) {
			// Checked already holds the new state here. Checking gives PRN (2), and unchecking
			// falls back to do not schedule (0).
			if (chkPRN.Checked) {
				SetScheduling(2);
			} else {
				SetScheduling(0);
			}
		}

		private void chkScheduleTask_Click(object sender, System.EventArgs e) {
			// Unchecking Schedule Task falls back to 0, not to the previous type, and
			// SetScheduling(0) then checks Do Not Schedule.
			if (chkScheduleTask.Checked) {
				SetScheduling(1);
			} else {
				SetScheduling(0);
			}
		}

		/// <summary>
		/// Clears the selected task text and fetches the tasks for the chosen frequency again. The
		/// amount is sent only when the frequency requires one. With no tasks, task scheduling is
		/// turned off.
		/// </summary>
		private void EnableScheduleTask() {
			lblSelectedTask.Text = "";
			// Column 0 of the selected frequency row is the frequency ID, and it is passed to the
			// task lookup. With no selected item the cast yields null.
			DataRowView dr = (DataRowView)cmbFreq.SelectedItem;
			FreqID = (int)dr[0];
			if (cmbFreq.Text.Length > 0) {

				EMROrder emrEMR = new EMROrder();
				// When an amount is required, the current numFreq value goes to the server. Each
				// later value change calls this method again, and so makes another lookup.
				if ((int)dr["RequireAmount"] == 1) {
					numFreq.ReadOnly = false;
					numFreq.TabStop = true;
					numFreq.Enabled = true;
					dsTask = emrEMR.EMROrderFrequencyTask(sContext.OrgUnitID, (int)dr[0], OrderType, Convert.ToInt32(numFreq.Value), sContext.GenerateKey());
				} else {
					// This raises ValueChanged and re-enters this method once. On the second pass
					// the value is already 1, so the recursion stops.
					numFreq.Value = 1;
					numFreq.TabStop = false;
					numFreq.ReadOnly = true;
					numFreq.Enabled = false;
					dsTask = emrEMR.EMROrderFrequencyTask(sContext.OrgUnitID, (int)dr[0], OrderType, 0, sContext.GenerateKey());
				}

				// No tasks for this frequency means task scheduling is unchecked and both its
				// checkbox and picker are disabled.
				if (dsTask.Tables["FrequencyTask"].Rows.Count > 0) {
					chkScheduleTask.Enabled = true;
				} else {
					chkScheduleTask.Enabled = false;
					btnSchedule.Enabled = false;
					chkScheduleTask.Checked = false;
				}

			} else {
				// With no frequency text, scheduling a task is turned off just as when no tasks
				// are found.
				chkScheduleTask.Enabled = false;
				btnSchedule.Enabled = false;
				chkScheduleTask.Checked = false;
			}

			if (!inInit){
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		private void numFreq_ValueChanged(object sender, System.EventArgs e) {
			EnableScheduleTask();
		}

		private void btnSchedule_Click(object sender, System.EventArgs e) {
			frmSelectTask SchedTask = new frmSelectTask();
			// Fetches the tasks again so the selector sees the current frequency and amount.
			string taskDescHold = lblSelectedTask.Text;
			// EnableScheduleTask clears the label and may mark the form dirty. The held text is
			// put back so that the task shown survives a cancelled selection.
			EnableScheduleTask();
			lblSelectedTask.Text = taskDescHold;
			// A type of 1 maps to "Library" and anything else to "Set", matching the mapping
			// applied to the result below.
			SchedTask.Initialize(dsTask, SelectedTaskID, SelectedTaskType == 1 ? "Library" : "Set", DateTime.Now);
			SchedTask.StartPosition = FormStartPosition.CenterParent;
			SchedTask.ShowDialog(this);
			// On any other result the previous task ID, type and label are kept.
			if (SchedTask.DialogResult == DialogResult.OK) {
				SelectedTaskID = SchedTask.SelectedTaskID;
				// An empty TaskType keeps the previous SelectedTaskType.
				if (SchedTask.TaskType.Length > 0) {
					if (SchedTask.TaskType == "Library") {
						SelectedTaskType = 1;
					} else {
						SelectedTaskType = 2;
					}
				}
				lblSelectedTask.Text = SchedTask.TaskDescription;
			}
		}

		private void chkMedicationTreatmentFlag_CheckedChanged(object sender, EventArgs e)
		{
			if (!inInit)
			{
				isDirty = true;
				btnSave.Enabled = true;
			}
		}

		/// <summary>
		/// components holds designer-created non-control parts. The controls themselves are
		/// disposed by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. numFreq, chkScheduleTask and btnSchedule start disabled until
		/// EnableScheduleTask or SetScheduling enables them. The bottom anchors on the group boxes
		/// and buttons are what let Initialize shrink the form for non-General items.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderLibraryItem));
			this.grpOrderDesc = new System.Windows.Forms.GroupBox();
			this.chkInactive = new System.Windows.Forms.CheckBox();
			this.cmbCategory = new Velreto.Client.Common.CustomComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtInstructions = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dgDiag = new Velreto.Client.Common.DataGridCustom();
			this.btnDeleteDiagnosis = new Velreto.Client.Common.VelretoButton();
			this.btnAddDiagnosis = new Velreto.Client.Common.VelretoButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numFreq = new System.Windows.Forms.NumericUpDown();
			this.lblSelectedTask = new System.Windows.Forms.Label();
			this.btnSchedule = new Velreto.Client.Common.VelretoButton();
			this.chkDoNotSchedule = new System.Windows.Forms.CheckBox();
			this.chkScheduleTask = new System.Windows.Forms.CheckBox();
			this.chkPRN = new System.Windows.Forms.CheckBox();
			this.chkRenewable = new System.Windows.Forms.CheckBox();
			this.cmbService = new Velreto.Client.Common.CustomComboBox();
			this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
			this.cmbFreq = new Velreto.Client.Common.CustomComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpGeneralOrderType = new System.Windows.Forms.GroupBox();
			this.cmbGeneralOrderType = new Velreto.Client.Common.CustomComboBox();
			this.chkDiagRequired = new System.Windows.Forms.CheckBox();
			this.chkMedicationTreatmentFlag = new System.Windows.Forms.CheckBox();
			this.grpOrderDesc.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDiag)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFreq)).BeginInit();
			this.grpGeneralOrderType.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpOrderDesc
			// 
			this.grpOrderDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.grpOrderDesc.Controls.Add(this.chkInactive);
			this.grpOrderDesc.Controls.Add(this.cmbCategory);
			this.grpOrderDesc.Controls.Add(this.txtDescription);
			this.grpOrderDesc.Controls.Add(this.label2);
			this.grpOrderDesc.Controls.Add(this.label3);
			this.grpOrderDesc.Location = new System.Drawing.Point(12, 64);
			this.grpOrderDesc.Name = "grpOrderDesc";
			this.grpOrderDesc.Size = new System.Drawing.Size(636, 104);
			this.grpOrderDesc.TabIndex = 0;
			this.grpOrderDesc.TabStop = false;
			// 
			// chkInactive
			// 
			this.chkInactive.AutoSize = true;
			this.chkInactive.Location = new System.Drawing.Point(529, 34);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new System.Drawing.Size(102, 17);
			this.chkInactive.TabIndex = 2;
			this.chkInactive.Text = "Inactivate Order";
			this.chkInactive.UseVisualStyleBackColor = true;
			this.chkInactive.CheckedChanged += new System.EventHandler(this.chkInactive_CheckedChanged);
			// 
			// cmbCategory
			// 
			this.cmbCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCategory.FormattingEnabled = true;
			this.cmbCategory.Location = new System.Drawing.Point(9, 71);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(263, 21);
			this.cmbCategory.TabIndex = 1;
			this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(9, 32);
			this.txtDescription.MaxLength = 300;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(513, 20);
			this.txtDescription.TabIndex = 0;
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Order Description";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 55);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Category";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox4.Controls.Add(this.txtInstructions);
			this.groupBox4.Location = new System.Drawing.Point(13, 415);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(635, 107);
			this.groupBox4.TabIndex = 10;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Instructions";
			// 
			// txtInstructions
			// 
			this.txtInstructions.Location = new System.Drawing.Point(9, 19);
			this.txtInstructions.Multiline = true;
			this.txtInstructions.Name = "txtInstructions";
			this.txtInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtInstructions.Size = new System.Drawing.Size(620, 85);
			this.txtInstructions.TabIndex = 0;
			this.txtInstructions.TextChanged += new System.EventHandler(this.txtInstructions_TextChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox3.Controls.Add(this.dgDiag);
			this.groupBox3.Controls.Add(this.btnDeleteDiagnosis);
			this.groupBox3.Controls.Add(this.btnAddDiagnosis);
			this.groupBox3.Location = new System.Drawing.Point(391, 180);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(256, 194);
			this.groupBox3.TabIndex = 9;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Order Diagnosis";
			// 
			// dgDiag
			// 
			this.dgDiag.AllowSorting = false;
			this.dgDiag.BackColor = System.Drawing.Color.White;
			this.dgDiag.BackgroundColor = System.Drawing.Color.White;
			this.dgDiag.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgDiag.CaptionVisible = false;
			this.dgDiag.DataMember = "";
			this.dgDiag.EpisodeNumber = "";
			this.dgDiag.FlatMode = true;
			this.dgDiag.ForeColor = System.Drawing.Color.Black;
			this.dgDiag.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDiag.Location = new System.Drawing.Point(6, 19);
			this.dgDiag.MultipleEpisodes = false;
			this.dgDiag.MultiSelect = false;
			this.dgDiag.Name = "dgDiag";
			this.dgDiag.PanelName = "";
			this.dgDiag.ParentRowsVisible = false;
			this.dgDiag.ReadOnly = true;
			this.dgDiag.RowHeadersVisible = false;
			this.dgDiag.SelectionBackColor = System.Drawing.Color.White;
			this.dgDiag.SelectionForeColor = System.Drawing.Color.Black;
			this.dgDiag.Size = new System.Drawing.Size(244, 137);
			this.dgDiag.TabIndex = 15;
			// 
			// btnDeleteDiagnosis
			// 
			this.btnDeleteDiagnosis.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDeleteDiagnosis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteDiagnosis.Icon = "del_16";
			this.btnDeleteDiagnosis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteDiagnosis.Location = new System.Drawing.Point(175, 162);
			this.btnDeleteDiagnosis.Name = "btnDeleteDiagnosis";
			this.btnDeleteDiagnosis.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDeleteDiagnosis.ReadOnlyDisabled = false;
			this.btnDeleteDiagnosis.Size = new System.Drawing.Size(75, 26);
			this.btnDeleteDiagnosis.TabIndex = 14;
			this.btnDeleteDiagnosis.Text = "Delete";
			this.btnDeleteDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDeleteDiagnosis.UseVisualStyleBackColor = false;
			this.btnDeleteDiagnosis.Click += new System.EventHandler(this.btnDeleteDiagnosis_Click);
			// 
			// btnAddDiagnosis
			// 
			this.btnAddDiagnosis.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAddDiagnosis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddDiagnosis.Icon = "add_16";
			this.btnAddDiagnosis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddDiagnosis.Location = new System.Drawing.Point(94, 162);
			this.btnAddDiagnosis.Name = "btnAddDiagnosis";
			this.btnAddDiagnosis.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAddDiagnosis.ReadOnlyDisabled = false;
			this.btnAddDiagnosis.Size = new System.Drawing.Size(75, 26);
			this.btnAddDiagnosis.TabIndex = 13;
			this.btnAddDiagnosis.Text = "Add";
			this.btnAddDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddDiagnosis.UseVisualStyleBackColor = false;
			this.btnAddDiagnosis.Click += new System.EventHandler(this.btnAddDiagnosis_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.Controls.Add(this.numFreq);
			this.groupBox2.Controls.Add(this.lblSelectedTask);
			this.groupBox2.Controls.Add(this.btnSchedule);
			this.groupBox2.Controls.Add(this.chkDoNotSchedule);
			this.groupBox2.Controls.Add(this.chkScheduleTask);
			this.groupBox2.Controls.Add(this.chkPRN);
			this.groupBox2.Controls.Add(this.chkRenewable);
			this.groupBox2.Controls.Add(this.cmbService);
			this.groupBox2.Controls.Add(this.cmbGroup);
			this.groupBox2.Controls.Add(this.cmbFreq);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Location = new System.Drawing.Point(12, 180);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(373, 213);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Service Information";
			// 
			// numFreq
			// 
			this.numFreq.Enabled = false;
			this.numFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numFreq.Location = new System.Drawing.Point(277, 87);
			this.numFreq.Name = "numFreq";
			this.numFreq.Size = new System.Drawing.Size(76, 20);
			this.numFreq.TabIndex = 28;
			this.numFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numFreq.ValueChanged += new System.EventHandler(this.numFreq_ValueChanged);
			// 
			// lblSelectedTask
			// 
			this.lblSelectedTask.AutoSize = true;
			this.lblSelectedTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblSelectedTask.Location = new System.Drawing.Point(169, 126);
			this.lblSelectedTask.Name = "lblSelectedTask";
			this.lblSelectedTask.Size = new System.Drawing.Size(0, 13);
			this.lblSelectedTask.TabIndex = 27;
			// 
			// btnSchedule
			// 
			this.btnSchedule.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSchedule.Enabled = false;
			this.btnSchedule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSchedule.Icon = "calendar";
			this.btnSchedule.Location = new System.Drawing.Point(121, 118);
			this.btnSchedule.Name = "btnSchedule";
			this.btnSchedule.ReadOnlyDisabled = false;
			this.btnSchedule.Size = new System.Drawing.Size(35, 29);
			this.btnSchedule.TabIndex = 26;
			this.btnSchedule.UseVisualStyleBackColor = false;
			this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
			// 
			// chkDoNotSchedule
			// 
			this.chkDoNotSchedule.AutoSize = true;
			this.chkDoNotSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.chkDoNotSchedule.Location = new System.Drawing.Point(12, 171);
			this.chkDoNotSchedule.Name = "chkDoNotSchedule";
			this.chkDoNotSchedule.Size = new System.Drawing.Size(108, 17);
			this.chkDoNotSchedule.TabIndex = 25;
			this.chkDoNotSchedule.Text = "Do Not Schedule";
			this.chkDoNotSchedule.UseVisualStyleBackColor = true;
			this.chkDoNotSchedule.Click += new System.EventHandler(this.chkDoNotSchedule_Click);
			// 
			// chkScheduleTask
			// 
			this.chkScheduleTask.AutoSize = true;
			this.chkScheduleTask.Enabled = false;
			this.chkScheduleTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.chkScheduleTask.Location = new System.Drawing.Point(12, 125);
			this.chkScheduleTask.Name = "chkScheduleTask";
			this.chkScheduleTask.Size = new System.Drawing.Size(98, 17);
			this.chkScheduleTask.TabIndex = 24;
			this.chkScheduleTask.Text = "Schedule Task";
			this.chkScheduleTask.UseVisualStyleBackColor = true;
			this.chkScheduleTask.Click += new System.EventHandler(this.chkScheduleTask_Click);
			// 
			// chkPRN
			// 
			this.chkPRN.AutoSize = true;
			this.chkPRN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.chkPRN.Location = new System.Drawing.Point(12, 148);
			this.chkPRN.Name = "chkPRN";
			this.chkPRN.Size = new System.Drawing.Size(137, 17);
			this.chkPRN.TabIndex = 23;
			this.chkPRN.Text = "Schedule Not Required";
			this.chkPRN.UseVisualStyleBackColor = true;
			this.chkPRN.Click += new System.EventHandler(this.chkPRN_Click);
			// 
			// chkRenewable
			// 
			this.chkRenewable.AutoSize = true;
			this.chkRenewable.Location = new System.Drawing.Point(177, 190);
			this.chkRenewable.Name = "chkRenewable";
			this.chkRenewable.Size = new System.Drawing.Size(176, 17);
			this.chkRenewable.TabIndex = 5;
			this.chkRenewable.Text = "Order does not require renewals";
			this.chkRenewable.UseVisualStyleBackColor = true;
			this.chkRenewable.CheckedChanged += new System.EventHandler(this.chkRenewable_CheckedChanged);
			// 
			// cmbService
			// 
			this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbService.FormattingEnabled = true;
			this.cmbService.Location = new System.Drawing.Point(194, 42);
			this.cmbService.Name = "cmbService";
			this.cmbService.Size = new System.Drawing.Size(173, 21);
			this.cmbService.TabIndex = 1;
			this.cmbService.SelectedIndexChanged += new System.EventHandler(this.cmbService_SelectedIndexChanged);
			// 
			// cmbGroup
			// 
			this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroup.FormattingEnabled = true;
			this.cmbGroup.Location = new System.Drawing.Point(9, 42);
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(173, 21);
			this.cmbGroup.TabIndex = 0;
			this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
			// 
			// cmbFreq
			// 
			this.cmbFreq.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFreq.FormattingEnabled = true;
			this.cmbFreq.Location = new System.Drawing.Point(9, 86);
			this.cmbFreq.Name = "cmbFreq";
			this.cmbFreq.Size = new System.Drawing.Size(262, 21);
			this.cmbFreq.TabIndex = 2;
			this.cmbFreq.SelectedIndexChanged += new System.EventHandler(this.cmbFreq_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 70);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(57, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Frequency";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Service Group";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(191, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 13);
			this.label8.TabIndex = 12;
			this.label8.Text = "Service";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(480, 525);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(566, 525);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpGeneralOrderType
			// 
			this.grpGeneralOrderType.Controls.Add(this.cmbGeneralOrderType);
			this.grpGeneralOrderType.Location = new System.Drawing.Point(12, 12);
			this.grpGeneralOrderType.Name = "grpGeneralOrderType";
			this.grpGeneralOrderType.Size = new System.Drawing.Size(636, 50);
			this.grpGeneralOrderType.TabIndex = 27;
			this.grpGeneralOrderType.TabStop = false;
			this.grpGeneralOrderType.Text = "Order Type";
			// 
			// cmbGeneralOrderType
			// 
			this.cmbGeneralOrderType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGeneralOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGeneralOrderType.FormattingEnabled = true;
			this.cmbGeneralOrderType.Location = new System.Drawing.Point(12, 19);
			this.cmbGeneralOrderType.Name = "cmbGeneralOrderType";
			this.cmbGeneralOrderType.Size = new System.Drawing.Size(173, 21);
			this.cmbGeneralOrderType.TabIndex = 1;
			this.cmbGeneralOrderType.SelectedIndexChanged += new System.EventHandler(this.cmbGeneralOrderType_SelectedIndexChanged);
			// 
			// chkDiagRequired
			// 
			this.chkDiagRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkDiagRequired.AutoSize = true;
			this.chkDiagRequired.Location = new System.Drawing.Point(392, 375);
			this.chkDiagRequired.Name = "chkDiagRequired";
			this.chkDiagRequired.Size = new System.Drawing.Size(118, 17);
			this.chkDiagRequired.TabIndex = 28;
			this.chkDiagRequired.Text = "Diagnosis Required";
			this.chkDiagRequired.UseVisualStyleBackColor = true;
			this.chkDiagRequired.CheckedChanged += new System.EventHandler(this.chkDiagRequired_CheckedChanged);
			// 
			// chkMedicationTreatmentFlag
			// 
			this.chkMedicationTreatmentFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkMedicationTreatmentFlag.AutoSize = true;
			this.chkMedicationTreatmentFlag.Location = new System.Drawing.Point(392, 398);
			this.chkMedicationTreatmentFlag.Name = "chkMedicationTreatmentFlag";
			this.chkMedicationTreatmentFlag.Size = new System.Drawing.Size(198, 17);
			this.chkMedicationTreatmentFlag.TabIndex = 29;
			this.chkMedicationTreatmentFlag.Text = "Medication Treatment on MAR/TAR";
			this.chkMedicationTreatmentFlag.UseVisualStyleBackColor = true;
			this.chkMedicationTreatmentFlag.CheckedChanged += new System.EventHandler(this.chkMedicationTreatmentFlag_CheckedChanged);
			// 
			// frmOrderLibraryItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(660, 559);
			this.ControlBox = false;
			this.Controls.Add(this.chkMedicationTreatmentFlag);
			this.Controls.Add(this.chkDiagRequired);
			this.Controls.Add(this.grpGeneralOrderType);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpOrderDesc);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox2);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmOrderLibraryItem";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Order Library Item";
			this.grpOrderDesc.ResumeLayout(false);
			this.grpOrderDesc.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDiag)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFreq)).EndInit();
			this.grpGeneralOrderType.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
