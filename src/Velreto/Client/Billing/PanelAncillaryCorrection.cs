/*
 * Lists charge rows for the episode held in the cached ClientContext, filtered by a date range and
 * an optional service group or service, and lets the user edit or delete one row through the
 * server's Billing calls. Initialize builds the group, service, clinician, level-of-care and
 * modifier lists from cached data. It then loads the grid, and btnGo_Click reloads it after
 * copying the filter pickers into BeginDate, EndDate, ServiceID and ServiceGroupID. The grid's
 * binding position decides which row PopulateUI copies into the edit fields, along with
 * EditChargeID, the key that Save and Delete send. EnableUI and DisableUI switch between browsing
 * and editing, tracked by EditMode, and the reload paths run ResetDataGrid, then DisableUI, then
 * PopulateUI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Web.Services.Protocols;

using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The constructor only builds the controls. Initialize must run before anything else, because
	/// sContext, dsService, dsDetail and dvData stay null until it does, and DisableUI and
	/// PopulateUI read them.
	/// </summary>
	public class PanelAncillaryCorrection : CustomUserControl
	{
		/// <summary>
		/// Filter dates in the pickers' MM/dd/yyyy text form, as last accepted by btnGo_Click.
		/// ResetDataGrid parses these rather than the pickers, and an empty EndDate is sent as an
		/// open end.
		/// </summary>
		private string BeginDate = "";	// service
		private string EndDate = "";	// service
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private DateTimePickerCustom dtpcBeginDate;
        private DateTimePickerCustom dtpcEndDate;
        private CustomComboBox cmbGroup2;
        private CustomComboBox cmbService2;
		private VelretoButton btnGo;
		private VelretoButton btnEdit;
		private VelretoButton btnDelete;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
        private DateTimePickerCustom dtpcServiceDate;
		private System.Windows.Forms.TextBox txtServiceTime;
		private CustomComboBox cmbGroup;
		private CustomComboBox cmbService;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtQuantity;
		private System.Windows.Forms.TextBox txtOverrideAmount;
		private CustomComboBox cmbPayor;
		private CustomComboBox cmbLOC;
		private CustomComboBox cmbClinician;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtDiag1;
		private VelretoButton btnCode1;
		private System.Windows.Forms.TextBox txtDiagDesc1;
		private System.Windows.Forms.TextBox txtDiag2;
		private System.Windows.Forms.TextBox txtDiagDesc2;
		private VelretoButton btnCode2;
		private System.Windows.Forms.Label label17;
		private CustomComboBox cmbModifier;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtNotes;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		/// <summary>
		/// True from EnableUI until DisableUI or a save clears it. dgDetail_CurrentCellChanged
		/// reads it to decide whether a row change needs the discard prompt.
		/// </summary>
		private bool EditMode = false;
		/// <summary>
		/// IDs of the two diagnoses for the charge in the form. PopulateUI loads them from the row,
		/// IsValid replaces them with the server's ID for the typed code, and an empty code box
		/// sets 0.
		/// </summary>
		private int EditDiagnosis1 = 0;
		private int EditDiagnosis2 = 0;
		/// <summary>
		/// ChargeID of the row shown in the form. ClearForm sets it to 0, and PopulateUI sets it
		/// again when a row is current.
		/// </summary>
		private int EditChargeID = 0;
		private DataGridViewCustom dgDetail;
		/// <summary>
		/// Replaced on every ResetDataGrid call. dvData is the default view of its ChargeTab table,
		/// so sorting the grid reorders dvData, and PopulateUI and PositionGrid index into it in
		/// that order.
		/// </summary>
		private DataSet dsDetail;
		private DataView dvData;
		/// <summary>
		/// The service list plus the two synthetic All rows. Every group and service combo here is
		/// a filtered DataView over this one table.
		/// </summary>
		private DataSet dsService;
		/// <summary>
		/// Rebuilt by each PopulateInsurance call, so cmbPayor always binds to a fresh view.
		/// </summary>
		private DataSet dsInsurance;
		private System.Windows.Forms.CheckBox chkRestorative;
		/// <summary>
		/// Search filters sent by ResetDataGrid. btnGo_Click stores 0 in each when no real service
		/// or group applies.
		/// </summary>
		private int ServiceID = 0;
		private System.Windows.Forms.CheckBox chkAssessment;
		private int ServiceGroupID = 0;
		private System.Windows.Forms.Label label19;
        private CustomComboBox cmbModifier2;
        private System.Windows.Forms.CheckBox chkConcurrent;
        /// <summary>
        /// Taken from the cache in Initialize. It serves the access check, panel security, the org
        /// unit filters and the key passed with each server call.
        /// </summary>
        private SecurityContext sContext;

		#region Form Constructors
		// Constructors
		public PanelAncillaryCorrection()
		{
			InitializeComponent();
		}
		#endregion

		#region Form IO Public Methods
        /// <summary>
        /// Reports EditMode, which is true while the edit fields are open.
        /// </summary>
        public bool CheckEditMode()
        {
            return EditMode;
        }

		/// <summary>
		/// Builds the lookup lists before the grid load, because PopulateUI selects a group,
		/// service, clinician, level of care and modifiers by value and needs those lists bound
		/// first.
		/// </summary>
		public void Initialize()
		{
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // A result of 3 hides the panel entirely and skips all setup.
            if (sContext.CheckAccess("Unbilled Ancillary Correction", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) == (int)AccessLevel.NO_ACCESS)
            {
                Visible = false;
                return;
            }

			Cursor.Current = Cursors.WaitCursor;

			// Clears any earlier service filter so the first load is not narrowed by service.
			ServiceID = 0;

			dtpcEndDate.Text = "";
			// The default search window starts 30 days back and has no end date.
			dtpcBeginDate.Text = DateTime.Today.AddDays(-30).ToString("MM/dd/yyyy");

			// ResetDataGrid reads BeginDate, not the picker, so the seeded text is copied here
			// before the grid load.
			BeginDate = dtpcBeginDate.Text;

			dsService = new DataSet("ServiceDS");
			// The table is reached as Tables["Service"], and the filters below use its ServiceID,
			// xServiceID, ParentID and ListPriceCount columns.
			dsService.Tables.Add(BillingUtil.GetServiceList());
			DataRow dr;

			// These two rows are synthetic "All" entries, not real services. The -1 row is the
			// group-level "All". The -2 row has xServiceID 1 and ParentID -1, so it passes the
			// service filters that include "ParentID = -1". btnGo_Click treats a -2 service as
			// "every service in the selected group".
			dr = dsService.Tables["Service"].NewRow();
			dr["ServiceID"] = -1;
			dr["xServiceID"] = 0;
			dr["ServiceIDName"] = "All";
			dr["ParentID"] = "3";
			dr["ListPriceCount"] = 1;
			dsService.Tables["Service"].Rows.Add(dr);

			dr = dsService.Tables["Service"].NewRow();
			dr["ServiceID"] = -2;
			dr["xServiceID"] = 1;
			dr["ServiceIDName"] = "All";
			dr["ParentID"] = "-1";
			dr["ListPriceCount"] = 1;
			dsService.Tables["Service"].Rows.Add(dr);

			// The "All" row with ServiceID -1, xServiceID 0 and ParentID 3 passes this group
			// filter, so it appears in cmbGroup2. The ServiceID > 0 test keeps it out of cmbGroup.
			DataView dv = new DataView(dsService.Tables["Service"], "(ParentID > 1 OR ServiceID = 2) AND xServiceID = 0 AND ListPriceCount > 0", "ServiceIDName", DataViewRowState.CurrentRows);
			cmbGroup2.DataSource = dv;
			cmbGroup2.ValueMember = "ServiceID";
			cmbGroup2.DisplayMember = "ServiceIDName";
            // Index 0 is the first group in name order, and the category read below comes from it.
            // If the synthetic All row sorts first, category is -1 and the first service list
            // matches ParentID -1 only.
            cmbGroup2.SelectedIndex = 0;

			string filter = "";
			int category = 0;

            // SelectedValue may be null or not an int. The cast then throws, and category stays 0.
            try { category = (int)cmbGroup2.SelectedValue; }
            catch { }

            // The filter depends on the org unit type from the security context. In the second
            // branch, category 5 gives "xServiceID = 1 AND (ParentID =  -1 OR ParentID = 5) AND
            // ListPriceCount > 0 ..." with services 16 to 18 excluded.
            if (sContext.OrgUnitType == 2)
            {
                filter = "(xServiceID = 1 OR xServiceID = 6) AND ParentID = " + category.ToString() +
                    " AND ListPriceCount > 0";
            }
            else
            {
                filter = "xServiceID = 1 AND (ParentID =  -1 OR ParentID = " + category.ToString() +
                    ") AND ListPriceCount > 0 AND ServiceID <> 16 AND ServiceID <> 17 AND ServiceID <> 18";
            }

			dv = new DataView(dsService.Tables["Service"], filter, "ServiceIDName", DataViewRowState.CurrentRows);
			cmbService2.DataSource = dv;
			cmbService2.ValueMember = "ServiceID";
			cmbService2.DisplayMember = "ServiceIDName";

			dv = new DataView(dsService.Tables["Service"], "ServiceID > 0 AND (ParentID > 1 OR ServiceID = 2) AND xServiceID = 0", "ServiceIDName", DataViewRowState.CurrentRows);
			cmbGroup.DataSource = dv;
			cmbGroup.ValueMember = "ServiceID";
			cmbGroup.DisplayMember = "ServiceIDName";
			// Index -1 leaves the edit group blank, so the category read below stays 0. The
			// initial cmbService list then matches ParentID 0, plus ParentID -1 in the first
			// branch, until a group is chosen.
			cmbGroup.SelectedIndex = -1;

			filter = "";
			category = 0;

            try { category = (int)cmbGroup.SelectedValue; }
            catch { }

            if (sContext.OrgUnitType == 2)
            {
                filter = "(xServiceID = 1 OR xServiceID = 6) AND (ParentID = - 1 OR ParentID = "
                    + category.ToString() + ") AND ListPriceCount > 0 AND ServiceID <> 16 AND ServiceID <> 17 AND ServiceID <> 18";
            }
            else
            {
                filter = "(xServiceID = 1 OR ServiceID = 15) AND ParentID = " + category.ToString() +
                    " AND ListPriceCount > 0";
            }

			// cmbGroup_SelectedIndexChanged replaces this view whenever the edit group changes,
			// including when PopulateUI sets it from a row.
			dv = new DataView(dsService.Tables["Service"], filter, "ServiceIDName", DataViewRowState.CurrentRows);
			cmbService.DataSource = dv;
			cmbService.ValueMember = "ServiceID";
			cmbService.DisplayMember = "ServiceIDName";

			// The cached ClinicianSupport dataset must be present. Only clinicians of the current
			// org unit are listed, active ones first, by the ActiveStatus DESC sort, then by name.
			DataView dvCli = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"],"OrgUnitID = " + sContext.OrgUnitID.ToString(),
				 "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			cmbClinician.DataSource = dvCli;
			cmbClinician.ValueMember = "ClinicianID";
			cmbClinician.DisplayMember = "ClinicianName";

			// The view is over a copy of the cached level-of-care table, filtered to the current
			// org unit and left unsorted.
			cmbLOC.DataSource =  new DataView(((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xLevelOfCare"].Copy(),
				"OrgUnitID = " + sContext.OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);
			cmbLOC.ValueMember = "xLevelOfCareID";
			cmbLOC.DisplayMember = "Description";

			// Each modifier combo gets its own copy of the table. Controls bound to the same
			// source share one CurrencyManager, so both would always show the same item.
			cmbModifier.DataSource = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xHCPCSModifier"].Copy();
			cmbModifier.ValueMember = "xHCPCSModifierID";
			cmbModifier.DisplayMember = "Code";

            cmbModifier2.DataSource = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xHCPCSModifier"].Copy();
            cmbModifier2.ValueMember = "xHCPCSModifierID";
            cmbModifier2.DisplayMember = "Code";

			// PopulateUI runs last, after DisableUI has set browse state, so the first row is
			// shown and btnEdit is switched on again when a row exists.
			ResetDataGrid();
			DisableUI();
			PopulateUI();

            // Undoes the hiding from the no-access branch, in case an earlier call took it.
            this.Visible = true;

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Opens the charge fields for editing. cmbGroup and cmbService stay disabled, so Save
		/// sends back the service that PopulateUI loaded from the row.
		/// </summary>
		public void EnableUI()
		{
			EditMode = true;
			txtServiceTime.ReadOnly = false;
			txtServiceTime.TabStop = true;
			cmbGroup.Enabled = false;
			cmbService.Enabled = false;
			txtDescription.ReadOnly = false;
			txtDescription.TabStop = true;
			txtQuantity.ReadOnly = false;
			txtQuantity.TabStop = true;
			txtOverrideAmount.ReadOnly = false;
			txtOverrideAmount.TabStop = true;
			cmbPayor.Enabled = true;
			cmbLOC.Enabled = true;
			cmbClinician.Enabled = true;
			txtDiag1.ReadOnly = false;
			txtDiag1.TabStop = true;
			txtDiagDesc1.ReadOnly = false;
			txtDiagDesc1.TabStop = true;
			btnCode1.Enabled = true;
			txtDiag2.ReadOnly = false;
			txtDiag2.TabStop = true;
			txtDiagDesc2.ReadOnly = false;
			txtDiagDesc2.TabStop = true;
			btnCode2.Enabled = true;
			cmbModifier.Enabled = true;
            cmbModifier2.Enabled = true;
			chkRestorative.Enabled = true;
			chkAssessment.Enabled = true;
            chkConcurrent.Enabled = true;
			txtNotes.ReadOnly = false;
			txtNotes.TabStop = true;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;

			// it is necessary to set the datetimepicker control readonly property as such
            // because of the way that the control handles the text value
			dtpcServiceDate.SetReadOnly(false);
			
			// Panel security runs after the edit fields are enabled, so it can switch back off
			// anything this user may not change. The filter and grid buttons are disabled after
			// it, so security cannot turn them back on while editing.
			sContext.SetPanelSecurity(Controls, "Unbilled Ancillary Correction");

			dtpcBeginDate.SetReadOnly(true);
			dtpcEndDate.SetReadOnly(true);
			cmbGroup2.Enabled = false;
			cmbService2.Enabled = false;
			btnGo.Enabled = false;

			// Edit and Delete are switched off while editing, so Delete cannot act on EditChargeID
			// in the middle of an edit.
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
		}

		/// <summary>
		/// Returns to browse mode without reloading any values. Callers that must drop unsaved
		/// edits follow it with PopulateUI, as btnCancel_Click and the reload paths do.
		/// </summary>
		public void DisableUI()
		{
			EditMode = false;

            // it is necessary to set the datetimepicker control readonly property as such
            // because of the way that the control handles the text value
			dtpcBeginDate.SetReadOnly(false);
			dtpcEndDate.SetReadOnly(false);
			cmbGroup2.Enabled = true;
			cmbService2.Enabled = true;
			btnGo.Enabled = true;
			
			// Switched on here and switched back off at the end of the method when the grid has no
			// rows.
			btnEdit.Enabled = true;
			btnDelete.Enabled = true;
			
			// Same ordering as EnableUI. The filter controls are enabled before the security pass,
			// and the edit fields are forced off after it, so they stay read-only whatever the
			// security pass does.
			sContext.SetPanelSecurity(Controls, "Unbilled Ancillary Correction");

            // it is necessary to set the datetimepicker control readonly property as such
            // because of the way that the control handles the text value
			dtpcServiceDate.SetReadOnly(true);

			
			txtServiceTime.ReadOnly = true;
			txtServiceTime.TabStop = false;
			cmbGroup.Enabled = false;
			cmbService.Enabled = false;
			txtDescription.ReadOnly = true;
			txtDescription.TabStop = false;
			txtQuantity.ReadOnly = true;
			txtQuantity.TabStop = false;
			txtOverrideAmount.ReadOnly = true;
			txtOverrideAmount.TabStop = false;
			cmbPayor.Enabled = false;
			cmbLOC.Enabled = false;
			cmbClinician.Enabled = false;
			txtDiag1.ReadOnly = true;
			txtDiag1.TabStop = false;
			txtDiagDesc1.ReadOnly = true;
			txtDiagDesc1.TabStop = false;
			btnCode1.Enabled = false;
			txtDiag2.ReadOnly = true;
			txtDiag2.TabStop = false;
			txtDiagDesc2.ReadOnly = true;
			txtDiagDesc2.TabStop = false;
			btnCode2.Enabled = false;
			cmbModifier.Enabled = false;
            cmbModifier2.Enabled = false;
			chkRestorative.Enabled = false;
            chkConcurrent.Enabled = false;
			chkAssessment.Enabled = false;
			txtNotes.ReadOnly = true;
			txtNotes.TabStop = false;
			btnSave.Enabled = false;
			btnCancel.Enabled = false;

			// This needs dsDetail to be loaded already, which is why Initialize calls
			// ResetDataGrid before DisableUI.
			if(dsDetail.Tables["ChargeTab"].Rows.Count <= 0)
			{
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
			}
		}

		/// <summary>
		/// Blanks every edit field and zeroes the three edit IDs. For each bound combo, the list
		/// position moves to 0 and SelectedIndex -1 then blanks the display, so each combo ends
		/// with nothing shown.
		/// </summary>
		public void ClearForm()
		{
			dtpcServiceDate.Text = "";
			txtServiceTime.Text = "";
			// Index 0 assumes the modifier table has at least one row.
			cmbModifier.SelectedIndex = 0;
			cmbModifier2.SelectedIndex = 0;
			chkRestorative.Checked = false;
			chkConcurrent.Checked = false;
			((CurrencyManager)(cmbGroup.BindingContext[cmbGroup.DataSource])).Position = 0;
			cmbGroup.SelectedIndex = -1;
			((CurrencyManager)(cmbService.BindingContext[cmbService.DataSource])).Position = 0;
			cmbService.SelectedIndex = -1;
			txtDescription.Text = "";
			txtQuantity.Text = "";
			txtOverrideAmount.Text = "";
			// The payor list is built lazily. Without a DataSource, the BindingContext lookup
			// below would have nothing to resolve.
			if (cmbPayor.DataSource == null)
				PopulateInsurance();
			((CurrencyManager)(cmbPayor.BindingContext[cmbPayor.DataSource])).Position = 0;
			cmbPayor.SelectedIndex = -1;
			((CurrencyManager)(cmbLOC.BindingContext[cmbLOC.DataSource])).Position = 0;
			cmbLOC.SelectedIndex = -1;
			txtDiag1.Text = "";
			txtDiag2.Text = "";
			txtDiagDesc1.Text = "";
			txtDiagDesc2.Text = "";
			((CurrencyManager)(cmbClinician.BindingContext[cmbClinician.DataSource])).Position = 0;
			cmbClinician.SelectedIndex = -1;

			txtNotes.Text = "";

			EditDiagnosis1 = 0;
			EditDiagnosis2 = 0;
			EditChargeID = 0;
		}
		/// <summary>
		/// Rebuilds the payor list for the date in dtpcServiceDate. It is called from ClearForm
		/// when no list exists yet and from the date picker's change event.
		/// </summary>
		public void PopulateInsurance()
		{
			int currentValue = 0;
			// SelectedValue is null when nothing is selected, so the cast throws and the value
			// stays 0. The current payor is remembered so it can be reselected after the list is
			// rebuilt.
			try { currentValue = (int)cmbPayor.SelectedValue; }
			catch {;}

			// Payors depend on the service date. With no valid date, an empty table of the same
			// shape is used so the binding below still works.
			if (dtpcServiceDate.Text.Length > 0 && dtpcServiceDate.CheckValidDate())
            {
                // The date is parsed from the picker text and marked Unspecified, the same
                // treatment btnSave_Click gives the service date it sends.
                Velreto.Server.Billing billsvr = new Velreto.Server.Billing();
                dsInsurance = billsvr.GetServiceChargeIns(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID,
                    DateTime.SpecifyKind(DateTime.Parse(dtpcServiceDate.Text), 
				    DateTimeKind.Unspecified), sContext.GenerateKey());

            }
            else
            {
                dsInsurance = new DataSet("InsuranceDS");
                DataTable tab = new DataTable("ServiceChargeIns");
                tab.Columns.Add("InsuranceID", typeof(System.Int32));
                tab.Columns.Add("InsuranceName", typeof(System.String));
                tab.Columns.Add("xInsuranceID", typeof(System.Int32));
                dsInsurance.Tables.Add(tab);
            }
			DataRow newrow;
			// A blank row with InsuranceID 0 is added as the "no payor" choice. Save sends 0 for
			// payor whenever index 0 is selected.
			newrow = dsInsurance.Tables["ServiceChargeIns"].NewRow();
			newrow["InsuranceID"] = 0;
			newrow["xInsuranceID"] = 0;
			newrow["InsuranceName"] = "";
			dsInsurance.Tables["ServiceChargeIns"].Rows.Add(newrow);
			// Sorting by xInsuranceID puts the blank row, with xInsuranceID 0, ahead of any row
			// with a larger xInsuranceID.
			DataView dv = new DataView(dsInsurance.Tables["ServiceChargeIns"], "", "xInsuranceID", DataViewRowState.CurrentRows);
			cmbPayor.DataSource = dv;
			cmbPayor.ValueMember = "InsuranceID";
			cmbPayor.DisplayMember = "InsuranceName";
			// If the previous payor is not valid for the new date, the selection simply stays
			// unset.
			try { cmbPayor.SelectedValue = currentValue; }
			catch {;}
        }
		#endregion

		#region Form Validation Methods
		/// <summary>
		/// Checks the search filters before btnGo_Click copies them. All problems are collected
		/// into one message, so an empty begin date and a bad end date give "Begin Date required"
		/// and "Invalid End Date" in the same box.
		/// </summary>
		private bool IsValid2()
		{
			string s = "";

			if (dtpcBeginDate.Text.Length > 0)
			{
			 if (!dtpcBeginDate.CheckValidDate()) s += "Invalid Begin Date\r\n";
			}
			else
				s += "Begin Date required\r\n";

			// The end date is optional and is checked only when text is present.
			if ((dtpcEndDate.Text.Length > 0) && !dtpcEndDate.CheckValidDate())
				s += "Invalid End Date\r\n";

			// Choosing a real group, beyond the first entry, requires a service to be picked as
			// well.
			if ( (cmbGroup2.SelectedIndex > 0) && (cmbService2.SelectedIndex < 0) )
				s += "Service required\r\n";

			if (s.Length > 0)
			{
				MessageBox.Show(s);
				return (false);
			}
			return(true);
		}

		#endregion

		#region Form Population Methods

		/// <summary>
		/// Fetches charges with the stored filter fields, not the pickers, and rebinds the grid.
		/// The request is a one-row InfoTab table inside a DataSet, whose column names and types
		/// the server call receives.
		/// </summary>
		public void ResetDataGrid()
		{
			Cursor.Current = Cursors.WaitCursor;
			
			Velreto.Server.Billing srv = new Velreto.Server.Billing();
			
			DataSet infoDS = new DataSet("InfoDS");
			DataTable tab = new DataTable("InfoTab");
			tab.Columns.Add(new DataColumn("EpisodeID", System.Type.GetType("System.Int32")));
			tab.Columns.Add(new DataColumn("BeginDate", System.Type.GetType("System.DateTime")));
			tab.Columns.Add(new DataColumn("EndDate", System.Type.GetType("System.DateTime")));
			tab.Columns.Add(new DataColumn("ServiceID", System.Type.GetType("System.Int32")));
			tab.Columns.Add(new DataColumn("ServiceGroupID", System.Type.GetType("System.Int32")));
			infoDS.Tables.Add(tab);
			DataRow dr = infoDS.Tables["InfoTab"].NewRow();
			dr["EpisodeID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
			// BeginDate must hold a parseable date here. Initialize seeds it with today minus 30
			// days, and btnGo_Click copies it only after IsValid2 passes.
			dr["BeginDate"] = DateTime.Parse(BeginDate);
			// An empty end date is sent as DBNull, so the range is open-ended.
			if (EndDate.Length > 0)
				dr["EndDate"] = DateTime.Parse(EndDate);
			else
				dr["EndDate"] = DBNull.Value;

			dr["ServiceID"] = ServiceID;

			dr["ServiceGroupID"] = ServiceGroupID;

			infoDS.Tables["InfoTab"].Rows.Add(dr);

			CommonFunctions.TZProcessDataSet(infoDS, "server", "server");

			// dsDetail is replaced entirely, so the old view and its binding position are gone
			// after this line.
			dsDetail = srv.AncillaryCorrectionSelect(infoDS, sContext.GenerateKey());

			dvData = dsDetail.Tables["ChargeTab"].DefaultView;
			dgDetail.PanelName = "Unbilled Ancillary Correction";
			// Columns are built only on the first load. Later reloads rebind the same columns to
			// the new data.
			if (dgDetail.Columns.Count == 0)
			{
				// New Grid
				dgDetail.RowHeadersVisible = false;
				dgDetail.AutoGenerateColumns = false;
				dgDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

				DataGridViewNotesColumn dgNote = new DataGridViewNotesColumn();
				dgNote.DataPropertyName = "NoteFlag";
				dgNote.HeaderText = "Notes";
				dgNote.MinimumWidth = 40;
				dgNote.FillWeight = 1;
				dgDetail.AddGridColumn(dgNote);

				DataGridViewColumnCustom dgTextBox = new DataGridViewColumnCustom();
				dgTextBox.DataPropertyName = "ServiceName";
				dgTextBox.HeaderText = "Service";
				dgTextBox.MinimumWidth = 284;
				// In Fill mode the spare width is shared by FillWeight, above each MinimumWidth.
				// The weights total 101 (1 + 70 + 6 × 5), so Service takes about 70/101, roughly
				// 69 percent, of the spare width.
				dgTextBox.FillWeight = 70;
				dgDetail.AddGridColumn(dgTextBox);

				DataGridViewShortDateColumn dgDate = new DataGridViewShortDateColumn();
				dgDate.DataPropertyName = "ServiceDate";
				dgDate.HeaderText = "Service Date";
				dgDate.MinimumWidth = 80;
				dgDate.FillWeight = 5;
				dgDetail.AddGridColumn(dgDate);

				dgTextBox = new DataGridViewColumnCustom();
				dgTextBox.DataPropertyName = "Quantity";
				dgTextBox.HeaderText = "Quantity";
				dgTextBox.MinimumWidth = 80;
				dgTextBox.FillWeight = 5;
				dgDetail.AddGridColumn(dgTextBox);

				dgTextBox = new DataGridViewColumnCustom();
				// The Units column is headed Service Time, and PopulateUI fills txtServiceTime
				// from the same field.
				dgTextBox.DataPropertyName = "Units";
				dgTextBox.HeaderText = "Service Time";
				dgTextBox.MinimumWidth = 80;
				dgTextBox.FillWeight = 5;
				dgDetail.AddGridColumn(dgTextBox);

				dgTextBox = new DataGridViewColumnCustom();
				dgTextBox.DataPropertyName = "DiagCode1";
				dgTextBox.HeaderText = "Diagnosis 1";
				dgTextBox.MinimumWidth = 70;
				dgTextBox.FillWeight = 5;
				dgDetail.AddGridColumn(dgTextBox);

				dgTextBox = new DataGridViewColumnCustom();
				dgTextBox.DataPropertyName = "DiagCode2";
				dgTextBox.HeaderText = "Diagnosis 2";
				dgTextBox.MinimumWidth = 70;
				dgTextBox.FillWeight = 5;
				dgDetail.AddGridColumn(dgTextBox);

				DataGridViewMoneyColumn dgMoney = new DataGridViewMoneyColumn();
				dgMoney.DataPropertyName = "OverridePricing";
				dgMoney.HeaderText = "Amount";
				dgMoney.MinimumWidth = 80;
				dgMoney.FillWeight = 5;
				dgDetail.AddGridColumn(dgMoney);

			}
			
			// Clearing DataSource first forces a full rebind when the new view replaces the old
			// one.
			dgDetail.DataSource = null;
			dgDetail.DataSource = dvData;
			dgDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgDetail.AutoResizeColumns();
			
			// The form is filled from the binding position of the new view, and the grid then
			// selects its first row when any rows exist.
			PopulateUI();
			if (dvData.Count > 0)
				dgDetail.SelectGridRowByIndex(0);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Copies the current row of dvData into the edit fields. The int and DateTime casts expect
		/// ServiceDate, Units, Quantity, the ID columns and the flag columns to hold values of
		/// those types.
		/// </summary>
		private void PopulateUI()
		{
			// The row comes from the binding position, not from the grid selection. A position of
			// -1 means no row is current, and the form is then left cleared.
			int position = dgDetail.BindingContext[dvData].Position;

			// ClearForm resets EditChargeID and both diagnosis IDs to 0. Everything after this
			// re-reads them from the row.
			ClearForm();

			if (position >= 0)
			{
				DataRowView drv = dvData[position];
				// Delete and Save both act on this ID, so it must always match the row shown in
				// the form.
				EditChargeID = (int)drv["ChargeID"];
				dtpcServiceDate.Text = ((DateTime)drv["ServiceDate"]).ToString("MM/dd/yyyy");
				txtServiceTime.Text = ((int)drv["Units"]).ToString();
				// The charge row holds only ServiceID, so its group is looked up in dsService. The
				// group is set first because its change handler rebuilds cmbService's list, and a
				// service chosen before that would be lost. For example, service 42 under ParentID
				// 7 selects group 7 and then service 42. A failure leaves both combos blank, as
				// ClearForm left them.
				try
				{
					DataRow[] sel = dsService.Tables["Service"].Select("ServiceID=" + drv["ServiceID"].ToString(), "", DataViewRowState.CurrentRows);
					if (sel.GetLength(0) > 0)
					{
						cmbGroup.SelectedValue = (int)sel[0]["ParentID"];
						cmbService.SelectedValue = (int)drv["ServiceID"];
					}
				}
				catch {;}
				
				txtDescription.Text = drv["Description"].ToString();
				txtQuantity.Text = ((int)drv["Quantity"]).ToString();
				// Shown in the current culture's currency format; for example, 12.5 becomes
				// "$12.50" under en-US. IsValid and Save parse it back with NumberStyles.Currency,
				// so both must use the same culture.
				txtOverrideAmount.Text = Convert.ToDecimal(drv["OverridePricing"]).ToString("C");

				// A payor ID of zero or less means no payor, and the combo is blanked.
				if ((int)drv["OverrideInsuranceID"] > 0)
                {
					try { cmbPayor.SelectedValue = (int)drv["OverrideInsuranceID"]; }
					catch {
						((CurrencyManager)(cmbPayor.BindingContext[cmbPayor.DataSource])).Position = 0;
						cmbPayor.SelectedIndex = -1;
					}
                }
                else
                {
					((CurrencyManager)(cmbPayor.BindingContext[cmbPayor.DataSource])).Position = 0;
					cmbPayor.SelectedIndex = -1;
                }

				// An ID that is not in the list leaves the earlier selection in place instead of
				// failing the load.
				try { cmbModifier.SelectedValue = (int)drv["xHCPCSModifierID"]; }
				catch {;}

                try { cmbModifier2.SelectedValue = (int)drv["xHCPCSModifierID2"]; }
                catch { ; }

				// Only the value 1 checks a box, so a stored 2 would show unchecked and be saved
				// back as 0.
				chkRestorative.Checked = ((int)drv["Restorative"] == 1) ? true : false;
				chkAssessment.Checked = ((int)drv["CRFlag"] == 1) ? true : false;
                chkConcurrent.Checked = ((int)drv["Concurrent"] == 1) ? true : false;

				// Zero or less leaves the level of care blank. A blank level of care is saved as
				// -1, not 0.
				if ((int)drv["xLevelofCareID"] > 0)
					cmbLOC.SelectedValue = (int)drv["xLevelofCareID"];
				else
				{
					((CurrencyManager)(cmbLOC.BindingContext[cmbLOC.DataSource])).Position = 0;
					cmbLOC.SelectedIndex = -1;
				}

				EditDiagnosis1 = (int)drv["xDiagnosisID1"];
				EditDiagnosis2 = (int)drv["xDiagnosisID2"];

				// The code text is filled only when a diagnosis ID is linked. The description is
				// shown even without one.
				if (EditDiagnosis1 > 0)
				  txtDiag1.Text = drv["DiagCode1"].ToString();
				
				txtDiagDesc1.Text = drv["DiagDesc1"].ToString();

				if (EditDiagnosis2 > 0)
				  txtDiag2.Text = drv["DiagCode2"].ToString();
				
				txtDiagDesc2.Text = drv["DiagDesc2"].ToString();

				if ((int)drv["ClinicianID"] > 0)
					cmbClinician.SelectedValue = (int)drv["ClinicianID"];
				else
				{
					((CurrencyManager)(cmbClinician.BindingContext[cmbClinician.DataSource])).Position = 0;
					cmbClinician.SelectedIndex = -1;
				}

				txtNotes.Text = drv["Notes"].ToString();

				// Edit is switched on only when a row is loaded. The security pass that follows
				// can switch it off again.
				btnEdit.Enabled = true;

				sContext.SetPanelSecurity(Controls, "Unbilled Ancillary Correction");
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.cmbService2 = new Velreto.Client.Common.CustomComboBox();
            this.cmbGroup2 = new Velreto.Client.Common.CustomComboBox();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgDetail = new Velreto.Client.Common.DataGridViewCustom();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkConcurrent = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbModifier2 = new Velreto.Client.Common.CustomComboBox();
            this.chkAssessment = new System.Windows.Forms.CheckBox();
            this.chkRestorative = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbModifier = new Velreto.Client.Common.CustomComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnCode2 = new Velreto.Client.Common.VelretoButton();
            this.txtDiagDesc2 = new System.Windows.Forms.TextBox();
            this.txtDiag2 = new System.Windows.Forms.TextBox();
            this.btnCode1 = new Velreto.Client.Common.VelretoButton();
            this.txtDiagDesc1 = new System.Windows.Forms.TextBox();
            this.txtDiag1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
            this.cmbLOC = new Velreto.Client.Common.CustomComboBox();
            this.cmbPayor = new Velreto.Client.Common.CustomComboBox();
            this.txtOverrideAmount = new System.Windows.Forms.TextBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.txtServiceTime = new System.Windows.Forms.TextBox();
            this.dtpcServiceDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnGo);
            this.groupBox1.Controls.Add(this.cmbService2);
            this.groupBox1.Controls.Add(this.cmbGroup2);
            this.groupBox1.Controls.Add(this.dtpcEndDate);
            this.groupBox1.Controls.Add(this.dtpcBeginDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnGo
            // 
            this.btnGo.AccessibleName = "Go Button";
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(630, 25);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnGo.ReadOnlyDisabled = true;
            this.btnGo.Size = new System.Drawing.Size(80, 32);
            this.btnGo.TabIndex = 8;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // cmbService2
            // 
            this.cmbService2.AccessibleName = "Service Select";
            this.cmbService2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService2.Location = new System.Drawing.Point(448, 32);
            this.cmbService2.Name = "cmbService2";
            this.cmbService2.Size = new System.Drawing.Size(176, 21);
            this.cmbService2.TabIndex = 7;
            // 
            // cmbGroup2
            // 
            this.cmbGroup2.AccessibleName = "Service Select";
            this.cmbGroup2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup2.Location = new System.Drawing.Point(256, 32);
            this.cmbGroup2.Name = "cmbGroup2";
            this.cmbGroup2.Size = new System.Drawing.Size(176, 21);
            this.cmbGroup2.TabIndex = 6;
            this.cmbGroup2.SelectedIndexChanged += new System.EventHandler(this.cmbGroup2_SelectedIndexChanged);
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.AccessibleName = "End Date";
            this.dtpcEndDate.Location = new System.Drawing.Point(136, 32);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new System.Drawing.Size(104, 24);
            this.dtpcEndDate.TabIndex = 5;
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.AccessibleName = "Begin Date";
            this.dtpcBeginDate.Location = new System.Drawing.Point(16, 32);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(104, 24);
            this.dtpcBeginDate.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(448, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Service";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(256, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Service Group";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(136, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "End Date";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Begin Date";
            // 
            // dgDetail
            // 
            this.dgDetail.AllowUserToAddRows = false;
            this.dgDetail.AllowUserToDeleteRows = false;
            this.dgDetail.AllowUserToResizeRows = false;
            this.dgDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDetail.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;            
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDetail.EnableHeadersVisualStyles = false;
            this.dgDetail.EpisodeNumber = "";
            this.dgDetail.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgDetail.IsKeyStrokeEnabled = false;
            this.dgDetail.KeyStrokeSearchField = "";
            this.dgDetail.Location = new System.Drawing.Point(8, 88);
            this.dgDetail.MultipleEpisodes = false;
            this.dgDetail.MultiSelect = false;
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.PanelName = "";
            this.dgDetail.ReadOnly = true;
            this.dgDetail.RowHeadersVisible = false;
            this.dgDetail.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;            
            this.dgDetail.RowTemplate.Height = 18;
            this.dgDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDetail.Size = new System.Drawing.Size(784, 200);
            this.dgDetail.TabIndex = 1;
            this.dgDetail.CurrentCellChanged += new System.EventHandler(this.dgDetail_CurrentCellChanged);
            this.dgDetail.Sorted += new System.EventHandler(this.dgDetail_Sorted);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 294);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(89, 294);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkConcurrent);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.cmbModifier2);
            this.groupBox2.Controls.Add(this.chkAssessment);
            this.groupBox2.Controls.Add(this.chkRestorative);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.txtNotes);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.cmbModifier);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.btnCode2);
            this.groupBox2.Controls.Add(this.txtDiagDesc2);
            this.groupBox2.Controls.Add(this.txtDiag2);
            this.groupBox2.Controls.Add(this.btnCode1);
            this.groupBox2.Controls.Add(this.txtDiagDesc1);
            this.groupBox2.Controls.Add(this.txtDiag1);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.cmbClinician);
            this.groupBox2.Controls.Add(this.cmbLOC);
            this.groupBox2.Controls.Add(this.cmbPayor);
            this.groupBox2.Controls.Add(this.txtOverrideAmount);
            this.groupBox2.Controls.Add(this.txtQuantity);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Controls.Add(this.cmbService);
            this.groupBox2.Controls.Add(this.cmbGroup);
            this.groupBox2.Controls.Add(this.txtServiceTime);
            this.groupBox2.Controls.Add(this.dtpcServiceDate);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(8, 320);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(784, 272);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // chkConcurrent
            // 
            this.chkConcurrent.AccessibleName = "Restorative";
            this.chkConcurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));            
            this.chkConcurrent.Location = new System.Drawing.Point(570, 91);
            this.chkConcurrent.Name = "chkConcurrent";
            this.chkConcurrent.Size = new System.Drawing.Size(89, 18);
            this.chkConcurrent.TabIndex = 33;
            this.chkConcurrent.Text = "Concurrent";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(637, 160);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 16);
            this.label19.TabIndex = 32;
            this.label19.Text = "Modifier";
            // 
            // cmbModifier2
            // 
            this.cmbModifier2.AccessibleName = "Modifier";
            this.cmbModifier2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModifier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModifier2.Location = new System.Drawing.Point(638, 176);
            this.cmbModifier2.Name = "cmbModifier2";
            this.cmbModifier2.Size = new System.Drawing.Size(72, 21);
            this.cmbModifier2.TabIndex = 19;
            // 
            // chkAssessment
            // 
            this.chkAssessment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAssessment.Location = new System.Drawing.Point(675, 80);
            this.chkAssessment.Name = "chkAssessment";
            this.chkAssessment.Size = new System.Drawing.Size(93, 17);
            this.chkAssessment.TabIndex = 6;
            this.chkAssessment.Text = "Assessment";
            // 
            // chkRestorative
            // 
            this.chkRestorative.AccessibleName = "Restorative";
            this.chkRestorative.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRestorative.Location = new System.Drawing.Point(570, 71);
            this.chkRestorative.Name = "chkRestorative";
            this.chkRestorative.Size = new System.Drawing.Size(89, 18);
            this.chkRestorative.TabIndex = 5;
            this.chkRestorative.Text = "Restorative";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(688, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(600, 231);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(8, 224);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(568, 40);
            this.txtNotes.TabIndex = 20;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 208);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 16);
            this.label18.TabIndex = 30;
            this.label18.Text = "Notes";
            // 
            // cmbModifier
            // 
            this.cmbModifier.AccessibleName = "Modifier";
            this.cmbModifier.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModifier.Location = new System.Drawing.Point(552, 176);
            this.cmbModifier.Name = "cmbModifier";
            this.cmbModifier.Size = new System.Drawing.Size(72, 21);
            this.cmbModifier.TabIndex = 18;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(552, 160);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 16);
            this.label17.TabIndex = 28;
            this.label17.Text = "Modifier";
            // 
            // btnCode2
            // 
            this.btnCode2.AccessibleName = "Code Button 2";
            this.btnCode2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCode2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCode2.Icon = "";
            this.btnCode2.Location = new System.Drawing.Point(476, 174);
            this.btnCode2.Name = "btnCode2";
            this.btnCode2.ReadOnlyDisabled = false;
            this.btnCode2.Size = new System.Drawing.Size(70, 23);
            this.btnCode2.TabIndex = 17;
            this.btnCode2.Text = "Code";
            this.btnCode2.UseVisualStyleBackColor = false;
            this.btnCode2.Click += new System.EventHandler(this.btnCode2_Click);
            // 
            // txtDiagDesc2
            // 
            this.txtDiagDesc2.AccessibleName = "Diagnosis Description 2";
            this.txtDiagDesc2.Location = new System.Drawing.Point(352, 176);
            this.txtDiagDesc2.MaxLength = 50;
            this.txtDiagDesc2.Name = "txtDiagDesc2";
            this.txtDiagDesc2.Size = new System.Drawing.Size(120, 20);
            this.txtDiagDesc2.TabIndex = 16;
            // 
            // txtDiag2
            // 
            this.txtDiag2.AccessibleName = "Diagnosis 2";
            this.txtDiag2.Location = new System.Drawing.Point(280, 176);
            this.txtDiag2.MaxLength = 6;
            this.txtDiag2.Name = "txtDiag2";
            this.txtDiag2.Size = new System.Drawing.Size(64, 20);
            this.txtDiag2.TabIndex = 15;
            // 
            // btnCode1
            // 
            this.btnCode1.AccessibleName = "Code Button 1";
            this.btnCode1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCode1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCode1.Icon = "";
            this.btnCode1.Location = new System.Drawing.Point(204, 174);
            this.btnCode1.Name = "btnCode1";
            this.btnCode1.ReadOnlyDisabled = false;
            this.btnCode1.Size = new System.Drawing.Size(70, 23);
            this.btnCode1.TabIndex = 14;
            this.btnCode1.Text = "Code";
            this.btnCode1.UseVisualStyleBackColor = false;
            this.btnCode1.Click += new System.EventHandler(this.btnCode1_Click);
            // 
            // txtDiagDesc1
            // 
            this.txtDiagDesc1.AccessibleName = "Diagnosis Description 1";
            this.txtDiagDesc1.Location = new System.Drawing.Point(80, 176);
            this.txtDiagDesc1.MaxLength = 50;
            this.txtDiagDesc1.Name = "txtDiagDesc1";
            this.txtDiagDesc1.Size = new System.Drawing.Size(120, 20);
            this.txtDiagDesc1.TabIndex = 13;
            // 
            // txtDiag1
            // 
            this.txtDiag1.AccessibleName = "Diagnosis 1";
            this.txtDiag1.Location = new System.Drawing.Point(8, 176);
            this.txtDiag1.MaxLength = 6;
            this.txtDiag1.Name = "txtDiag1";
            this.txtDiag1.Size = new System.Drawing.Size(64, 20);
            this.txtDiag1.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(280, 160);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 16);
            this.label16.TabIndex = 21;
            this.label16.Text = "Diagnosis 2";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 160);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 16);
            this.label15.TabIndex = 20;
            this.label15.Text = "Diagnosis 1";
            // 
            // cmbClinician
            // 
            this.cmbClinician.AccessibleName = "Authorizing Clinician";
            this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.Location = new System.Drawing.Point(600, 128);
            this.cmbClinician.Name = "cmbClinician";
            this.cmbClinician.Size = new System.Drawing.Size(168, 21);
            this.cmbClinician.TabIndex = 11;
            // 
            // cmbLOC
            // 
            this.cmbLOC.AccessibleName = "Level of Care";
            this.cmbLOC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLOC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLOC.Location = new System.Drawing.Point(416, 128);
            this.cmbLOC.Name = "cmbLOC";
            this.cmbLOC.Size = new System.Drawing.Size(160, 21);
            this.cmbLOC.TabIndex = 10;
            // 
            // cmbPayor
            // 
            this.cmbPayor.AccessibleName = "Payor";
            this.cmbPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayor.Location = new System.Drawing.Point(216, 128);
            this.cmbPayor.Name = "cmbPayor";
            this.cmbPayor.Size = new System.Drawing.Size(176, 21);
            this.cmbPayor.TabIndex = 9;
            // 
            // txtOverrideAmount
            // 
            this.txtOverrideAmount.AccessibleName = "Amount";
            this.txtOverrideAmount.Location = new System.Drawing.Point(88, 128);
            this.txtOverrideAmount.MaxLength = 15;
            this.txtOverrideAmount.Name = "txtOverrideAmount";
            this.txtOverrideAmount.Size = new System.Drawing.Size(104, 20);
            this.txtOverrideAmount.TabIndex = 8;
            // 
            // txtQuantity
            // 
            this.txtQuantity.AccessibleName = "Quantity";
            this.txtQuantity.Location = new System.Drawing.Point(8, 128);
            this.txtQuantity.MaxLength = 4;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(56, 20);
            this.txtQuantity.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(597, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 16);
            this.label14.TabIndex = 14;
            this.label14.Text = "Authorizing Clinician";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(413, 112);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 16);
            this.label13.TabIndex = 13;
            this.label13.Text = "Level of Care";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(213, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 12;
            this.label12.Text = "Payor";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(85, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 16);
            this.label11.TabIndex = 11;
            this.label11.Text = "Amount";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 16);
            this.label10.TabIndex = 10;
            this.label10.Text = "Quantity";
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleName = "Description";
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(8, 80);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(540, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // cmbService
            // 
            this.cmbService.AccessibleName = "Service";
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(480, 32);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(208, 21);
            this.cmbService.TabIndex = 3;
            // 
            // cmbGroup
            // 
            this.cmbGroup.AccessibleName = "Service";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(248, 32);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(208, 21);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // txtServiceTime
            // 
            this.txtServiceTime.AccessibleName = "# of Minutes";
            this.txtServiceTime.Location = new System.Drawing.Point(128, 32);
            this.txtServiceTime.MaxLength = 5;
            this.txtServiceTime.Name = "txtServiceTime";
            this.txtServiceTime.Size = new System.Drawing.Size(96, 20);
            this.txtServiceTime.TabIndex = 1;
            // 
            // dtpcServiceDate
            // 
            this.dtpcServiceDate.AccessibleName = "Service Date";
            this.dtpcServiceDate.Location = new System.Drawing.Point(8, 32);
            this.dtpcServiceDate.LowCalendar = 0;
            this.dtpcServiceDate.MonthOnly = false;
            this.dtpcServiceDate.Name = "dtpcServiceDate";
            this.dtpcServiceDate.Size = new System.Drawing.Size(104, 24);
            this.dtpcServiceDate.TabIndex = 0;
            this.dtpcServiceDate.DateChanged += new System.EventHandler(this.dtpcServiceDate_DateChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 16);
            this.label9.TabIndex = 4;
            this.label9.Text = "Description";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(480, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "Service";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(248, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "Service Group";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(128, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "# of Minutes";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Service Date";
            // 
            // PanelAncillaryCorrection
            // 
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.dgDetail);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelAncillaryCorrection";
            this.Size = new System.Drawing.Size(800, 600);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region Form Button Functions

        #region Buttons Become Enabled When Certain Data Has Been Selected

		/// <summary>
		/// Stores the filters only after IsValid2 passes, so ResetDataGrid never sees unvalidated
		/// text. For example, group 7 with the -2 All service gives ServiceID 0 and ServiceGroupID
		/// 7. Service 42 gives ServiceID 42 and ServiceGroupID 0. The All group (-1) with the -2
		/// service gives 0 and 0.
		/// </summary>
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			if (IsValid2())
			{
				BeginDate = dtpcBeginDate.Text;
				EndDate = dtpcEndDate.Text;
				try
				{
					if (cmbGroup2.SelectedIndex >= 0)
					{
						// Negative service values come from the synthetic "All" rows and are sent
						// to the server as 0. Only a real service ID is passed through.
						ServiceID = (int)cmbService2.SelectedValue > 0 ? (int)cmbService2.SelectedValue : 0;

						// With the -2 "All" service chosen under a real group, the search is
						// narrowed by group instead of by service. Any other case sends
						// ServiceGroupID 0.
						if ((int)cmbService2.SelectedValue == -2 && (int)cmbGroup2.SelectedValue > -1)
							ServiceGroupID = (int)cmbGroup2.SelectedValue;
						else
							ServiceGroupID = 0;
					}
					else
						ServiceID = 0;
				}
				catch {ServiceID = 0;}

				// This is the same reload sequence Initialize uses, and it leaves the panel in
				// browse mode on the first matching row.
				ResetDataGrid();
				DisableUI();
				PopulateUI();
			}
		}

		/// <summary>
		/// Rebuilds the search service list for the chosen group, and a -1 index leaves the list as
		/// it was. For group 7 in the second branch, the filter matches ParentID -1 or 7, so the
		/// list holds the -2 All row and group 7's services.
		/// </summary>
		private void cmbGroup2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbGroup2.SelectedIndex >= 0)
			{
				string filter = "";
				int category = 0;
                
                try { category = (int)cmbGroup2.SelectedValue; }
                catch { }

                if (sContext.OrgUnitType == 2)
                {
                    filter = "(xServiceID = 1 OR xServiceID = 6) AND (ParentID = - 1 OR ParentID = " + category.ToString() +
                        ") AND ListPriceCount > 0 AND ServiceID <> 16 AND ServiceID <> 17 AND ServiceID <> 18";
                }
                else
                {
                    filter = "xServiceID = 1 AND (ParentID =  -1 OR ParentID = " + category.ToString() +
                        ") AND ListPriceCount > 0 AND ServiceID <> 16 AND ServiceID <> 17 AND ServiceID <> 18";
                }
				
				// Sorting by ParentID first puts the -2 "All" row, which has ParentID -1, ahead of
				// the group's real services.
				DataView dv = new DataView(dsService.Tables["Service"], filter, "ParentID, ServiceIDName", DataViewRowState.CurrentRows);
				cmbService2.DataSource = dv;
				cmbService2.ValueMember = "ServiceID";
				cmbService2.DisplayMember = "ServiceIDName";
			}
		}

		/// <summary>
		/// Scans dvData in its current sort order and selects the grid index of the first row whose
		/// ChargeID matches.
		/// </summary>
		private void PositionGrid(int ChargeID)
		{
			// If the charge is no longer in the view, for example after a save moved it outside
			// the filter, nothing is selected.
			dgDetail.ClearSelection();
			for (int i = 0; i < dvData.Count; i++)
			{
				if (Convert.ToInt32(dvData[i]["ChargeID"]) == ChargeID)
				{
					dgDetail.SelectGridRowByIndex(i);
					break;
				}
			}
		}

		private void dgDetail_Sorted(object sender, System.EventArgs e)
		{
			// After sorting, the row that was current is reselected at its new index so the form
			// and the grid stay in step.
			dgDetail.SelectGridRowByIndex(dgDetail.BindingContext[dvData].Position);
		}

		/// <summary>
		/// Outside edit mode, every current cell change reloads the form. While editing, moving
		/// between cells of the charge being edited does nothing, so the edits are kept.
		/// </summary>
		private void dgDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
            if (EditMode)
            {
                int position = dgDetail.BindingContext[dvData].Position;
                // Moving to a different row while editing asks before dropping the edits.
                // Answering No moves the selection back to the charge being edited.
                if (EditChargeID != (int)dvData[position]["ChargeID"])
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        DisableUI();
                        PopulateUI();
                    }
                    else PositionGrid(EditChargeID);
                }
            }
            else
                PopulateUI();
		}

		/// <summary>
		/// Rebuilds the edit service list for the chosen group. The filter requires ParentID to
		/// equal the group, so the -2 All row, with ParentID -1, never appears here.
		/// </summary>
		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbGroup.SelectedIndex >= 0)
			{
				string filter = "";
				int category = 0;

				try {category = (int)cmbGroup.SelectedValue;}
				catch {;}

                if (sContext.OrgUnitType == 2)
                {
                    filter = "(xServiceID = 1 OR xServiceID = 6) AND ParentID = " + category.ToString() +
                        " AND ListPriceCount > 0";
                }
                else
                {
                    filter = "xServiceID = 1 AND ParentID = " + category.ToString() + " AND ListPriceCount > 0";
                }
                
                DataView dv = new DataView(dsService.Tables["Service"], filter, "ServiceIDName", DataViewRowState.CurrentRows);
				cmbService.DataSource = dv;
				cmbService.ValueMember = "ServiceID";
				cmbService.DisplayMember = "ServiceIDName";
			}
		}

		/// <summary>
		/// Reloads with the same sequence as btnGo_Click, so afterward the form shows the first
		/// remaining row, or stays cleared if none remain.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete this Charge?", "Delete Charge", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				Velreto.Server.Billing srv = new Velreto.Server.Billing();
				// This deletes whatever EditChargeID holds, which is the row last loaded by
				// PopulateUI.
				srv.AncillaryCorrectionDelete(EditChargeID, sContext.GenerateKey());

				ResetDataGrid();
				DisableUI();
				PopulateUI();
			}
		}

		/// <summary>
		/// Opens the fields on whatever PopulateUI last loaded, without reading anything again.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EnableUI();
		}

		/// <summary>
		/// Answering Yes copies the current row back over the edits. Nothing is sent to the server.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				DisableUI();
				PopulateUI();
			}
		}

		/// <summary>
		/// Only the two text boxes change. IsValid resolves the diagnosis ID again from the code at
		/// save time, so the dialog's xDiagnosisID is not stored.
		/// </summary>
		private void btnCode1_Click(object sender, System.EventArgs e)
		{
			FormDiagCodeSearch f = new FormDiagCodeSearch();
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(ParentForm);
			// An ID of 0 means the search was closed without a pick, and the fields are left as
			// they were.
			if (f.xDiagnosisID > 0)
			{
				txtDiag1.Text = f.DiagCode;
				txtDiagDesc1.Text = f.DiagDesc;
			}
		}

		/// <summary>
		/// Works like btnCode1_Click for the second diagnosis.
		/// </summary>
		private void btnCode2_Click(object sender, System.EventArgs e)
		{
			FormDiagCodeSearch f = new FormDiagCodeSearch();
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(ParentForm);
			if (f.xDiagnosisID > 0)
			{
				txtDiag2.Text = f.DiagCode;
				txtDiagDesc2.Text = f.DiagDesc;
			}
		}
		#endregion

		#region Form Validation Methods
		/// <summary>
		/// Validates the edit fields and collects every problem into one message. It also rewrites
		/// an empty amount and refreshes EditDiagnosis1 and EditDiagnosis2 from the server, so it
		/// must run right before the update that sends them.
		/// </summary>
		private bool IsValid()
		{
			string s = "";

			if (dtpcServiceDate.Text.Length > 0)
			{
				if (!dtpcServiceDate.CheckValidDate()) s += "Invalid Service Date\r\n";
			}
			else
				s += "Service Date required\r\n";

			// Service time must parse as an int. "30" passes, while "30.5" or "abc" fails.
			if (txtServiceTime.Text.Length > 0)
			{
				try {Convert.ToInt32(txtServiceTime.Text);}
				catch {s += "Invalid Service Time\r\n";}
			}
			else
				s += "Service Time required\r\n";

			// cmbService is disabled while editing, so this fails only when PopulateUI could not
			// select the row's service.
			if (cmbService.SelectedIndex < 0)
				s += "Service required\r\n";

			if (txtQuantity.Text.Length > 0)
			{
				// For example, "-3" passes, "0" fails, and "abc" fails through the catch.
				try {
					Convert.ToInt32(txtQuantity.Text);
					// Zero is rejected; negative quantities pass this check.
					if (Convert.ToInt32(txtQuantity.Text) == 0)
						s += "Invalid Quantity\r\n";
				}
				catch {s += "Invalid Quantity\r\n";}
			}
			else
				s += "Quantity required\r\n";

			// An empty amount is treated as zero, not as an error, and the text box is rewritten
			// to show it.
			if (txtOverrideAmount.Text.Length == 0) txtOverrideAmount.Text = "$0.00";
			// Parsed with the current culture. Under en-US, both "$1,234.50" and "1234.5" pass,
			// and "abc" fails.
			try {decimal.Parse(txtOverrideAmount.Text, System.Globalization.NumberStyles.Currency);}
			catch {s += "Invalid Override Amount\r\n";}

			if (txtDiag1.Text.Length > 0)
			{
				// The server resolves the typed code to an ID, and 0 means it was not found. On
				// success the ID replaces the one loaded from the row, so Save sends the code
				// actually typed.
				int DiagID = new Velreto.Server.Billing().ServiceChargeCheckDiag(
					txtDiag1.Text, sContext.GenerateKey());
				if (DiagID == 0)
					s += "Invalid Diagnosis Code 1\r\n";
				else
					EditDiagnosis1 = DiagID;
			}
			else
				EditDiagnosis1 = 0;

			if (txtDiag2.Text.Length > 0)
			{
				int DiagID = new Velreto.Server.Billing().ServiceChargeCheckDiag(
					txtDiag2.Text, sContext.GenerateKey());
				if (DiagID == 0)
					s += "Invalid Diagnosis Code 2\r\n";
				else
					EditDiagnosis2 = DiagID;
			}
			else
				EditDiagnosis2 = 0;

			if (s.Length > 0)
			{
				MessageBox.Show(s);
				return(false);
			}
			return(true);
		}

		#endregion
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				// EditMode is cleared before the grid is reloaded, so the row changes during the
				// reload do not raise the discard prompt.
				EditMode = false;
				Cursor.Current = Cursors.WaitCursor;

				// A blank payor is sent as 0, while a blank level of care or clinician is sent as
				// -1. The modifier casts need an item selected in each modifier combo, which
				// ClearForm's index 0 provides when the modifier table has rows.
				new Velreto.Server.Billing().AncillaryCorrectionUpdate(EditChargeID,
					Convert.ToInt32(txtServiceTime.Text), (int)cmbService.SelectedValue, txtDescription.Text,
					Convert.ToInt32(txtQuantity.Text), decimal.Parse(txtOverrideAmount.Text, System.Globalization.NumberStyles.Currency),
					(cmbPayor.SelectedIndex > 0) ?(int)cmbPayor.SelectedValue : 0, (cmbLOC.SelectedIndex > 0) ? (int)cmbLOC.SelectedValue : -1, 
					(cmbClinician.SelectedIndex > 0) ? (int)cmbClinician.SelectedValue : -1, EditDiagnosis1, EditDiagnosis2,
					txtDiagDesc1.Text, txtDiagDesc2.Text, (int)cmbModifier.SelectedValue, txtNotes.Text,
					chkRestorative.Checked ? 1 : 0, chkAssessment.Checked ? 1 : 0, 
					DateTime.SpecifyKind(DateTime.Parse(dtpcServiceDate.Text), DateTimeKind.Unspecified), (int)cmbModifier2.SelectedValue,
                    chkConcurrent.Checked ? 1 : 0, sContext.GenerateKey());

				Cursor.Current = Cursors.Default;
				// Capture the ID first. ResetDataGrid calls PopulateUI, which calls ClearForm, and
				// that zeroes EditChargeID before PositionGrid could use it.
				int position = EditChargeID;
				ResetDataGrid();
				DisableUI();
				PositionGrid(position);
				PopulateUI();
			}
		}

        /// <summary>
        /// Each service date change rebuilds the payor list for that date. The earlier payor stays
        /// selected only if the new list still contains it.
        /// </summary>
        private void dtpcServiceDate_DateChanged(object sender, EventArgs e)
        {
            PopulateInsurance();
        }
        #endregion
    }
}
