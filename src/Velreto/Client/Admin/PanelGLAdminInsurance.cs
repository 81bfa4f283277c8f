/*
 * Maintains general-ledger account mappings for one facility in two kinds: billing mappings, keyed
 * by nursing unit, payor and service, and resident-fund mappings, keyed by unit and fund
 * transaction. Initialize must run first. It checks access, copies the cached service list, loads
 * the GL data set from the server through ResetDataGrid, binds the unit and transaction lists, and
 * builds the filtered grid view with ResetDataView. PopulateUI copies the grid's current row into
 * the edit fields and records its key in EditID. Add and Edit unlock the fields through EnableUI,
 * and Save validates with IsValid, writes through Maintenance, then reloads everything. Account
 * numbers are entered only through the account picker, which finds each button's text box by name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velreto.ServerProxy;
using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
    /// <summary>
    /// One grid serves both mapping kinds. Nearly every method branches on cmbType.SelectedIndex: 0
    /// means billing and any other index means resident fund, so a third type would need a branch
    /// in each of them.
    /// </summary>
    public class PanelGLAdminInsurance : CustomUserControl,iFacilityGLSetup
	{
		#region Components

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CustomComboBox cmbType;
        private CustomComboBox cmbUnit;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomComboBox cmbService;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRevenueAccount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtARAccount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAllowanceAccount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCashAccount;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private CustomComboBox cmbTransactionCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAssetAccount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtLiabilityAccount;
        private VelretoButton btnCancel;
        private VelretoButton btnSave;
        private VelretoButton btnAdd;
        private VelretoButton btnEdit;
        private VelretoButton btnDelete;

		/// <summary>
		/// The whole GL data set returned by GLAdminSelect. Its tables Unit, GLBilling,
		/// GLResidentFund, FundTransaction, GLActivation and UserFacility are read here, and the
		/// whole set is replaced on each ResetDataGrid call. Any view built on the old set must be
		/// rebuilt afterwards with ResetDataView.
		/// </summary>
		private DataSet dsGL;
		/// <summary>
		/// The filtered view the grid is bound to. It stays null until ResetDataView runs with a
		/// unit selected, which is why DisableUI and Initialize test it for null.
		/// </summary>
		private DataView dvGridData;
        private DataGridViewCustom dgGL;
		/// <summary>
		/// Key of the row shown in the fields, GLBillingID or GLResidentFundID depending on type.
		/// It is 0 while a new record is being added. Save, Delete and the duplicate checks all
		/// read it.
		/// </summary>
		private int EditID;
		/// <summary>
		/// Stays false until Initialize finishes. This keeps the type and unit change handlers from
		/// rebuilding the view while the combos are still being bound.
		/// </summary>
		private bool Initialized=false;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtWriteOffAccount;
		private System.Windows.Forms.TextBox txtBadDebtAccount;
		private System.Windows.Forms.TextBox txtUnappliedCashAccount;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// A private copy of the cached service data with an extra "All" row. Both service combos
		/// and the service lookup in PopulateUI read from it.
		/// </summary>
		private System.Data.DataSet dsService;
		private System.Windows.Forms.Label label15;
		private CustomComboBox cmbGroup;
		private System.Windows.Forms.TextBox txtStatAccount;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// True from EnableUI until DisableUI. While it is set, a row change in the grid prompts
		/// before discarding edits instead of refreshing the fields.
		/// </summary>
		private bool editmode=false;
		private VelretoButton btnRevenueAccount;
		private VelretoButton btnUnappliedCashAccount;
		private VelretoButton btnBadDebtAccount;
		private VelretoButton btnWriteOffAccount;
		private VelretoButton btnCashAccount;
		private VelretoButton btnARAccount;
		private VelretoButton btnAllowanceAccount;
		private VelretoButton btnStatAccount;
		private VelretoButton btnLiabilityAccount;
		private VelretoButton btnAssetAccount;
		/// <summary>
		/// Security context taken from the cache in Initialize. It supplies the facility OrgUnitID
		/// and a fresh key for every server call, so any call before Initialize would fail on null.
		/// </summary>
		private SecurityContext sContext;
		/// <summary>
		/// Set only for read-only access. PopulateUI reads it to turn the browsing selectors back
		/// on after panel security has been applied.
		/// </summary>
		private bool ReadOnly= false;
		private VelretoButton btnCheckMappings;
		private ctlInsuranceDisplay ctlNewPayor;
		private VelretoButton btnCopy;
		/// <summary>
		/// View over the service table that feeds cmbGroup. It is built once in Initialize and
		/// never rebuilt.
		/// </summary>
		private DataView dvServiceGroup;
		private System.ComponentModel.Container components;

		#endregion

		/// <summary>
		/// Only the controls are created here. dsGL, dsService and sContext stay null until
		/// Initialize runs, so nothing else may be called before it.
		/// </summary>
		public PanelGLAdminInsurance()
		{
            // This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Lets callers see whether unsaved edits are in progress, without being able to change the
        /// flag.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }

		/// <summary>
		/// Rebuilds dvGridData for the current type, unit and payor, rebinds the grid and refreshes
		/// the fields. With unit 5 and payor 42 under Billing, the filter is "OrgUnitID = 5 AND
		/// InsuranceID = 42". With no unit selected, only ClearUI runs, and the grid keeps whatever
		/// view it had.
		/// </summary>
		public void ResetDataView()
		{
            ClearUI();

            // ctlNewPayor.InsuranceID is int.MinValue while no payor is chosen. Any value that is
            // not positive becomes 0, so the filter matches rows saved with InsuranceID 0 instead
            // of failing on a huge negative number.
            int InsuranceID = 0;
            if (ctlNewPayor.InsuranceID > 0)
                InsuranceID = ctlNewPayor.InsuranceID;

            // Records which table the view came from, so the column loop below can show the
            // matching set.
            bool ResFund = false;
            if (cmbUnit.SelectedIndex > -1)
            {
                if (cmbType.SelectedIndex == 0)
                {
                    // The filter text is built by string concatenation from integer IDs only.
                    // Billing rows are matched on both nursing unit and insurer, so the grid shows
                    // one insurer's mappings for one unit.
                    dvGridData = new DataView(dsGL.Tables["GLBilling"],"OrgUnitID = " + ((int)cmbUnit.SelectedValue).ToString() + " AND InsuranceID = " + InsuranceID , "", DataViewRowState.CurrentRows);
                }
                else
                {
                    // Resident-fund rows are matched on unit alone, so the payor selection has no
                    // effect on this view.
                    dvGridData = new DataView(dsGL.Tables["GLResidentFund"],"OrgUnitID = " + ((int)cmbUnit.SelectedValue).ToString(), "", DataViewRowState.CurrentRows);
                    ResFund = true;
                }

                // Only the three resident-fund columns are given a Name in ResetDataGrid; billing
                // columns leave Name empty. A named column therefore means resident fund. A new
                // column must follow this rule or it shows under the wrong type.
                foreach(System.Windows.Forms.DataGridViewColumn C in dgGL.Columns)
                {
                    if(ResFund)
                        C.Visible = (C.Name.Length > 0);
                    else
                        C.Visible = (C.Name.Length == 0);
                }
                // Clearing the DataSource first makes the grid rebind even when the same view
                // object type is assigned again.
                dgGL.DataSource = null;
                dgGL.DataSource = dvGridData;

                // With no rows there is nothing to edit or delete, so both buttons stay off until
                // a row exists.
                if (dvGridData.Count > 0)
                {
                    // The first row is selected before PopulateUI, which fills the fields from the
                    // current binding position.
                    dgGL.SelectGridRowByIndex(0);
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                }

                PopulateUI();
            }
		}

		/// <summary>
		/// Fetches every mapping for the facility from the server and builds the grid columns on
		/// the first call. The grid stays bound to the previous view, so each caller follows this
		/// with ResetDataView to see the new data.
		/// </summary>
		public void ResetDataGrid()
		{
            Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Maintenance M = new Velreto.Server.Maintenance();
			// The units, mappings and transaction codes for sContext.OrgUnitID all arrive in this
			// one data set.
			dsGL =  M.GLAdminSelect(sContext.OrgUnitID, sContext.GenerateKey());

            // When the facility has no child units, a row named "All" with OrgUnitID 0 is added.
            // This gives cmbUnit one entry, so the grid and saves still work at facility level.
            if (dsGL.Tables["Unit"].Select("ParentID = " + sContext.OrgUnitID.ToString()).GetLength(0) == 0)
            {
                DataRow NewRow = dsGL.Tables["Unit"].NewRow();
                NewRow["ParentID"] = sContext.OrgUnitID;
                NewRow["Name"] = "All";
                NewRow["OrgUnitID"] = 0;
                dsGL.Tables["Unit"].Rows.Add(NewRow);
            }

			// Columns are built only on the first load. Later reloads replace the data set but
			// keep the columns.
			if(dgGL.Columns.Count == 0)
			{
				// Initialize and setup grid
				dgGL.RowHeadersVisible = false;
				dgGL.AutoGenerateColumns = false;
				// Columns are added while sizing is None; Fill is switched on after all of them
				// exist.
				dgGL.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;

                // The nine billing columns carry FillWeights that add up to 112. Service, at 20,
                // gets about 18% of the width. Their minimum widths add up to 200 + 8 × 80 = 840
                // pixels, against the designer's 779-pixel grid.
                DataGridViewColumnCustom service = new DataGridViewColumnCustom();
                service.DataPropertyName = "ServiceName";
                service.HeaderText = "Service";
                service.MinimumWidth = 200;
                service.FillWeight = 20;
                dgGL.AddGridColumn(service);

                DataGridViewColumnCustom revenueAccount = new DataGridViewColumnCustom();
                revenueAccount.DataPropertyName = "RevenueAccount";
                revenueAccount.HeaderText = "Revenue Account";
                revenueAccount.MinimumWidth = 80;
                revenueAccount.FillWeight = 12;
                dgGL.AddGridColumn(revenueAccount);

                DataGridViewColumnCustom ARAccount = new DataGridViewColumnCustom();
                ARAccount.DataPropertyName = "ARAccount";
                ARAccount.HeaderText = "AR Account";
                ARAccount.MinimumWidth = 80;
                ARAccount.FillWeight = 12;
                dgGL.AddGridColumn(ARAccount);

                DataGridViewColumnCustom A = new DataGridViewColumnCustom();
                A.DataPropertyName = "AllowanceAccount";
                A.HeaderText = "Allowance Account";
                A.MinimumWidth = 80;
                A.FillWeight = 12;
                dgGL.AddGridColumn(A);

                DataGridViewColumnCustom cash = new DataGridViewColumnCustom();
                cash.DataPropertyName = "CashAccount";
                cash.HeaderText = "Cash Account";
                cash.MinimumWidth = 80;
                cash.FillWeight = 10;
                dgGL.AddGridColumn(cash);

                DataGridViewColumnCustom W = new DataGridViewColumnCustom();
                W.DataPropertyName = "WriteoffAccount";
                W.HeaderText = "Write-Off Account";
                W.MinimumWidth = 80;
                W.FillWeight = 12;
                dgGL.AddGridColumn(W);

                DataGridViewColumnCustom B = new DataGridViewColumnCustom();
                B.DataPropertyName = "BadDebtAccount";
                B.HeaderText = "Bad-Debt Account";
                B.MinimumWidth = 80;
                B.FillWeight = 10;
                dgGL.AddGridColumn(B);

                DataGridViewColumnCustom Uc = new DataGridViewColumnCustom();
                Uc.DataPropertyName = "UnappliedCashAccount";
                Uc.HeaderText = "Unapplied Cash Account";
                Uc.MinimumWidth = 80;
                Uc.FillWeight = 12;
                dgGL.AddGridColumn(Uc);
                DataGridViewColumnCustom S = new DataGridViewColumnCustom();
                S.DataPropertyName = "StatAccount";
                S.HeaderText = "Statistic Account";
                S.MinimumWidth = 80;
                S.FillWeight = 12;
                dgGL.AddGridColumn(S);


                // This is the first named column. The three named resident-fund columns have
                // minimum widths of 496 + 132 + 132 = 760 pixels.
                DataGridViewColumnCustom grouping = new DataGridViewColumnCustom();
                grouping.Name = "TransactionName";
                grouping.DataPropertyName = "TransactionName";
                grouping.HeaderText = "Transaction";
                grouping.MinimumWidth = 496;
                grouping.FillWeight = 60;
                dgGL.AddGridColumn(grouping);
                
                DataGridViewColumnCustom adate = new DataGridViewColumnCustom();
                adate.Name = "AssetAccount";
                adate.DataPropertyName = "AssetAccount";
                adate.HeaderText = "Asset Account";
                adate.MinimumWidth = 132;
                adate.FillWeight = 20;
                dgGL.AddGridColumn(adate);

                DataGridViewColumnCustom ddate = new DataGridViewColumnCustom();
                ddate.Name = "LiabilityAccount";
                ddate.DataPropertyName = "LiabilityAccount";
                ddate.HeaderText = "Liability Account";
                ddate.MinimumWidth = 132;
                ddate.FillWeight = 20;
                dgGL.AddGridColumn(ddate);
			}
			// Fill spreads the width by FillWeight, never going below each column's MinimumWidth.
			// For example, Transaction 60 against Asset 20 and Liability 20 gives it three fifths
			// of the width.
			dgGL.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            // This applies the Fill weights at once, so the columns are sized before the first
            // bind.
            dgGL.AutoResizeColumns();

            Cursor.Current = Cursors.Default;
		}

		#region UI

		/// <summary>
		/// Copies the current grid row into the edit fields and sets EditID from it. ClearUI always
		/// runs first. If the view is empty the fields stay blank, and EditID keeps its previous
		/// value.
		/// </summary>
		public void PopulateUI()
		{
			ClearUI();
		
			// The grid is bound through the same BindingContext, so this position is the grid's
			// selected row. A negative position means the view is empty and the fields stay
			// cleared.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[this.dvGridData];

			if(cm.Position >= 0)
			{
				DataRowView row = dvGridData[cm.Position];

                if (cmbType.SelectedIndex == 0)
                {
                    
                    EditID = (int)row["GLBillingID"];
                    // Any failure while looking up or selecting the service is swallowed. The
                    // account fields below are then still filled, though the group and service
                    // combos may stay cleared.
                    try
                    {
                        // A service row with xServiceID 0 is a group-level entry. It is shown by
                        // selecting it as the group and picking index 0 in cmbService.
                        DataRow[] drService = dsService.Tables["Service"].Select("ServiceID=" + row["ServiceID"].ToString(), "", DataViewRowState.CurrentRows);
                        if (drService.GetLength(0) > 0)
                        {
                            // The lookup uses the row's ServiceID against the service table, and
                            // xServiceID tells a group entry from a service inside a group.
                            if ((int)drService[0]["xServiceID"] == 0)
                            {
                                cmbGroup.SelectedValue = (int)row["ServiceID"];
                                // cmbService is sorted by ServiceID, and the added "All" row has
                                // ServiceID -1, so index 0 is always "All". Save reads index 0 as
                                // "use the group's ServiceID", and this line mirrors that rule.
                                cmbService.SelectedIndex = 0;
                            }
                            else if ((int)row["ServiceID"] == 13)
                            {
                                cmbGroup.SelectedValue = (int)row["ServiceID"];
                                cmbService.SelectedValue = (int)row["ServiceID"];
                            }
                            else
                            {
                                // Selecting the group first reloads cmbService through
                                // cmbGroup_SelectedIndexChanged, so the service can then be found
                                // in the new list.
                                cmbGroup.SelectedValue = (int)drService[0]["ParentID"];
                                cmbService.SelectedValue = (int)row["ServiceID"];
                            }
                        }
                    }
                    catch { }

                    txtRevenueAccount.Text = row["RevenueAccount"].ToString();
                    // Each Tag holds the chart-of-accounts ID as a string; Text holds only the
                    // displayed account number. Save sends both.
                    txtRevenueAccount.Tag = row["RevenueAccountID"].ToString();

                    txtARAccount.Text = row["ARAccount"].ToString();
                    txtARAccount.Tag = row["ARAccountID"].ToString();

                    txtAllowanceAccount.Text = row["AllowanceAccount"].ToString();
                    txtAllowanceAccount.Tag = row["AllowanceAccountID"].ToString();

                    txtStatAccount.Text = row["StatAccount"].ToString();
                    txtStatAccount.Tag = row["StatAccountID"].ToString();

                    txtCashAccount.Text = row["CashAccount"].ToString();
                    txtCashAccount.Tag = row["CashAccountID"].ToString();

                    txtWriteOffAccount.Text = row["WriteoffAccount"].ToString();
                    txtWriteOffAccount.Tag = row["WriteoffAccountID"].ToString();

                    txtBadDebtAccount.Text = row["BadDebtAccount"].ToString();
                    txtBadDebtAccount.Tag = row["BadDebtAccountID"].ToString();

                    txtUnappliedCashAccount.Text = row["UnappliedCashAccount"].ToString();
                    txtUnappliedCashAccount.Tag = row["UnappliedCashAccountID"].ToString();
                }
                else
                {
                    // Resident-fund rows take their key and transaction from the fund columns. The
                    // billing fields stay cleared.
                    EditID = (int)row["GLResidentFundID"];
                    cmbTransactionCode.SelectedValue = (int)row["FundTransactionID"];

                    txtAssetAccount.Text = row["AssetAccount"].ToString();
                    txtAssetAccount.Tag = row["AssetAccountID"].ToString();

                    txtLiabilityAccount.Text = row["LiabilityAccount"].ToString();
                    txtLiabilityAccount.Tag = row["LiabilityAccountID"].ToString();
                }
            }
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "General Ledger Admin");
            // With read-only access the browsing selectors are turned on after the security call.
            // A read-only user can still switch payor, type, unit, group and service, even though
            // Add, Edit and Delete stay locked.
            if (ReadOnly)
            {
                ctlNewPayor.Enabled = true;
                cmbGroup.Enabled = true;
                cmbUnit.Enabled = true;
                cmbType.Enabled = true;
                cmbService.Enabled = true;
            }
		}
		
		/// <summary>
		/// Prepares the panel for use and returns false, with the panel hidden, when access is
		/// denied. Otherwise it returns true. The steps depend on order: services before the group
		/// list, GL data before the unit and transaction lists, and the unit list before the first
		/// view is built.
		/// </summary>
		public bool Initialize()
		{
            this.sContext = ((SecurityContext)Cache.GetCacheObject("SecurityContext"));

            // Access levels work as follows: above 2 hides the panel, 1 is read-only, and any
            // other value gives full use.
            if (sContext.CheckAccess(AccessibleName, "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
               Visible = false;
                return false;
            }
            if (sContext.CheckAccess(AccessibleName, "", 0, true) == (int)AccessLevel.READ_ONLY)
            {
                Visible = true;
                ReadOnly = true;
            }
            else
                Visible = true;

            // The copy button is shown only at access level 2 for "Copy Button".
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(AccessibleName, "Copy Button", 0, false) == (int)AccessLevel.READ_WRITE)
                btnCopy.Visible = true;
            else
                btnCopy.Visible = false;

            // The cached data set is copied so the "All" row added below never reaches the shared
            // cache.
            dsService = (DataSet)((DataSet)Cache.GetCacheObject("ServiceSupport")).Copy();

            DataRow dr = dsService.Tables["Service"].NewRow();
            // ServiceID -1 sorts this row first in every service list. A negative ServiceID lets
            // it pass the "ServiceID < 0" part of the service filters, and xServiceID -1 keeps it
            // out of the group list.
            dr["ServiceID"] = -1;
            dr["xServiceID"] = -1;
            dr["ParentID"] = -2;
            dr["ServiceIDName"] = "All";
            dsService.Tables["Service"].Rows.Add(dr);

            // Index 0 is Billing and index 1 is Resident Fund, the index every branch tests.
            // Setting the index here raises cmbType_SelectedIndexChanged, but only the payor
            // enable line takes effect, because Initialized is still false.
            cmbType.Items.Clear();
            cmbType.Items.Add("Billing");
            cmbType.Items.Add("Resident Fund");
            cmbType.SelectedIndex = 0;

            // Group list: group-level services (xServiceID 0) except IDs 1 and 3, plus ServiceID
            // 13.
            dvServiceGroup = new DataView(dsService.Tables["Service"], "(xServiceID = 0 AND ServiceID <> 1 AND ServiceID <> 3) OR ServiceID = 13", "ServiceID", DataViewRowState.CurrentRows);
            cmbGroup.DataSource = dvServiceGroup;
            cmbGroup.ValueMember = "ServiceID";
            cmbGroup.DisplayMember = "ServiceIDName";
            // The panel opens with no group, which leads to the empty service list built below.
            cmbGroup.SelectedIndex = -1;

                // This builds the same service list as cmbGroup_SelectedIndexChanged, except that
                // this filter also excludes ServiceID 27. Only the empty-list branch is reached
                // here.
                string sFilter;
                int iParentID = 0;

                // cmbGroup has no selection here, so the cast of a null SelectedValue throws and
                // the catch empties the list.
                try
                {
                    iParentID = (int)cmbGroup.SelectedValue;
                    if (iParentID == 13)
                    {
                        sFilter = "ServiceID = 13";
                    }
                    else
                    {
                        sFilter = "ServiceID <> 27 AND xServiceID <> 0 AND (ServiceID < 0 OR ParentID = " + iParentID.ToString() + ")";
                    }
                }
                catch
                {
                    // "1 <> 1" matches no row, leaving an empty but bound service list. ClearUI
                    // depends on that binding existing.
                    sFilter = "1 <> 1";
                }

                DataView dv = new DataView(dsService.Tables["Service"], sFilter, "ServiceID", DataViewRowState.CurrentRows);
                cmbService.DataSource = dv;
                cmbService.ValueMember = "ServiceID";
                cmbService.DisplayMember = "ServiceIDName";

            ctlNewPayor.SetRecordVisible(6, true);
            ctlNewPayor.ForceSubplansVisible = true;

            // int.MinValue means no payor chosen; DisableUI keeps Add off while it holds.
            ctlNewPayor.InsuranceID = int.MinValue;

			// The GL data set must be loaded before cmbUnit and cmbTransactionCode bind to its
			// tables below.
			ResetDataGrid();
			// At this point dvGridData is still null, so Edit and Delete are left as they are. Add
			// stays off, because the payor was just reset to int.MinValue.
			DisableUI();
		
			// Lists the facility's child units by name, including the "All" row that ResetDataGrid
			// adds when there are none. Empty ParentID matches would leave cmbUnit empty and
			// ResetDataView would do nothing.
			DataView dv2 = new DataView(dsGL.Tables["Unit"], "ParentID = " + sContext.OrgUnitID, "Name ASC", DataViewRowState.CurrentRows);
			cmbUnit.DataSource = dv2;
			cmbUnit.ValueMember = "OrgUnitID";
			cmbUnit.DisplayMember = "Name";
			if (dv2.Count > 0)
            {
			    // Selecting a unit before Initialized is set does not trigger ResetDataView; the
			    // call below builds the view once.
			    cmbUnit.SelectedIndex = 0;
            }

			// The transaction list is bound straight to the table, so it shows every fund
			// transaction in the data set, in table order.
			cmbTransactionCode.DataSource = dsGL.Tables["FundTransaction"];
			cmbTransactionCode.ValueMember = "FundTransactionID";
			cmbTransactionCode.DisplayMember = "FullDesc";

			// The payor is still int.MinValue here, so a billing view first filters on InsuranceID
			// 0.
			ResetDataView();
			if (dvGridData != null)
				PopulateUI();

            btnCheckMappings.Enabled = false;
            try
            {
                // Verify is enabled only when the activation value is 10 or more. A missing table,
                // row or value is caught and leaves the button off.
                if ((int)dsGL.Tables["GLActivation"].Rows[0]["GLActivation"] >= 10)
                    btnCheckMappings.Enabled = true;
            }
            catch{}
            // From here on, type and unit changes rebuild the grid view.
            Initialized = true;
            Visible = true;
            return true;
		}

		/// <summary>
		/// Switches to edit mode for the row in the fields, or for a blank record after Add. It
		/// locks type, unit, payor and the record buttons, and unlocks the pickers for the current
		/// type together with Save and Cancel.
		/// </summary>
		public void EnableUI()
		{
			// While editing, the type, unit and payor selectors are locked, so the row being
			// edited cannot change under the form.
			editmode = true;
            ctlNewPayor.Enabled = false;
			cmbType.Enabled = false;
			cmbUnit.Enabled = false;

			btnAdd.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;

            // Only the account buttons for the current type get focus and clicks; the text boxes
            // stay disabled, so accounts change only through the picker.
            if (cmbType.SelectedIndex == 0)
            {
                cmbService.Enabled = true;
                cmbGroup.Enabled = true;
                btnRevenueAccount.Enabled = true;
                btnRevenueAccount.TabStop = true;

                btnARAccount.Enabled = true;
                btnARAccount.TabStop = true;

                btnAllowanceAccount.Enabled = true;
                btnAllowanceAccount.TabStop = true;

                btnStatAccount.Enabled = true;
                btnStatAccount.TabStop = true;

                btnCashAccount.Enabled = true;
                btnCashAccount.TabStop = true;

                btnWriteOffAccount.Enabled = true;
                btnWriteOffAccount.TabStop = true;

                btnBadDebtAccount.Enabled = true;
                btnBadDebtAccount.TabStop = true;

                btnUnappliedCashAccount.Enabled = true;
                btnUnappliedCashAccount.TabStop = true;

                // The transaction combo is enabled in both branches.
                cmbTransactionCode.Enabled = true;

                btnAssetAccount.Enabled = false;
                btnAssetAccount.TabStop = false;

                btnLiabilityAccount.Enabled = false;
                btnLiabilityAccount.TabStop = false;
            }
            else
            {
                cmbGroup.Enabled = false;
                cmbService.Enabled = false;
                btnRevenueAccount.Enabled = false;
                btnRevenueAccount.TabStop = false;

                btnARAccount.Enabled = false;
                btnARAccount.TabStop = false;

                btnAllowanceAccount.Enabled = false;
                btnAllowanceAccount.TabStop = false;

                btnStatAccount.Enabled = false;
                btnStatAccount.TabStop = false;

                btnCashAccount.Enabled = false;
                btnCashAccount.TabStop = false;

                btnWriteOffAccount.Enabled = false;
                btnWriteOffAccount.TabStop = false;

                btnBadDebtAccount.Enabled = false;
                btnBadDebtAccount.TabStop = false;

                btnUnappliedCashAccount.Enabled = false;
                btnUnappliedCashAccount.TabStop = false;

                cmbTransactionCode.Enabled = true;

                btnAssetAccount.Enabled = true;
                btnAssetAccount.TabStop = true;

                btnLiabilityAccount.Enabled = true;
                btnLiabilityAccount.TabStop = true;
            }

			btnSave.Enabled = true;
			btnCancel.Enabled = true;

		}

		/// <summary>
		/// Returns to browse mode. All pickers, both service combos, the transaction combo, Save
		/// and Cancel are locked whatever the type, and type and unit are unlocked so a different
		/// view can be chosen.
		/// </summary>
		public void DisableUI()
		{
			editmode = false;

            // The payor applies only to billing mappings.
            if (cmbType.SelectedIndex == 0)
            {
                ctlNewPayor.Enabled = true;
            }
            else
            {
                ctlNewPayor.Enabled = false;
            }
			cmbType.Enabled = true;
			cmbUnit.Enabled = true;

            // A new mapping needs a chosen payor, because billing rows are keyed by InsuranceID.
            if (ctlNewPayor.InsuranceID > int.MinValue)
            {
			    btnAdd.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
            }

			// Before the first view exists, Edit and Delete keep their current state.
			if(dvGridData != null)
			{
				if (dvGridData.Count > 0)
				{
					btnEdit.Enabled = true;
					btnDelete.Enabled = true;
				}
				else
				{
					btnEdit.Enabled = false;
					btnDelete.Enabled = false;
				}
			}

			cmbGroup.Enabled = false;
			cmbService.Enabled = false;
			btnRevenueAccount.Enabled = false;
			btnRevenueAccount.TabStop = false;

			btnARAccount.Enabled = false;
			btnARAccount.TabStop = false;

			btnAllowanceAccount.Enabled = false;
			btnAllowanceAccount.TabStop = false;

			btnStatAccount.Enabled = false;
			btnStatAccount.TabStop = false;

			btnCashAccount.Enabled = false;
			btnCashAccount.TabStop = false;

			btnWriteOffAccount.Enabled = false;
			btnWriteOffAccount.TabStop = false;

			btnBadDebtAccount.Enabled = false;
			btnBadDebtAccount.TabStop = false;

			btnUnappliedCashAccount.Enabled = false;
			btnUnappliedCashAccount.TabStop = false;

			cmbTransactionCode.Enabled = false;

			btnAssetAccount.Enabled = false;
			btnAssetAccount.TabStop = false;

			btnLiabilityAccount.Enabled = false;
			btnLiabilityAccount.TabStop = false;

			btnSave.Enabled = false;
			btnCancel.Enabled = false;
		}

		/// <summary>
		/// Empties every edit field but leaves type, unit and payor untouched, so the grid filter
		/// does not change. Each combo must already have a DataSource, because the currency manager
		/// is looked up through it.
		/// </summary>
		public void ClearUI()
		{
			((CurrencyManager)cmbGroup.BindingContext[cmbGroup.DataSource]).Position = 0;
			// Setting SelectedIndex to -1 raises cmbGroup_SelectedIndexChanged, which rebinds
			// cmbService to an empty list before the next line resets it.
			cmbGroup.SelectedIndex = -1;

			((CurrencyManager)cmbService.BindingContext[cmbService.DataSource]).Position = 0;
			cmbService.SelectedIndex = -1;

			((CurrencyManager)cmbTransactionCode.BindingContext[cmbTransactionCode.DataSource]).Position = 0;
			cmbTransactionCode.SelectedIndex = -1;

			txtRevenueAccount.Text = "";
			// A Tag of "0" means no account. It keeps Convert.ToInt32 valid at save, and the
			// picker opens with nothing preselected.
			txtRevenueAccount.Tag = "0";
			
			txtARAccount.Text = "";
			txtARAccount.Tag = "0";
			
			txtAllowanceAccount.Text = "";
			txtAllowanceAccount.Tag = "0";

            txtStatAccount.Text = "";
            txtStatAccount.Tag = "0";
			
			txtCashAccount.Text = "";
			txtCashAccount.Tag = "0";
			
			txtAssetAccount.Text = "";
			txtAssetAccount.Tag = "0";
			
			txtLiabilityAccount.Text = "";
			txtLiabilityAccount.Tag = "0";
			
			txtWriteOffAccount.Text = "";
			txtWriteOffAccount.Tag = "0";
			
			txtBadDebtAccount.Text = "";
			txtBadDebtAccount.Tag = "0";
			
			txtUnappliedCashAccount.Text = "";
			txtUnappliedCashAccount.Tag = "0";
		}

		#endregion

		#region Locals

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelGLAdminInsurance));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbType = new Velreto.Client.Common.CustomComboBox();
            this.cmbUnit = new Velreto.Client.Common.CustomComboBox();
            this.dgGL = new Velreto.Client.Common.DataGridViewCustom();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUnappliedCashAccount = new Velreto.Client.Common.VelretoButton();
            this.btnBadDebtAccount = new Velreto.Client.Common.VelretoButton();
            this.btnWriteOffAccount = new Velreto.Client.Common.VelretoButton();
            this.btnCashAccount = new Velreto.Client.Common.VelretoButton();
            this.btnARAccount = new Velreto.Client.Common.VelretoButton();
            this.btnAllowanceAccount = new Velreto.Client.Common.VelretoButton();
            this.btnStatAccount = new Velreto.Client.Common.VelretoButton();
            this.btnRevenueAccount = new Velreto.Client.Common.VelretoButton();
            this.txtStatAccount = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtUnappliedCashAccount = new System.Windows.Forms.TextBox();
            this.txtBadDebtAccount = new System.Windows.Forms.TextBox();
            this.txtWriteOffAccount = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCashAccount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAllowanceAccount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtARAccount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRevenueAccount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnLiabilityAccount = new Velreto.Client.Common.VelretoButton();
            this.btnAssetAccount = new Velreto.Client.Common.VelretoButton();
            this.txtLiabilityAccount = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAssetAccount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbTransactionCode = new Velreto.Client.Common.CustomComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnCheckMappings = new Velreto.Client.Common.VelretoButton();
            this.ctlNewPayor = new Velreto.Client.Common.ctlInsuranceDisplay();
            this.btnCopy = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgGL)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Insurance";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(212, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Nursing Station";
            // 
            // cmbType
            // 
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(65, 40);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(127, 21);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // cmbUnit
            // 
            this.cmbUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(297, 40);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(64, 21);
            this.cmbUnit.TabIndex = 2;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // dgGL
            // 
            this.dgGL.AllowUserToAddRows = false;
            this.dgGL.AllowUserToDeleteRows = false;
            this.dgGL.AllowUserToResizeRows = false;
            this.dgGL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgGL.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgGL.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgGL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgGL.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgGL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgGL.EnableHeadersVisualStyles = false;
            this.dgGL.EpisodeNumber = "";
            this.dgGL.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgGL.IsKeyStrokeEnabled = false;
            this.dgGL.KeyStrokeSearchField = "";
            this.dgGL.Location = new System.Drawing.Point(8, 67);
            this.dgGL.MultipleEpisodes = false;
            this.dgGL.MultiSelect = false;
            this.dgGL.Name = "dgGL";
            this.dgGL.PanelName = "";
            this.dgGL.ReadOnly = true;
            this.dgGL.RowHeadersVisible = false;
            this.dgGL.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgGL.RowTemplate.Height = 18;
            this.dgGL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGL.Size = new System.Drawing.Size(779, 166);
            this.dgGL.TabIndex = 10;
            this.dgGL.CurrentCellChanged += new System.EventHandler(this.dgGL_CurrentCellChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.btnUnappliedCashAccount);
            this.groupBox1.Controls.Add(this.btnBadDebtAccount);
            this.groupBox1.Controls.Add(this.btnWriteOffAccount);
            this.groupBox1.Controls.Add(this.btnCashAccount);
            this.groupBox1.Controls.Add(this.btnARAccount);
            this.groupBox1.Controls.Add(this.btnAllowanceAccount);
            this.groupBox1.Controls.Add(this.btnStatAccount);
            this.groupBox1.Controls.Add(this.btnRevenueAccount);
            this.groupBox1.Controls.Add(this.txtStatAccount);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.cmbGroup);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtUnappliedCashAccount);
            this.groupBox1.Controls.Add(this.txtBadDebtAccount);
            this.groupBox1.Controls.Add(this.txtWriteOffAccount);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtCashAccount);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtAllowanceAccount);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtARAccount);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtRevenueAccount);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbService);
            this.groupBox1.Location = new System.Drawing.Point(8, 269);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(779, 181);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Billing";
            // 
            // btnUnappliedCashAccount
            // 
            this.btnUnappliedCashAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUnappliedCashAccount.Enabled = false;
            this.btnUnappliedCashAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnappliedCashAccount.Icon = "";
            this.btnUnappliedCashAccount.Location = new System.Drawing.Point(722, 151);
            this.btnUnappliedCashAccount.Name = "btnUnappliedCashAccount";
            this.btnUnappliedCashAccount.ReadOnlyDisabled = false;
            this.btnUnappliedCashAccount.Size = new System.Drawing.Size(31, 23);
            this.btnUnappliedCashAccount.TabIndex = 17;
            this.btnUnappliedCashAccount.Text = "...";
            this.btnUnappliedCashAccount.UseVisualStyleBackColor = true;
            this.btnUnappliedCashAccount.Click += new System.EventHandler(this.btnUnappliedCashAccount_Click);
            // 
            // btnBadDebtAccount
            // 
            this.btnBadDebtAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBadDebtAccount.Enabled = false;
            this.btnBadDebtAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBadDebtAccount.Icon = "";
            this.btnBadDebtAccount.Location = new System.Drawing.Point(722, 111);
            this.btnBadDebtAccount.Name = "btnBadDebtAccount";
            this.btnBadDebtAccount.ReadOnlyDisabled = false;
            this.btnBadDebtAccount.Size = new System.Drawing.Size(31, 23);
            this.btnBadDebtAccount.TabIndex = 15;
            this.btnBadDebtAccount.Text = "...";
            this.btnBadDebtAccount.UseVisualStyleBackColor = true;
            this.btnBadDebtAccount.Click += new System.EventHandler(this.btnBadDebtAccount_Click);
            // 
            // btnWriteOffAccount
            // 
            this.btnWriteOffAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnWriteOffAccount.Enabled = false;
            this.btnWriteOffAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteOffAccount.Icon = "";
            this.btnWriteOffAccount.Location = new System.Drawing.Point(722, 71);
            this.btnWriteOffAccount.Name = "btnWriteOffAccount";
            this.btnWriteOffAccount.ReadOnlyDisabled = false;
            this.btnWriteOffAccount.Size = new System.Drawing.Size(31, 23);
            this.btnWriteOffAccount.TabIndex = 13;
            this.btnWriteOffAccount.Text = "...";
            this.btnWriteOffAccount.UseVisualStyleBackColor = true;
            this.btnWriteOffAccount.Click += new System.EventHandler(this.btnWriteOffAccount_Click);
            // 
            // btnCashAccount
            // 
            this.btnCashAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCashAccount.Enabled = false;
            this.btnCashAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCashAccount.Icon = "";
            this.btnCashAccount.Location = new System.Drawing.Point(722, 31);
            this.btnCashAccount.Name = "btnCashAccount";
            this.btnCashAccount.ReadOnlyDisabled = false;
            this.btnCashAccount.Size = new System.Drawing.Size(31, 23);
            this.btnCashAccount.TabIndex = 11;
            this.btnCashAccount.Text = "...";
            this.btnCashAccount.UseVisualStyleBackColor = true;
            this.btnCashAccount.Click += new System.EventHandler(this.btnCashAccount_Click);
            // 
            // btnARAccount
            // 
            this.btnARAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnARAccount.Enabled = false;
            this.btnARAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnARAccount.Icon = "";
            this.btnARAccount.Location = new System.Drawing.Point(454, 71);
            this.btnARAccount.Name = "btnARAccount";
            this.btnARAccount.ReadOnlyDisabled = false;
            this.btnARAccount.Size = new System.Drawing.Size(31, 23);
            this.btnARAccount.TabIndex = 5;
            this.btnARAccount.Text = "...";
            this.btnARAccount.UseVisualStyleBackColor = true;
            this.btnARAccount.Click += new System.EventHandler(this.btnARAccount_Click);
            // 
            // btnAllowanceAccount
            // 
            this.btnAllowanceAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAllowanceAccount.Enabled = false;
            this.btnAllowanceAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllowanceAccount.Icon = "";
            this.btnAllowanceAccount.Location = new System.Drawing.Point(454, 111);
            this.btnAllowanceAccount.Name = "btnAllowanceAccount";
            this.btnAllowanceAccount.ReadOnlyDisabled = false;
            this.btnAllowanceAccount.Size = new System.Drawing.Size(31, 23);
            this.btnAllowanceAccount.TabIndex = 7;
            this.btnAllowanceAccount.Text = "...";
            this.btnAllowanceAccount.UseVisualStyleBackColor = true;
            this.btnAllowanceAccount.Click += new System.EventHandler(this.btnAllowanceAccount_Click);
            // 
            // btnStatAccount
            // 
            this.btnStatAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStatAccount.Enabled = false;
            this.btnStatAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStatAccount.Icon = "";
            this.btnStatAccount.Location = new System.Drawing.Point(454, 151);
            this.btnStatAccount.Name = "btnStatAccount";
            this.btnStatAccount.ReadOnlyDisabled = false;
            this.btnStatAccount.Size = new System.Drawing.Size(31, 23);
            this.btnStatAccount.TabIndex = 9;
            this.btnStatAccount.Text = "...";
            this.btnStatAccount.UseVisualStyleBackColor = true;
            this.btnStatAccount.Click += new System.EventHandler(this.btnStatAccount_Click);
            // 
            // btnRevenueAccount
            // 
            this.btnRevenueAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRevenueAccount.Enabled = false;
            this.btnRevenueAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRevenueAccount.Icon = "";
            this.btnRevenueAccount.Location = new System.Drawing.Point(454, 31);
            this.btnRevenueAccount.Name = "btnRevenueAccount";
            this.btnRevenueAccount.ReadOnlyDisabled = false;
            this.btnRevenueAccount.Size = new System.Drawing.Size(31, 23);
            this.btnRevenueAccount.TabIndex = 3;
            this.btnRevenueAccount.Text = "...";
            this.btnRevenueAccount.UseVisualStyleBackColor = true;
            this.btnRevenueAccount.Click += new System.EventHandler(this.btnRevenueAccount_Click);
            // 
            // txtStatAccount
            // 
            this.txtStatAccount.Enabled = false;
            this.txtStatAccount.Location = new System.Drawing.Point(248, 153);
            this.txtStatAccount.MaxLength = 40;
            this.txtStatAccount.Name = "txtStatAccount";
            this.txtStatAccount.Size = new System.Drawing.Size(200, 20);
            this.txtStatAccount.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(248, 137);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 16);
            this.label16.TabIndex = 26;
            this.label16.Text = "Statistic Account #";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(16, 33);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(200, 21);
            this.cmbGroup.TabIndex = 0;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 16);
            this.label15.TabIndex = 18;
            this.label15.Text = "Service Group";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(516, 137);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(152, 16);
            this.label14.TabIndex = 27;
            this.label14.Text = "Unapplied Cash Account #";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(516, 97);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(152, 16);
            this.label13.TabIndex = 25;
            this.label13.Text = "Bad-Debt Account #";
            // 
            // txtUnappliedCashAccount
            // 
            this.txtUnappliedCashAccount.Enabled = false;
            this.txtUnappliedCashAccount.Location = new System.Drawing.Point(516, 153);
            this.txtUnappliedCashAccount.MaxLength = 40;
            this.txtUnappliedCashAccount.Name = "txtUnappliedCashAccount";
            this.txtUnappliedCashAccount.Size = new System.Drawing.Size(200, 20);
            this.txtUnappliedCashAccount.TabIndex = 16;
            // 
            // txtBadDebtAccount
            // 
            this.txtBadDebtAccount.Enabled = false;
            this.txtBadDebtAccount.Location = new System.Drawing.Point(516, 113);
            this.txtBadDebtAccount.MaxLength = 40;
            this.txtBadDebtAccount.Name = "txtBadDebtAccount";
            this.txtBadDebtAccount.Size = new System.Drawing.Size(200, 20);
            this.txtBadDebtAccount.TabIndex = 14;
            // 
            // txtWriteOffAccount
            // 
            this.txtWriteOffAccount.Enabled = false;
            this.txtWriteOffAccount.Location = new System.Drawing.Point(516, 73);
            this.txtWriteOffAccount.MaxLength = 40;
            this.txtWriteOffAccount.Name = "txtWriteOffAccount";
            this.txtWriteOffAccount.Size = new System.Drawing.Size(200, 20);
            this.txtWriteOffAccount.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(516, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 16);
            this.label12.TabIndex = 23;
            this.label12.Text = "Write-Off Account #";
            // 
            // txtCashAccount
            // 
            this.txtCashAccount.Enabled = false;
            this.txtCashAccount.Location = new System.Drawing.Point(516, 33);
            this.txtCashAccount.MaxLength = 40;
            this.txtCashAccount.Name = "txtCashAccount";
            this.txtCashAccount.Size = new System.Drawing.Size(200, 20);
            this.txtCashAccount.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(516, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.TabIndex = 21;
            this.label8.Text = "Cash Account #";
            // 
            // txtAllowanceAccount
            // 
            this.txtAllowanceAccount.Enabled = false;
            this.txtAllowanceAccount.Location = new System.Drawing.Point(248, 113);
            this.txtAllowanceAccount.MaxLength = 40;
            this.txtAllowanceAccount.Name = "txtAllowanceAccount";
            this.txtAllowanceAccount.Size = new System.Drawing.Size(200, 20);
            this.txtAllowanceAccount.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(248, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 16);
            this.label7.TabIndex = 24;
            this.label7.Text = "Allowance Account #";
            // 
            // txtARAccount
            // 
            this.txtARAccount.Enabled = false;
            this.txtARAccount.Location = new System.Drawing.Point(248, 73);
            this.txtARAccount.MaxLength = 40;
            this.txtARAccount.Name = "txtARAccount";
            this.txtARAccount.Size = new System.Drawing.Size(200, 20);
            this.txtARAccount.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(248, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 22;
            this.label6.Text = "A/R Account #";
            // 
            // txtRevenueAccount
            // 
            this.txtRevenueAccount.Enabled = false;
            this.txtRevenueAccount.Location = new System.Drawing.Point(248, 33);
            this.txtRevenueAccount.MaxLength = 40;
            this.txtRevenueAccount.Name = "txtRevenueAccount";
            this.txtRevenueAccount.Size = new System.Drawing.Size(200, 20);
            this.txtRevenueAccount.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(248, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 16);
            this.label5.TabIndex = 20;
            this.label5.Text = "Revenue Account #";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "Service";
            // 
            // cmbService
            // 
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(16, 73);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(200, 21);
            this.cmbService.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.btnLiabilityAccount);
            this.groupBox2.Controls.Add(this.btnAssetAccount);
            this.groupBox2.Controls.Add(this.txtLiabilityAccount);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtAssetAccount);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cmbTransactionCode);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(8, 453);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(779, 59);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Resident Fund";
            // 
            // btnLiabilityAccount
            // 
            this.btnLiabilityAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLiabilityAccount.Enabled = false;
            this.btnLiabilityAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLiabilityAccount.Icon = "";
            this.btnLiabilityAccount.Location = new System.Drawing.Point(722, 30);
            this.btnLiabilityAccount.Name = "btnLiabilityAccount";
            this.btnLiabilityAccount.ReadOnlyDisabled = false;
            this.btnLiabilityAccount.Size = new System.Drawing.Size(31, 23);
            this.btnLiabilityAccount.TabIndex = 4;
            this.btnLiabilityAccount.Text = "...";
            this.btnLiabilityAccount.UseVisualStyleBackColor = true;
            this.btnLiabilityAccount.Click += new System.EventHandler(this.btnLiabilityAccount_Click);
            // 
            // btnAssetAccount
            // 
            this.btnAssetAccount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAssetAccount.Enabled = false;
            this.btnAssetAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAssetAccount.Icon = "";
            this.btnAssetAccount.Location = new System.Drawing.Point(454, 30);
            this.btnAssetAccount.Name = "btnAssetAccount";
            this.btnAssetAccount.ReadOnlyDisabled = false;
            this.btnAssetAccount.Size = new System.Drawing.Size(31, 23);
            this.btnAssetAccount.TabIndex = 2;
            this.btnAssetAccount.Text = "...";
            this.btnAssetAccount.UseVisualStyleBackColor = true;
            this.btnAssetAccount.Click += new System.EventHandler(this.btnAssestAccount_Click);
            // 
            // txtLiabilityAccount
            // 
            this.txtLiabilityAccount.Enabled = false;
            this.txtLiabilityAccount.Location = new System.Drawing.Point(516, 32);
            this.txtLiabilityAccount.MaxLength = 40;
            this.txtLiabilityAccount.Name = "txtLiabilityAccount";
            this.txtLiabilityAccount.Size = new System.Drawing.Size(200, 20);
            this.txtLiabilityAccount.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(516, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 16);
            this.label11.TabIndex = 7;
            this.label11.Text = "Liability Account #";
            // 
            // txtAssetAccount
            // 
            this.txtAssetAccount.Enabled = false;
            this.txtAssetAccount.Location = new System.Drawing.Point(248, 32);
            this.txtAssetAccount.MaxLength = 40;
            this.txtAssetAccount.Name = "txtAssetAccount";
            this.txtAssetAccount.Size = new System.Drawing.Size(200, 20);
            this.txtAssetAccount.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(248, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.TabIndex = 6;
            this.label10.Text = "Asset Account #";
            // 
            // cmbTransactionCode
            // 
            this.cmbTransactionCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTransactionCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransactionCode.Location = new System.Drawing.Point(8, 32);
            this.cmbTransactionCode.Name = "cmbTransactionCode";
            this.cmbTransactionCode.Size = new System.Drawing.Size(208, 21);
            this.cmbTransactionCode.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(176, 16);
            this.label9.TabIndex = 5;
            this.label9.Text = "Resident Fund Transaction Code";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(707, 518);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(621, 518);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 239);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 239);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 239);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCheckMappings
            // 
            this.btnCheckMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheckMappings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCheckMappings.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckMappings.Icon = "check_24";
            this.btnCheckMappings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckMappings.Location = new System.Drawing.Point(8, 518);
            this.btnCheckMappings.Name = "btnCheckMappings";
            this.btnCheckMappings.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnCheckMappings.ReadOnlyDisabled = false;
            this.btnCheckMappings.Size = new System.Drawing.Size(155, 32);
            this.btnCheckMappings.TabIndex = 8;
            this.btnCheckMappings.Text = "Verify GL Mapping";
            this.btnCheckMappings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheckMappings.UseVisualStyleBackColor = false;
            this.btnCheckMappings.Click += new System.EventHandler(this.btnCheckMappings_Click);
            // 
            // ctlNewPayor
            // 
            this.ctlNewPayor.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayor.AllowedInsuranceIDSelections")));
            this.ctlNewPayor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ctlNewPayor.DefaultToAll = false;
            this.ctlNewPayor.FacilityID = -2147483648;
            this.ctlNewPayor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNewPayor.ForceSubplansVisible = false;
            this.ctlNewPayor.InsuranceID = -2147483648;
            this.ctlNewPayor.Location = new System.Drawing.Point(65, 10);
            this.ctlNewPayor.Name = "ctlNewPayor";
            this.ctlNewPayor.PayorsDeprecated = ((System.Data.DataTable)(null));
            this.ctlNewPayor.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayor.RemovedInsuranceIDs")));
            this.ctlNewPayor.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlNewPayor.RestrictedInsuranceIDSelections")));
            this.ctlNewPayor.Size = new System.Drawing.Size(533, 25);
            this.ctlNewPayor.TabIndex = 0;
            this.ctlNewPayor.InsuranceSelected += new Velreto.Client.Common.IntegerValueEventHandler(this.ctlNewPayor_InsuranceSelected);
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleName = "Copy";
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCopy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Icon = "tool_24";
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(670, 29);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnCopy.ReadOnlyDisabled = false;
            this.btnCopy.Size = new System.Drawing.Size(125, 32);
            this.btnCopy.TabIndex = 11;
            this.btnCopy.Text = "Copy Mapping";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // PanelGLAdminInsurance
            // 
            this.AccessibleName = "General Ledger Admin";
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.ctlNewPayor);
            this.Controls.Add(this.btnCheckMappings);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgGL);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PanelGLAdminInsurance";
            this.Size = new System.Drawing.Size(795, 560);
            ((System.ComponentModel.ISupportInitialize)(this.dgGL)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
		
		/// <summary>
		/// Searches the current view for the row whose key equals EditID and selects it. With no
		/// match, nothing stays selected.
		/// </summary>
		private void PositionGrid(int EditID)
		{
			string ColumnName = "";
			// The key column follows the type, matching the key that EditID holds.
			if (cmbType.SelectedIndex == 0)
			{
				ColumnName = "GLBillingID";
			}
			else
			{
				ColumnName = "GLResidentFundID";
			}

			dgGL.ClearSelection();
			for (int i=0;i<dvGridData.Count;i++)
			{
				// Convert.ToInt32 reads the key whatever integer type the column holds. The scan
				// stops at the first match.
				if (Convert.ToInt32(dvGridData[i][ColumnName]) == EditID)
				{
					dgGL.SelectGridRowByIndex(i);
					break;
				}
			}
		}

		/// <summary>
		/// Raised whenever the grid's current cell moves, including when it is rebound. Outside
		/// edit mode it only refreshes the fields from the new row.
		/// </summary>
		private void dgGL_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (editmode)
			{
				CurrencyManager cm = (CurrencyManager)this.BindingContext[this.dvGridData];
				// While adding, EditID is 0 and never matches a stored key, so any move to a row
				// during an add raises the prompt.
				string ColumnName = "";

				if (cmbType.SelectedIndex == 0)
				{
					ColumnName = "GLBillingID";
				}
				else
				{
					ColumnName = "GLResidentFundID";
				}
				
				// Moving to another row while editing asks first. "No" moves the selection back to
				// the row being edited.
				if (EditID != (int)dvGridData[cm.Position][ColumnName])
				{
					DialogResult MSG = MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
					if (MSG == DialogResult.Yes)
					{
						// Answering Yes leaves edit mode first, so that refreshing the fields from
						// the newly selected row does not prompt again.
						DisableUI();
						PopulateUI();
					}
					else
					{
						// If this reselection raises the handler again, the keys now match and no
						// second prompt appears.
						PositionGrid(EditID);
					}
				}
			}
			else
			{
				PopulateUI();
			}
			
		}

		#endregion

		#region Events

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// An EditID of 0 marks a new record for the server update and for the duplicate check
			// in IsValid.
			EditID = 0;
			// The grid keeps its selected row. Only the fields are blanked, and the new record is
			// saved with EditID 0.
			ClearUI();
			EnableUI();
		}

		/// <summary>
		/// EditID still holds the key that PopulateUI set for the selected row, so Save updates
		/// that row.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EnableUI();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Answering No keeps edit mode and the entered values. Answering Yes refills the
			// fields from the selected row.
			DialogResult MSG = MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
			if (MSG == DialogResult.Yes)
			{
				ClearUI();
				DisableUI();
				PopulateUI();
			}
		}

		/// <summary>
		/// After Initialize, switching type rebuilds the view from the other table and shows the
		/// matching columns.
		/// </summary>
		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
			{
				ResetDataView();
			}

            // The payor selector is usable only for billing.
            ctlNewPayor.Enabled = (cmbType.SelectedIndex == 0);
		}

		/// <summary>
		/// Changing the unit rebuilds the view, so the fields switch to the first mapping of that
		/// unit.
		/// </summary>
		private void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
			{
				ResetDataView();
			}
		}

		/// <summary>
		/// Gathers every failure into one message and shows it in a single box. It returns false if
		/// there is any failure. For billing with no service and an empty AR account, the box lists
		/// "Service required" and "AR Account # required". Only the Text of each account is
		/// checked, not its Tag.
		/// </summary>
		private bool IsValid()
		{
			string Temp = "";

			if (cmbType.SelectedIndex == 0)
			{
				if (cmbService.SelectedIndex < 0)	
					Temp += "Service required\r\n";

				if (txtRevenueAccount.Text.Length == 0)	
					Temp += "Revenue Account # required\r\n";

				if (txtARAccount.Text.Length == 0)	
					Temp += "AR Account # required\r\n";

				if (txtAllowanceAccount.Text.Length == 0)	
					Temp += "Allowance Account # required\r\n";

                if (txtStatAccount.Text.Length == 0)
                    Temp += "Statistic Account # required\r\n";

				if (txtCashAccount.Text.Length == 0)	
					Temp += "Cash Account # required\r\n";

				if (txtWriteOffAccount.Text.Length == 0)	
					Temp += "Write-off Account # required\r\n";

				if (txtBadDebtAccount.Text.Length == 0)	
					Temp += "Bad-Debt Account # required\r\n";

				if (txtUnappliedCashAccount.Text.Length == 0)	
					Temp += "Unapplied Cash Account # required\r\n";


				// The duplicate check runs only after the required-field checks pass, so the
				// selected values are present for the casts.
				if (Temp.Length == 0)
				{
					int ServiceID;

					// Index 0 is the "All" row, so the mapping is stored against the group's own
					// ServiceID.
					if (cmbService.SelectedIndex == 0)
						ServiceID = (int)cmbGroup.SelectedValue;
					else
						ServiceID = (int)cmbService.SelectedValue;

					// Only the rows in the current view are scanned, so the same service may still
					// be mapped under another unit or payor.
					foreach(DataRowView row in dvGridData)
					{
						// One mapping is allowed per service in the current unit and insurer view.
						// The row being edited is skipped, so saving it unchanged passes.
						if ((int)row["ServiceID"] == ServiceID && (int)row["GLBillingID"] != EditID)
						{
							Temp += "Accounts already defined for that service.";
							break;
						}
					}
				}
			}
			else
			{
				if(cmbTransactionCode.SelectedIndex < 0)	
					Temp += "Transaction required\r\n";

				if(txtAssetAccount.Text.Length == 0)	
					Temp += "Asset Account # required\r\n";

				if(txtLiabilityAccount.Text.Length == 0)	
					Temp += "Liability Account # required\r\n";

				if(Temp.Length == 0)
				{
					foreach(DataRowView row in dvGridData)
					{
						// One mapping is allowed per fund transaction in the current unit.
						if((int)row["FundTransactionID"] == (int)cmbTransactionCode.SelectedValue && (int)row["GLResidentFundID"] != EditID)
						{
							Temp += "Accounts already defined for that Transaction Code.";
							break;
						}
					}
				}
			}

			if(Temp.Length > 0)
			{
				MessageBox.Show(Temp);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Nothing is sent unless IsValid passes. The server call gets EditID, so 0 creates a
		/// record and any other value updates that record.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				int RetVal = 0;
				Velreto.Server.Maintenance M = new Velreto.Server.Maintenance();

				if(cmbType.SelectedIndex == 0)
				{
					// This is the same "All" rule IsValid used for its duplicate check, so the
					// check and the save agree on the ServiceID.
					int ServiceID;

					if (cmbService.SelectedIndex == 0)
						ServiceID = (int)cmbGroup.SelectedValue;
					else
						ServiceID = (int)cmbService.SelectedValue;

                    // The returned value is used as the saved row's key, so PositionGrid can
                    // reselect it after the reload.
                    RetVal = M.GLAdminBillingUpdate(EditID, this.ctlNewPayor.InsuranceID ,(int)cmbUnit.SelectedValue, ServiceID, 
						txtRevenueAccount.Text, 
						txtARAccount.Text, 
						txtAllowanceAccount.Text, 
						txtCashAccount.Text,
						txtWriteOffAccount.Text, 
						txtBadDebtAccount.Text, 
						txtUnappliedCashAccount.Text, 
                        txtStatAccount.Text,
						Convert.ToInt32(txtRevenueAccount.Tag),
						Convert.ToInt32(txtARAccount.Tag), 
						Convert.ToInt32(txtAllowanceAccount.Tag), 
						Convert.ToInt32(txtCashAccount.Tag), 
						Convert.ToInt32(txtWriteOffAccount.Tag), 
						Convert.ToInt32(txtBadDebtAccount.Tag), 
						Convert.ToInt32(txtUnappliedCashAccount.Tag), 
                        Convert.ToInt32(txtStatAccount.Tag), sContext.OrgUnitID, sContext.GenerateKey());
				}
				else
				{
					// Resident-fund mappings are saved without a payor, keyed only by unit and
					// transaction code.
					RetVal = M.GLAdminResidentFundUpdate(EditID, (int)cmbUnit.SelectedValue,
						(int)cmbTransactionCode.SelectedValue, 
						txtAssetAccount.Text, txtLiabilityAccount.Text,
						Convert.ToInt32(txtAssetAccount.Tag), Convert.ToInt32(txtLiabilityAccount.Tag), sContext.OrgUnitID, sContext.GenerateKey());
				}

				// DisableUI clears edit mode first, so selection changes during the reload do not
				// raise the discard prompt. The data set then reloads before the view is rebuilt
				// from it.
				DisableUI();
				ResetDataGrid();
				ResetDataView();
				PositionGrid(RetVal);
			}
		}

		/// <summary>
		/// Delete is enabled only outside edit mode, so EditID belongs to the row shown in the
		/// fields.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DialogResult MSG = MessageBox.Show("Are you sure you want to delete this record?","Delete Record?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
			if (MSG == DialogResult.Yes)
			{
				Velreto.Server.Maintenance M = new Velreto.Server.Maintenance();
				if (cmbType.SelectedIndex == 0)
				{
					// EditID is the key of the row last shown by PopulateUI.
					M.GLAdminBillingDelete(EditID, sContext.GenerateKey());
				}
				else
				{
					M.GLAdminResidentFundDelete(EditID, sContext.GenerateKey());
				}
				
				// After a delete, the whole data set is reloaded from the server and the first row
				// is selected again.
				ResetDataGrid();
				ResetDataView();
				PopulateUI();
			}	
		}

		/// <summary>
		/// Rebuilds the service list whenever the group changes. That includes ClearUI setting the
		/// index to -1, and PopulateUI selecting a group. Assigning a new DataSource drops the
		/// previous service selection, so the service must be chosen after the group.
		/// </summary>
		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sFilter;
			int iParentID=0;

			try
			{
				iParentID = (int)cmbGroup.SelectedValue;
				// For group 13 the list holds only service 13 itself, and no "All" row is added.
				if (iParentID == 13)
				{
					sFilter = "ServiceID = 13";
				}
				else
				{
					// Sorting by ServiceID keeps the "All" row (-1) at index 0, which save and
					// PopulateUI rely on.
					sFilter = "xServiceID <> 0 AND (ServiceID < 0 OR ParentID = " + iParentID.ToString() + ")";
				}
			}
			catch
			{
				// With no group selected, the service list is bound but empty.
				sFilter = "1 <> 1";
			}

			
			DataView dv = new DataView(dsService.Tables["Service"], sFilter, "ServiceID", DataViewRowState.CurrentRows);
			cmbService.DataSource = dv;
			cmbService.ValueMember = "ServiceID";
			cmbService.DisplayMember = "ServiceIDName";

		}

		/// <summary>
		/// Each account button passes itself to GetAccountData, which finds its text box from the
		/// button's name. The ten click handlers differ only in which button raises them.
		/// </summary>
		private void btnRevenueAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnARAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnAllowanceAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnStatAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnCashAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnWriteOffAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnBadDebtAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnUnappliedCashAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnAssestAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		private void btnLiabilityAccount_Click(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			GetAccountData(B);
		}

		/// <summary>
		/// Opens the account picker for the text box paired with button B. The current Tag is
		/// passed so the picker can preselect that account. On OK, both the number and the ID are
		/// replaced; on cancel, both are kept.
		/// </summary>
		private void GetAccountData(Button B)
		{
			Velreto.Client.Billing.frmAccountSelect F = new Velreto.Client.Billing.frmAccountSelect();
			// The pairing works by name: btnXxx must have a text box named txtXxx somewhere under
			// this panel.
			Control C = findControl(B.Name,this.Controls);
			// If no text box matches, the click does nothing.
			if(C != null)
			{
				// After ClearUI the Tag is "0". A Tag that is not numeric would throw here.
				F.Initialize(dsGL, Convert.ToInt32(C.Tag));
				F.Visible = false;
				F.StartPosition = FormStartPosition.CenterParent;
				F.ShowDialog(this.ParentForm);

				if(F.DialogResult == DialogResult.OK)
				{
					C.Text = F.AccountNumber;
					int AccountID = F.xGLChartAccountsID;
					C.Tag = AccountID.ToString();
				}
			}
		}

		/// <summary>
		/// Depth-first search through nested containers such as the group boxes. It returns the
		/// first control whose name matches, or null.
		/// </summary>
		private Control findControl(string name, Control.ControlCollection cC)
		{
			// For example, "btnARAccount" becomes "txtARAccount", which is found inside groupBox1
			// once the search has descended into it.
			Control C = null;
			foreach(Control c in cC)
			{
				// Replace changes every "btn" in the name, not only the prefix.
				if(c.Name == name.Replace("btn","txt"))
				{
					C = c;
					break;
				}

				// Every control is searched, including ones with no children, whose empty
				// collection just returns null.
				C = findControl(name, c.Controls);

				if(C != null)
					break;
			}

			return C;
		}


		#endregion

        /// <summary>
        /// Opens the mapping-exception window without blocking this panel. The button is enabled
        /// only when Initialize found GLActivation at 10 or more.
        /// </summary>
        private void btnCheckMappings_Click(object sender, EventArgs e)
        {
            frmGLMappingException X = new frmGLMappingException();
            X.Visible = false;
            X.Initialize();
            X.Show(this);
        }



        /// <summary>
        /// Choosing a payor rebuilds the billing view for that payor. Add becomes available only
        /// after a real payor is chosen, because the payor is part of each billing key.
        /// </summary>
        private void ctlNewPayor_InsuranceSelected(object sender, IntegerValueEventArgs e)
        {
            this.ResetDataView();
            if(ctlNewPayor.InsuranceID > int.MinValue)
            {
                btnAdd.Enabled = true;
            }
            else
            {
                this.btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// The copy dialog receives the unit, transaction and user-facility tables of the current
        /// data set, and it runs modally. The reload then happens after it closes.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            frmGLCopyMapping X = new frmGLCopyMapping();
            X.Visible = false;
            X.Initialize(this.dsGL.Tables["Unit"], this.dsGL.Tables["FundTransaction"], this.dsGL.Tables["UserFacility"]);
            X.ShowDialog(this);
            // The data is reloaded whatever the copy dialog returns, since mappings may have been
            // written.
            DisableUI();
            ResetDataGrid();
            ResetDataView();
            PopulateUI();
        }
	}
}
