/*
 * Manages one payor's flat rates: a read-only grid lists the rows returned by
 * Maintenance.PayorFlatRateSelect, and the controls below it show and edit the selected row.
 * Initialize must be called before the form is used, because it sets PayorID, builds the group,
 * service and acuity lists and does the first load. EnableUI and DisableUI switch between edit
 * mode and view mode through the EditMode flag. EditID carries the PayorFlatRateID being edited,
 * or 0 for a new rate. Save, delete and cancel each end by reloading or redisplaying the grid's
 * current row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using System.Data;

namespace Velreto.Client.Admin
{
    public partial class frmFlatRate : Form
    {
        /// <summary>
        /// Replaced on every RefreshData; its PayorFlatRate table feeds the grid and the overlap
        /// check, and its xAcuity table feeds the acuity list.
        /// </summary>
        private DataSet dsRate;
        /// <summary>
        /// Taken from the cache. Its Service table holds both groups (the rows with xServiceID = 0
        /// that Initialize selects) and services, which point to their group through ParentID.
        /// </summary>
        private DataSet dsService;
        /// <summary>
        /// Comma-separated ServiceIDs pasted straight into DataView filter text; an empty string
        /// means no restriction.
        /// </summary>
        private string ServiceList;
        private Boolean EditMode;
        /// <summary>
        /// Set by PopulateUI and compared in dgRate_CurrentCellChanged, so that moving between
        /// cells of the same row does not reload the detail controls.
        /// </summary>
        private int iRowIndex = -1; //row index of current row
        /// <summary>
        /// False while RefreshData rebinds the grid, so that grid events raised during the reload
        /// are ignored.
        /// </summary>
        private Boolean bInitialized;
        private Boolean bBack; //Kill CurrentCellChanged event when moving back to original cell
        private int PayorID;
        /// <summary>
        /// PayorFlatRateID shown in the detail area. 0 means a new rate; Edit and Delete refuse to
        /// act on it, and IsValid skips the row with this ID in its overlap check.
        /// </summary>
        private int EditID;

        public frmFlatRate()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// The order matters: RefreshData has to run before the acuity list is bound, because the
        /// xAcuity table comes from dsRate, which only exists after that call.
        /// </summary>
        public void Initialize(int PayorID, string ServiceList, string AcuityList)
        {
            bInitialized = false;
            this.PayorID = PayorID;
            this.ServiceList = ServiceList;
            dsService = (DataSet) Cache.GetCacheObject("ServiceSupport");

            string Criteria = "";
            if (ServiceList.Length > 0)
            {
                Criteria = "ServiceID IN (" + ServiceList + ")";
            }
            DataView dvService = new DataView(dsService.Tables["Service"], Criteria, "", DataViewRowState.CurrentRows);

            string GroupList = "";
            foreach (DataRowView row in dvService)
            {
                // Duplicate parents are harmless: allowed services 5 and 7 that both have ParentID
                // 2 give "2,2,", trimmed to "2,2" below, and IN matches group 2 once.
                GroupList = GroupList + row["ParentID"].ToString() + ",";
            }
            if (GroupList.Length > 0)
            {
                GroupList = GroupList.Substring(0, GroupList.Length - 1);
            }
            // With no allowed services, the filter "1 = 0" matches nothing, so the group list
            // stays empty instead of showing every group.
            DataView dvGroup = new DataView(dsService.Tables["Service"], GroupList.Length > 0 ? "xServiceID = 0 AND ServiceID IN (" + GroupList + ")" : "1 = 0", "ServiceIDName", DataViewRowState.CurrentRows);
            cmbGroup.DataSource = dvGroup;
            cmbGroup.ValueMember = "ServiceID";
            cmbGroup.DisplayMember = "ServiceIDName";
            cmbGroup.SelectedIndex = cmbGroup.Items.Count > 0 ? 0 : -1;

            string sCriteria = "";
            int Value = 0;
            try
            {
                // With no group selected, SelectedValue is null, the cast throws and is swallowed,
                // and the filter becomes "ParentID = 0".
                Value = (int)cmbGroup.SelectedValue;
            }
            catch
            {
            }
            sCriteria = "ParentID = " + Value.ToString();
            if (Criteria.Length > 0)
            {
                sCriteria = sCriteria + " AND " + Criteria;
            }
            DataView dvCMS = new DataView(dsService.Tables["Service"], sCriteria, "ServiceIDName", DataViewRowState.CurrentRows);
            cmbService.DataSource = dvCMS;
            cmbService.ValueMember = "ServiceID";
            cmbService.DisplayMember = "ServiceIDName";

            // Loads dsRate and binds the grid; the acuity list below depends on it.
            RefreshData();

            string sCriteria1 = "";
            if (AcuityList.Length > 0)
            {
                sCriteria1 = "xAcuityID IN (" + AcuityList + ")";
            }
            DataView dvAcuity = new DataView(dsRate.Tables["xAcuity"], sCriteria1, "Code", DataViewRowState.CurrentRows);
            cmbAcuity.DataSource = dvAcuity;
            cmbAcuity.ValueMember = "xAcuityID";
            cmbAcuity.DisplayMember = "Code";

            // Starts in view mode showing the grid's current row, if there is one.
            DisableUI();
            PopulateUI();
        }

        /// <summary>
        /// Builds the grid's table style only on the first call (while TableStyles is empty), so
        /// repeated refreshes do not stack duplicate styles. MappingName must equal the table name
        /// "PayorFlatRate" or the columns are not applied.
        /// </summary>
        public void RefreshData()
        {
            bInitialized = false;
            this.Cursor = Cursors.WaitCursor;

            Maintenance pr = new Maintenance();
            // Each server call passes a fresh key generated from the cached SecurityContext.
            dsRate = pr.PayorFlatRateSelect(PayorID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            if (dgRate.TableStyles.Count == 0)
            {
                DataGridTableStyle tableStyle = new DataGridTableStyle();
                tableStyle.RowHeadersVisible = false;
                tableStyle.MappingName = "PayorFlatRate";

                DataGridTextBoxColumnCustom BeginDate = new DataGridTextBoxColumnCustom();
                BeginDate.MappingName = "BeginDate";
                BeginDate.HeaderText = "Begin Date";
                BeginDate.Format = "MM/dd/yyyy";
                BeginDate.Width = 100;
                tableStyle.GridColumnStyles.Add(BeginDate);

                DataGridTextBoxColumnCustom EndDate = new DataGridTextBoxColumnCustom();
                EndDate.MappingName = "EndDate";
                EndDate.HeaderText = "End Date";
                EndDate.Format = "MM/dd/yyyy";
                EndDate.Width = 100;
                tableStyle.GridColumnStyles.Add(EndDate);

                DataGridTextBoxColumnCustom ServiceName = new DataGridTextBoxColumnCustom();
                ServiceName.MappingName = "ServiceName";
                ServiceName.HeaderText = "Service Name";
                ServiceName.Width = 200;
                tableStyle.GridColumnStyles.Add(ServiceName);

                DataGridTextBoxColumnCustom Acuity = new DataGridTextBoxColumnCustom();
                Acuity.MappingName = "Acuity";
                Acuity.HeaderText = "Acuity";
                Acuity.Width = 64;
                tableStyle.GridColumnStyles.Add(Acuity);

                DataGridMoneyColumn Rate = new DataGridMoneyColumn();
                Rate.MappingName = "Rate";
                Rate.HeaderText = "Rate";
                Rate.Width = 64;
                tableStyle.GridColumnStyles.Add(Rate);

                DataGridMoneyColumn RevenueCode = new DataGridMoneyColumn();
                RevenueCode.MappingName = "RevenueCode";
                RevenueCode.HeaderText = "Revenue Code";
                RevenueCode.Width = 128;
                tableStyle.GridColumnStyles.Add(RevenueCode);

                dgRate.TableStyles.Add(tableStyle);
            }
            dgRate.DataSource = dsRate.Tables["PayorFlatRate"];

            bInitialized = true;
            // The wait cursor is restored only when the load completes; an exception from the
            // server call leaves it and bInitialized unchanged.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The group goes back to its first entry rather than to blank, while service and acuity
        /// are left with no selection.
        /// </summary>
        public void ClearUI()
        {
            dtpStartDate.Text = "";
            dtpEndDate.Text = ""; 
            cmbGroup.SelectedIndex = cmbGroup.Items.Count > 0 ? 0 : -1;
            cmbService.SelectedIndex = -1;
            cmbAcuity.SelectedIndex = -1;
            txtRate.Text = "";
            txtRevenue.Text = "";
        }

        /// <summary>
        /// View mode: the list buttons are enabled, the detail fields are read-only, and EditMode
        /// is false so that changing rows does not prompt.
        /// </summary>
        public void DisableUI()
        {
            btnAdd.Enabled = true;
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnClose.Enabled = true;

            dtpEndDate.SetReadOnly(true);
            dtpStartDate.SetReadOnly(true);
            cmbGroup.Enabled = false;
            cmbService.Enabled = false;
            cmbAcuity.Enabled = false;
            txtRate.ReadOnly = true;
            txtRate.TabStop = false;
            btnRevenue.Enabled = false;

            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            EditMode = false;
        }

        /// <summary>
        /// Edit mode: only Save and Cancel can end it, since Close is disabled here and the form
        /// has no control box.
        /// </summary>
        public void EnableUI()
        {
            btnAdd.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnClose.Enabled = false;

            dtpEndDate.SetReadOnly(false);
            dtpStartDate.SetReadOnly(false);
            cmbGroup.Enabled = true;
            cmbService.Enabled = true;
            cmbAcuity.Enabled = true;
            txtRate.ReadOnly = false;
            txtRate.TabStop = true;
            btnRevenue.Enabled = true;

            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            EditMode = true;
        }

        /// <summary>
        /// Reads the row at the grid's current index straight from the bound DataTable. This relies
        /// on sorting being disabled, so that display order matches table order. With no current
        /// row, the controls stay cleared and EditID and iRowIndex keep their previous values.
        /// </summary>
        public void PopulateUI()
        {
            ClearUI();
            if (dgRate.CurrentRowIndex > -1)
            {
                DataRow row = ((DataTable)dgRate.DataSource).Rows[dgRate.CurrentRowIndex];
                EditID = (int)row["PayorFlatRateID"];
                dtpStartDate.Text = ((DateTime)row["BeginDate"]).ToString("MM/dd/yyyy");
                if (row["EndDate"] != DBNull.Value)
                {
                    dtpEndDate.Text = ((DateTime)row["EndDate"]).ToString("MM/dd/yyyy");
                }
                try
                {
                    // The group is selected first because its change handler rebinds cmbService to
                    // that group's children; only then can the service value be found. Any failure
                    // is swallowed and leaves both lists as ClearUI set them.
                    DataRow[] foundRows = dsService.Tables["Service"].Select("ServiceID=" + row["ServiceID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (foundRows.GetLength(0) > 0)
                    {
                        cmbGroup.SelectedValue = (int) foundRows[0]["ParentID"];
                        cmbService.SelectedValue = (int) row["ServiceID"];
                    }
                }
                catch
                {
                }
                cmbAcuity.SelectedValue = (int)row["xAcuityID"];
                // Shown as currency using the current culture, for example 12.5 as "$12.50" under
                // en-US; IsValid and Save strip the "$" before parsing it back.
                txtRate.Text = Convert.ToDecimal(row["Rate"].ToString()).ToString("C");
                txtRevenue.Text = row["RevenueCode"].ToString();
                iRowIndex = dgRate.CurrentRowIndex;
            }
        }

        /// <summary>
        /// Rebinds the service list to the selected group's children, further limited by
        /// ServiceList, in the same way as Initialize.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Value;
            string Criteria;
            string sCriteria;
            if (cmbGroup.SelectedIndex >= 0)
            {
                sCriteria = "";
                Value = 0;
                try
                {
                    Value = (int)cmbGroup.SelectedValue;
                }
                catch
                {
                }
                sCriteria = "ParentID = " + Value.ToString();
                Criteria = "";
                if (ServiceList.Length > 0)
                {
                    Criteria = "ServiceID IN (" + ServiceList + ")";
                }
                if (Criteria.Length > 0)
                {
                    sCriteria = sCriteria + " AND " + Criteria;
                }
                DataView dv = new DataView(dsService.Tables["Service"], sCriteria, "ServiceIDName", DataViewRowState.CurrentRows);
                cmbService.DataSource = dv;
                cmbService.ValueMember = "ServiceID";
                cmbService.DisplayMember = "ServiceIDName";
            }
        }

        /// <summary>
        /// The revenue code text box is read-only, so this chooser is the only way to set it; a
        /// result other than OK leaves the current value unchanged.
        /// </summary>
        private void btnRevenue_Click(object sender, EventArgs e)
        {
            FormServiceCodeChoose frmShow = new FormServiceCodeChoose();

            frmShow.StartPosition = FormStartPosition.CenterParent;
            frmShow.ShowDialog(this);

            if (frmShow.DialogResult == DialogResult.OK)
            {
                txtRevenue.Text = frmShow.CodeValue;
            }
        }

        /// <summary>
        /// Acts only on a real row change that is neither inside a RefreshData reload nor the
        /// programmatic move back below. In edit mode, answering No returns to iRowIndex with bBack
        /// set, so the event that move raises is ignored. Otherwise the form leaves edit mode and
        /// shows the new row.
        /// </summary>
        private void dgRate_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!bBack && dgRate.CurrentRowIndex != iRowIndex && bInitialized)
            {
                if (EditMode && (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                {
                    bBack = true;
                    dgRate.CurrentRowIndex = iRowIndex;
                    bBack = false;
                }
                else
                {
                    DisableUI();
                    PopulateUI();
                }
            }
        }

        /// <summary>
        /// Answering Yes discards the edits and redisplays the grid's current row, which for an Add
        /// is the previously selected rate.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                DisableUI();
                PopulateUI();
            }
        }

        /// <summary>
        /// Collects every problem into one message and shows it once. The begin/end order check and
        /// the overlap check run only when no earlier error exists, so DateTime.Parse and the
        /// SelectedValue conversions cannot fail there.
        /// </summary>
        private Boolean IsValid()
        {
            string Error = "";

            if (dtpStartDate.Text.Length > 0)
            {
                if (!dtpStartDate.CheckValidDate())
                {
                    Error = Error + "Invalid Begin Date" + "\r\n";
                }
            }
            else
            {
                Error = Error + "Begin Date required" + "\r\n";
            }

            if (dtpEndDate.Text.Length > 0)
            {
                if (!dtpEndDate.CheckValidDate())
                {
                    Error = Error + "Invalid End Date" + "\r\n";
                }
            }

            if ((Error.Length == 0) && (dtpEndDate.Text.Length > 0))
            {
                if (DateTime.Parse(dtpStartDate.Text) > DateTime.Parse(dtpEndDate.Text))
                {
                    Error = Error + "Begin Date must be before End Date" + "\r\n";
                }
            }

            int Temp = 0;
            try
            {
                // A null SelectedValue makes the cast throw; Temp stays 0 and is reported as
                // missing.
                Temp = (int)cmbService.SelectedValue;
            }
            catch
            {
            }
            if (Temp <= 0)
            {
                Error = Error + "Service required" + "\r\n";
            }

            if (txtRate.Text.Length > 0)
            {
                try
                {
                    // "$" is removed so that the currency text produced by PopulateUI parses.
                    Convert.ToDecimal(txtRate.Text.Replace("$", ""));
                }
                catch
                {
                    Error = Error + "Invalid Rate" + "\r\n";
                }
            }
            else
            {
                Error = Error + "Rate required" + "\r\n";
            }

            Temp = 0;
            try
            {
                Temp = (int)cmbAcuity.SelectedValue;
            }
            catch
            {
            }
            if (Temp <= 0)
            {
                Error = Error + "Acuity required" + "\r\n";
            }
            
            if (Error.Length == 0)
            {
                // Rejects any other loaded rate with the same service and acuity whose dates
                // overlap. A missing end date counts as DateTime.MaxValue, and both ends are
                // inclusive. For example, an existing rate from 01/01 to 01/31 and a new one
                // starting 01/31 with no end date give 01/31 <= 01/31 and MaxValue >= 01/01, which
                // counts as an overlap.
                DataView dv = new DataView(dsRate.Tables["PayorFlatRate"], "ServiceID=" + cmbService.SelectedValue.ToString() + " AND " + "xAcuityID=" + cmbAcuity.SelectedValue.ToString(), "", DataViewRowState.CurrentRows);
                DateTime StartDate = DateTime.Parse(dtpStartDate.Text);
                DateTime EndDate = DateTime.MaxValue;
                if (dtpEndDate.Text.Length > 0)
                {
                    EndDate = DateTime.Parse(dtpEndDate.Text);
                }
                foreach (DataRowView row in dv)
                {
                    if ((int)row["PayorFlatRateID"] != EditID)
                    {
                        DateTime RowStartDate = DateTime.Parse(row["BeginDate"].ToString());
                        DateTime RowEndDate = DateTime.MaxValue;
                        if (row["EndDate"] != DBNull.Value)
                        {
                            RowEndDate = DateTime.Parse(row["EndDate"].ToString());
                        }
                        if ((StartDate <= RowEndDate) && (EndDate >= RowStartDate))
                        {
                            Error = Error + "You can not have records for the same service and acuity overlapping the same dates." + "\r\n";
                            break;
                        }
                    }
                }
            }

            if (Error.Length > 0)
            {
                MessageBox.Show(Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans the table for the ID and moves the grid to that index. If the ID is not found, the
        /// grid position is left as it is.
        /// </summary>
        private void PositionGrid(int PayorFlatRateID)
        {
            int iIndex = 0;
            Boolean bFound = false;

            foreach (DataRow row in dsRate.Tables["PayorFlatRate"].Rows)
            {
                if ((int)row["PayorFlatRateID"] == PayorFlatRateID)
                {
                    bFound = true;
                    break;
                }
                iIndex++;
            }
            if (bFound)
            {
                dgRate.CurrentRowIndex = iIndex;
            }
        }

        /// <summary>
        /// An empty end date is sent as DateTime.MinValue. DisableUI runs before the refresh so
        /// that EditMode is false before the grid is repositioned, and the returned ID is used to
        /// select the saved row and reload the detail controls.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                Maintenance ul = new Maintenance();
                int ID = ul.PayorFlatRateUpdate(EditID, PayorID,
                    DateTime.Parse(dtpStartDate.Text),
                    dtpEndDate.Text.Length == 0 ? DateTime.MinValue : DateTime.Parse(dtpEndDate.Text),
                    (int)cmbService.SelectedValue,
                    Convert.ToDecimal(txtRate.Text.Replace("$", "")),
                    txtRevenue.Text, 
                    (int)cmbAcuity.SelectedValue,
                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                DisableUI();
                RefreshData();
                PositionGrid(ID);
                PopulateUI();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Editing needs a loaded rate; EditID is 0 after Add or before any row has been shown.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (EditID > 0)
            {
                EnableUI();
            }
            else
            {
                MessageBox.Show("You must have a row selected to edit.");
            }
        }

        /// <summary>
        /// Setting EditID to 0 makes IsValid compare the new rate against every loaded row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditID = 0;
            ClearUI();
            EnableUI();
        }

        /// <summary>
        /// After the delete, the data is reloaded and the detail area shows whichever row the grid
        /// now has as current.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (EditID > 0)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to delete this item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Maintenance ul = new Maintenance();
                    ul.PayorFlatRateDelete(EditID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    RefreshData();
                    PopulateUI();
                }
            }
            else
            {
                MessageBox.Show("You must have a row selected to delete.");
            }
        }

    }
}
