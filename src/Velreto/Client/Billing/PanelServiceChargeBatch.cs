/*
 * Lists the current org unit's service charge batches in a grid and lets the user add, edit, save,
 * cancel or delete one batch at a time in the form below it, or open a batch's detail panel.
 * Initialize loads the service and clinician lists, the batch list and the first row, then leaves
 * the form read-only. The grid's binding position in dvData is what PopulateUI, Edit, Delete and
 * Details read to pick a batch. Add and Edit go through EnableUI and set EditMode; Save and Cancel
 * return through DisableUI; EditID, BatchType and sContext are shared by these steps. Choosing a
 * service group rebinds the service list, so the group must be set before the service.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Billing
{
    /// <summary>
    /// Constructing the control only builds its child controls. No data is loaded until one of the
    /// Initialize overloads runs, and most methods below read sContext, dsService or dvData, which
    /// Initialize sets.
    /// </summary>
    public class PanelServiceChargeBatch : CustomUserControl
    {
        private VelretoButton btnAdd;
        private VelretoButton btnEdit;
        private VelretoButton btnDelete;
        private VelretoButton btnDetails;
        private System.Windows.Forms.Label lblBatchNum;
        private System.Windows.Forms.TextBox txtBatchNum;
        private System.Windows.Forms.Label lblEntryDate;
        private System.Windows.Forms.Label lblCharges;
        private System.Windows.Forms.TextBox txtTotalCharges;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtTotalQuantity;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private CustomComboBox cmbService;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblClinician;
        private CustomComboBox cmbClinician;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        private Velreto.Client.Common.DataGridViewCustom dgChargeBatch;
        private System.Data.DataSet dsServiceChargeBatch;
        private System.Data.DataView dvData;
        private Velreto.Client.Common.DateTimePickerCustom dtpcEntryDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcServiceDate;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// True while a batch is being added or edited, from EnableUI until DisableUI or the start
        /// of a save. dgChargeBatch_CurrentCellChanged reads it to choose between refreshing the
        /// form and asking before a discard, and CheckEditMode exposes it.
        /// </summary>
        private bool EditMode = false;
        /// <summary>
        /// Zero while adding a new batch, or the BatchID loaded by btnEdit_Click while editing.
        /// Only btnAdd_Click and btnEdit_Click assign it, so after an edit it keeps that batch's ID
        /// until the next Add.
        /// </summary>
        private int EditID = 0;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.CustomComboBox cmbGroup;
        private System.Data.DataSet dsService;
        private VelretoButton btnHelp;
        private System.Windows.Forms.CheckBox chkRestorative;
        /// <summary>
        /// Taken from the BatchType column of the shown or edited row and reset to 0 by ClearForm;
        /// btnSave_Click sends 1 only when this holds 1.
        /// </summary>
        private int BatchType = 0;
        /// <summary>
        /// Set at the start of Initialize from the cache. Every server call here passes its
        /// GenerateKey, and its OrgUnitID limits the batches, clinicians and facility lookups to
        /// the current unit.
        /// </summary>
        private SecurityContext sContext;
        private System.Windows.Forms.CheckBox chkCRAssessment;
        /// <summary>
        /// All clinicians of the current org unit, active or not, sorted by ActiveStatus descending
        /// and then by name; bound while viewing and while editing an existing batch.
        /// </summary>
        private DataView dvClinicians;
        /// <summary>
        /// The same clinicians filtered to ActiveStatus &gt; -1; EnableUI binds this view only when
        /// a batch is being added.
        /// </summary>
        private DataView dvActiveClinicians;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PanelServiceChargeBatch()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// This function is called each time the panel is opened
        /// </summary>
        public void Initialize(int BatchID)
        {
            // PositionGrid runs after the full load because it searches dvData, which
            // ResetDataGrid fills; if BatchID matches no row, the grid ends with nothing selected.
            Initialize();
            PositionGrid(BatchID);
        }
        
        /// <summary>
        /// This function is called each time the panel is opened
        /// </summary>
        public void Initialize()
        {
            //  Security
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // An access level of 3 hides the panel and returns before any data loads. In that case
            // dsServiceChargeBatch and the combo sources are never set.
            if (sContext.CheckAccess("Service Charge Batch", "", 0, true) == (int)AccessLevel.NO_ACCESS)
            {
                Visible = false;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Parent is read here, so the panel must already be placed in a container before
            // Initialize is called.
            Parent.Text = "Ancillary Charge Batch";

            //  Service group and services
            dsService = new DataSet("ServiceDS");
            // The server list is placed in a new local data set and read back as the table named
            // "Service", so both combo views below and the later Select calls share that one
            // table.
            dsService.Tables.Add(BillingUtil.GetServiceList());
            //  Add default "Miscellaneous" row
            DataRow drS = dsService.Tables["Service"].NewRow();
            // The -1 row exists only in this client copy. The group filter and every service
            // filter keep ServiceID = -1, so a blank entry is offered in each combo.
            drS["ServiceID"] = -1;
            drS["ServiceIDName"] = "";
            dsService.Tables["Service"].Rows.Add(drS);

            // Group rows are services with ParentID above 1, xServiceID 0 and at least one list
            // price, sorted by ServiceIDName.
            DataView dvService = new DataView(dsService.Tables["Service"], 
                "(ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0) OR ServiceID = -1",
                "ServiceIDName", DataViewRowState.CurrentRows);
            cmbGroup.DataSource = dvService;
            cmbGroup.ValueMember = "ServiceID";
            cmbGroup.DisplayMember = "ServiceIDName";

            // Selection is cleared before the service filter is built, so the cast below fails,
            // parentid stays 0, and the service list starts holding little beyond the -1 row until
            // a group is chosen.
            cmbGroup.SelectedIndex = -1;
            string filter = "";
            int parentid = 0;
            try
            {
                parentid = (int)cmbGroup.SelectedValue;
            }
            catch { } //Don't worry about cast exception, parentid should still = 0 bc SelIdx = -1
            // OrgUnitType 2 also lists services with xServiceID 6. This filter is repeated in
            // cmbGroup_SelectedIndexChanged, and both copies must be kept the same.
            if (sContext.OrgUnitType == 2)
            {
                filter = "((xServiceID = 1 OR xServiceID = 6) AND ParentID = " + parentid.ToString() + " AND ListPriceCount > 0 AND ServiceID <> 27) OR ServiceID = -1";
            }
            else
            {
                filter = "(xServiceID = 1 AND ParentID = " + parentid.ToString() + " AND ListPriceCount > 0 AND ServiceID <> 27) OR ServiceID = -1";
            }
            // Built on the same "Service" table as the group view, so the -1 row appears here too,
            // sorted by name with the services.
            DataView dvSelectedService = new DataView(dsService.Tables["Service"], 
                filter,
                "ServiceIDName", DataViewRowState.CurrentRows);
            cmbService.DataSource = dvSelectedService;
            cmbService.ValueMember = "ServiceID";
            cmbService.DisplayMember = "ServiceIDName";

            //  Clinician
            dvActiveClinicians = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"],
                "ActiveStatus > -1 AND OrgUnitID = " + sContext.OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
            dvClinicians = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"],
                "OrgUnitID = " + sContext.OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
            // The full list is bound first; EnableUI and DisableUI later swap between the two
            // views depending on EditID.
            cmbClinician.DataSource = dvClinicians;
            cmbClinician.ValueMember = "ClinicianID";
            cmbClinician.DisplayMember = "ClinicianName";
            // The order matters: ResetDataGrid loads dsServiceChargeBatch, which DisableUI reads
            // for its row count, and PopulateUI then fills the form from the grid position that
            // ResetDataGrid set.
            ResetDataGrid();
            ClearForm();
            DisableUI();
            PopulateUI();
            // Visible is set to true on every successful load, which undoes a hide left by an
            // earlier call that failed the access check.
            Visible = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This function enables the user interface
        /// </summary>
        public void EnableUI()
        {
            // Setting EditMode first means grid cell changes from here on ask before discarding
            // instead of refreshing the form.
            EditMode = true;
            // Only a new batch limits the clinician list to active clinicians (ActiveStatus > -1).
            // An edited batch keeps the full list so its current clinician, even if inactive, can
            // still be selected.
            if (EditID == 0)
                cmbClinician.DataSource = dvActiveClinicians;
            // The list actions are disabled while editing so no other batch can be added, edited,
            // deleted or opened mid-edit; Save and Cancel become the only ways back.
            btnAdd.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnDetails.Enabled = false;
            // The batch number stays read-only in both modes. It is filled from the row on edit
            // and left empty on add, which btnSave_Click turns into BatchID 0.
            txtBatchNum.ReadOnly = true;
            txtBatchNum.TabStop = false;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            dtpcEntryDate.SetReadOnly(false);
            txtTotalCharges.ReadOnly = false;
            txtTotalCharges.TabStop = true;
            txtTotalQuantity.ReadOnly = false;
            txtTotalQuantity.TabStop = true;
            txtTotalAmount.ReadOnly = false;
            txtTotalAmount.TabStop = true;
            cmbService.Enabled = true;
            cmbGroup.Enabled = true;
            txtDescription.ReadOnly = false;
            txtDescription.TabStop = true;
            cmbClinician.Enabled = true;
            dtpcServiceDate.SetReadOnly(false);
            txtNotes.ReadOnly = false;
            txtNotes.TabStop = true;
            chkRestorative.Enabled = true;
            chkCRAssessment.Enabled = true;

            //  Handle Security
            sContext.SetPanelSecurity(Controls, "Service Charge Batch");

        }

        /// <summary>
        /// This function disables the user interface
        /// </summary>
        public void DisableUI()
        {
            // Clearing EditMode first makes later grid cell changes refresh the form through
            // PopulateUI.
            EditMode = false;
            // This restores the full clinician list after an add so that PopulateUI can select the
            // clinician of any listed batch. The DataSource check avoids rebinding when the list
            // is already set.
            if (EditID == 0 
                && cmbClinician.DataSource != dvClinicians)
                cmbClinician.DataSource = dvClinicians;
            // Read-only mode mirrors EnableUI control for control; a field added to one method
            // needs a matching line in the other.
            btnAdd.Enabled = true;
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnDetails.Enabled = true;
            txtBatchNum.ReadOnly = true;
            txtBatchNum.TabStop = false;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            dtpcEntryDate.SetReadOnly(true);
            txtTotalCharges.ReadOnly = true;
            txtTotalCharges.TabStop = false;
            txtTotalQuantity.ReadOnly = true;
            txtTotalQuantity.TabStop = false;
            txtTotalAmount.ReadOnly = true;
            txtTotalAmount.TabStop = false;
            cmbService.Enabled = false;
            cmbGroup.Enabled = false;
            txtDescription.ReadOnly = true;
            txtDescription.TabStop = false;
            cmbClinician.Enabled = false;
            dtpcServiceDate.SetReadOnly(true);
            txtNotes.ReadOnly = true;
            txtNotes.TabStop = false;
            chkRestorative.Enabled = false;
            chkCRAssessment.Enabled = false;

            //  Handle Security
            sContext.SetPanelSecurity(Controls, "Service Charge Batch");

            //  No grid records?
            if (dsServiceChargeBatch.Tables["ServiceChargeBatch"].Rows.Count <= 0)
            {
                btnDetails.Enabled = false;
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// This function clears out all the form data
        /// </summary>
        public void ClearForm()
        {
            // Clears the text fields, dates and combos, unchecks CR assessment and resets
            // BatchType. It does not touch EditMode, EditID or the enabled state of controls, so
            // callers pair it with EnableUI or DisableUI.
            txtBatchNum.Text = "";
            dtpcEntryDate.Text = "";
            txtTotalCharges.Text = "";
            // Index 0 is selected before -1, which makes SelectedIndexChanged run with a real
            // group and rebind cmbService. The service CurrencyManager lookup below depends on
            // that binding.
            cmbGroup.SelectedIndex = 0;
            ((CurrencyManager)cmbGroup.BindingContext[cmbGroup.DataSource]).Position = 0;
            cmbGroup.SelectedIndex = -1;
            ((CurrencyManager)cmbService.BindingContext[cmbService.DataSource]).Position = 0;
            cmbService.SelectedIndex = -1;
            txtDescription.Text = "";
            ((CurrencyManager)cmbClinician.BindingContext[cmbClinician.DataSource]).Position = 0;
            cmbClinician.SelectedIndex = -1;
            dtpcServiceDate.Text = "";
            txtTotalQuantity.Text = "";
            txtTotalAmount.Text = "";
            txtNotes.Text = "";
            BatchType = 0;
            chkCRAssessment.Checked = false;
        }

        /// <summary>
        /// This function returns restorative flag from server
        /// </summary>
        public bool GetRestorative()
        {
            // Called only from btnAdd_Click, to preset the restorative check box for a new batch.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Velreto.Server.Maintenance census = new Velreto.Server.Maintenance();
                // The census data set is fetched for the current org unit on each call; the cursor
                // is put back in both the success and the failure path.
                DataSet ds = census.GetFacilityAdmin_Census(sContext.OrgUnitID, sContext.GenerateKey());
                Cursor.Current = Cursors.Default;
                // The first FacilityAdminCensus row decides the flag: 1 means restorative. Any
                // failure, including an empty table, gives false.
                return ((int)ds.Tables["FacilityAdminCensus"].Rows[0]["Restorative"] == 1);
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// This function resets the data grid with the current data in the database
        /// </summary>
        public void ResetDataGrid()
        {
            // Each call fetches the whole batch list for the current org unit again and replaces
            // dsServiceChargeBatch, so dvData and the grid then point at the new data.
            Cursor.Current = Cursors.WaitCursor;
            Server.Billing t = new Velreto.Server.Billing();
            dsServiceChargeBatch = t.GetServiceChargeBatch(sContext.OrgUnitID, sContext.GenerateKey());
            dvData = dsServiceChargeBatch.Tables["ServiceChargeBatch"].DefaultView;
            // The grid's PanelName is the same name that Initialize passes to CheckAccess and
            // SetPanelSecurity.
            dgChargeBatch.PanelName = "Service Charge Batch";

            // Columns are built only on the first load. AutoGenerateColumns is off, so reloads
            // rebind data without adding columns again.
            if (dgChargeBatch.Columns.Count == 0)
            {
                // AutoSizeColumnsMode stays None while the columns are added and is switched to
                // Fill only after binding below.
                dgChargeBatch.RowHeadersVisible = false;
                dgChargeBatch.AutoGenerateColumns = false;
                dgChargeBatch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                // Each column binds to a ServiceChargeBatch column through DataPropertyName.
                // Eleven columns are added, and FillWeight gives relative widths: Description at
                // 20 gets four times the share of Batch # at 5, subject to each MinimumWidth.
                DataGridViewNotesColumn dgColNotes = new DataGridViewNotesColumn();
                dgColNotes.DataPropertyName = "NoteFlag";
                dgColNotes.HeaderText = "Notes";
                dgColNotes.MinimumWidth = 40;
                dgColNotes.FillWeight = 1;
                dgChargeBatch.AddGridColumn(dgColNotes);

                DataGridViewColumnCustom dgColBatchNum = new DataGridViewColumnCustom();
                dgColBatchNum.DataPropertyName = "BatchID";
                dgColBatchNum.HeaderText = "Batch #";
                dgColBatchNum.MinimumWidth = 70;
                dgColBatchNum.FillWeight = 5;
                dgChargeBatch.AddGridColumn(dgColBatchNum);

                DataGridViewShortDateColumn dgColEntryDate = new DataGridViewShortDateColumn();
                dgColEntryDate.DataPropertyName = "BatchEntryDate";
                dgColEntryDate.HeaderText = "Batch Entry Date";
                dgColEntryDate.MinimumWidth = 80;
                dgColEntryDate.FillWeight = 10;
                dgChargeBatch.AddGridColumn(dgColEntryDate);

                DataGridViewColumnCustom dgColCharges = new DataGridViewColumnCustom();
                dgColCharges.DataPropertyName = "TotalCharges";
                dgColCharges.HeaderText = "Total Charges";
                dgColCharges.MinimumWidth = 80;
                dgColCharges.FillWeight = 10;
                dgChargeBatch.AddGridColumn(dgColCharges);

                DataGridViewColumnCustom dgColQuantity = new DataGridViewColumnCustom();
                dgColQuantity.DataPropertyName = "TotalQuantity";
                dgColQuantity.HeaderText = "Total Quantity";
                dgColQuantity.MinimumWidth = 80;
                dgColQuantity.FillWeight = 10;
                dgChargeBatch.AddGridColumn(dgColQuantity);

                DataGridViewMoneyColumn dgColAmount = new DataGridViewMoneyColumn();
                dgColAmount.DataPropertyName = "TotalAmount";
                dgColAmount.HeaderText = "Total Amount";
                dgColAmount.MinimumWidth = 80;
                dgColAmount.FillWeight = 10;
                dgChargeBatch.AddGridColumn(dgColAmount);

                DataGridViewColumnCustom dgColService = new DataGridViewColumnCustom();
                dgColService.DataPropertyName = "DefaultServiceName";
                dgColService.HeaderText = "Service";
                dgColService.MinimumWidth = 80;
                dgColService.FillWeight = 15;
                dgChargeBatch.AddGridColumn(dgColService);

                DataGridViewColumnCustom dgColDescription = new DataGridViewColumnCustom();
                dgColDescription.DataPropertyName = "DefaultDescription";
                dgColDescription.HeaderText = "Description";
                dgColDescription.MinimumWidth = 140;
                dgColDescription.FillWeight = 20;
                dgChargeBatch.AddGridColumn(dgColDescription);

                DataGridViewColumnCustom dgColClinician = new DataGridViewColumnCustom();
                dgColClinician.DataPropertyName = "DefaultClinicianName";
                dgColClinician.HeaderText = "Authorizing Clinician";
                dgColClinician.MinimumWidth = 80;
                dgColClinician.FillWeight = 15;
                dgChargeBatch.AddGridColumn(dgColClinician);

                DataGridViewShortDateColumn dgColSrvDate = new DataGridViewShortDateColumn();
                dgColSrvDate.DataPropertyName = "DefaultServiceDate";
                dgColSrvDate.HeaderText = "Service Date";
                dgColSrvDate.MinimumWidth = 80;
                dgColSrvDate.FillWeight = 5;
                dgChargeBatch.AddGridColumn(dgColSrvDate);

                DataGridViewColumnCustom dgColType = new DataGridViewColumnCustom();
                dgColType.DataPropertyName = "BatchTypeDesc";
                dgColType.HeaderText = "Batch Type";
                dgColType.MinimumWidth = 80;
                dgColType.FillWeight = 10;
                dgChargeBatch.AddGridColumn(dgColType);
            }

            dgChargeBatch.DataSource = dvData;
            // Fill mode is set after binding and uses each column's FillWeight for its share of
            // the width. MinimumWidth sets the lower limit.
            dgChargeBatch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgChargeBatch.AutoResizeColumns();

            // With no rows nothing is selected and the binding position stays -1, which PopulateUI
            // and the button handlers treat as no selection.
            if (dvData.Count > 0)
            {
                dgChargeBatch.SelectGridRowByIndex(0);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class releases the child
            // controls.
            if (disposing
                && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgChargeBatch = new Velreto.Client.Common.DataGridViewCustom();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnDetails = new Velreto.Client.Common.VelretoButton();
            this.lblBatchNum = new System.Windows.Forms.Label();
            this.txtBatchNum = new System.Windows.Forms.TextBox();
            this.lblEntryDate = new System.Windows.Forms.Label();
            this.lblCharges = new System.Windows.Forms.Label();
            this.txtTotalCharges = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtTotalQuantity = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.lblService = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblClinician = new System.Windows.Forms.Label();
            this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.dtpcEntryDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcServiceDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCRAssessment = new System.Windows.Forms.CheckBox();
            this.chkRestorative = new System.Windows.Forms.CheckBox();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgChargeBatch)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgChargeBatch
            // 
            this.dgChargeBatch.AllowUserToAddRows = false;
            this.dgChargeBatch.AllowUserToDeleteRows = false;
            this.dgChargeBatch.AllowUserToResizeRows = false;
            this.dgChargeBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgChargeBatch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgChargeBatch.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgChargeBatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgChargeBatch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChargeBatch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgChargeBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgChargeBatch.EnableHeadersVisualStyles = false;
            this.dgChargeBatch.EpisodeNumber = "";
            this.dgChargeBatch.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgChargeBatch.IsKeyStrokeEnabled = false;
            this.dgChargeBatch.KeyStrokeSearchField = "";
            this.dgChargeBatch.Location = new System.Drawing.Point(8, 8);
            this.dgChargeBatch.MultipleEpisodes = false;
            this.dgChargeBatch.MultiSelect = false;
            this.dgChargeBatch.Name = "dgChargeBatch";
            this.dgChargeBatch.PanelName = "";
            this.dgChargeBatch.ReadOnly = true;
            this.dgChargeBatch.RowHeadersVisible = false;
            this.dgChargeBatch.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgChargeBatch.RowTemplate.Height = 18;
            this.dgChargeBatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgChargeBatch.Size = new System.Drawing.Size(784, 284);
            this.dgChargeBatch.TabIndex = 0;
            this.dgChargeBatch.TabStop = false;
            this.dgChargeBatch.CurrentCellChanged += new System.EventHandler(this.dgChargeBatch_CurrentCellChanged);
            this.dgChargeBatch.Sorted += new System.EventHandler(this.dgChargeBatch_Sorted);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 301);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 301);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 1;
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
            this.btnDelete.Location = new System.Drawing.Point(170, 301);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDetails
            // 
            this.btnDetails.AccessibleName = "Details Button";
            this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetails.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetails.Icon = "arrow_fwd_vista_24";
            this.btnDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetails.Location = new System.Drawing.Point(712, 298);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.ReadOnlyDisabled = false;
            this.btnDetails.Size = new System.Drawing.Size(80, 32);
            this.btnDetails.TabIndex = 3;
            this.btnDetails.Text = "Details";
            this.btnDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDetails.UseVisualStyleBackColor = false;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // lblBatchNum
            // 
            this.lblBatchNum.Location = new System.Drawing.Point(24, 16);
            this.lblBatchNum.Name = "lblBatchNum";
            this.lblBatchNum.Size = new System.Drawing.Size(48, 16);
            this.lblBatchNum.TabIndex = 16;
            this.lblBatchNum.Text = "Batch #";
            // 
            // txtBatchNum
            // 
            this.txtBatchNum.AccessibleName = "Batch #";
            this.txtBatchNum.Location = new System.Drawing.Point(24, 32);
            this.txtBatchNum.MaxLength = 10;
            this.txtBatchNum.Name = "txtBatchNum";
            this.txtBatchNum.Size = new System.Drawing.Size(80, 20);
            this.txtBatchNum.TabIndex = 0;
            // 
            // lblEntryDate
            // 
            this.lblEntryDate.Location = new System.Drawing.Point(120, 16);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Size = new System.Drawing.Size(96, 16);
            this.lblEntryDate.TabIndex = 17;
            this.lblEntryDate.Text = "Batch Entry Date";
            // 
            // lblCharges
            // 
            this.lblCharges.Location = new System.Drawing.Point(328, 16);
            this.lblCharges.Name = "lblCharges";
            this.lblCharges.Size = new System.Drawing.Size(112, 16);
            this.lblCharges.TabIndex = 19;
            this.lblCharges.Text = "Total Charges";
            // 
            // txtTotalCharges
            // 
            this.txtTotalCharges.AccessibleName = "Total Charges";
            this.txtTotalCharges.Location = new System.Drawing.Point(328, 32);
            this.txtTotalCharges.MaxLength = 5;
            this.txtTotalCharges.Name = "txtTotalCharges";
            this.txtTotalCharges.Size = new System.Drawing.Size(104, 20);
            this.txtTotalCharges.TabIndex = 3;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(452, 16);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(80, 16);
            this.lblQuantity.TabIndex = 20;
            this.lblQuantity.Text = "Total Quantity";
            // 
            // txtTotalQuantity
            // 
            this.txtTotalQuantity.AccessibleName = "Total Quantity";
            this.txtTotalQuantity.Location = new System.Drawing.Point(452, 32);
            this.txtTotalQuantity.MaxLength = 5;
            this.txtTotalQuantity.Name = "txtTotalQuantity";
            this.txtTotalQuantity.Size = new System.Drawing.Size(104, 20);
            this.txtTotalQuantity.TabIndex = 4;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(579, 16);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(100, 16);
            this.lblAmount.TabIndex = 21;
            this.lblAmount.Text = "Total Amount";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.AccessibleName = "Total Amount";
            this.txtTotalAmount.Location = new System.Drawing.Point(579, 32);
            this.txtTotalAmount.MaxLength = 12;
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Size = new System.Drawing.Size(104, 20);
            this.txtTotalAmount.TabIndex = 5;
            // 
            // cmbService
            // 
            this.cmbService.AccessibleName = "Service";
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(216, 72);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(176, 21);
            this.cmbService.TabIndex = 8;
            // 
            // lblService
            // 
            this.lblService.Location = new System.Drawing.Point(216, 56);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(88, 16);
            this.lblService.TabIndex = 23;
            this.lblService.Text = "Service";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(24, 96);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 16);
            this.lblDescription.TabIndex = 25;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleName = "Description";
            this.txtDescription.Location = new System.Drawing.Point(24, 112);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(448, 20);
            this.txtDescription.TabIndex = 10;
            // 
            // lblClinician
            // 
            this.lblClinician.Location = new System.Drawing.Point(408, 56);
            this.lblClinician.Name = "lblClinician";
            this.lblClinician.Size = new System.Drawing.Size(112, 16);
            this.lblClinician.TabIndex = 24;
            this.lblClinician.Text = "Authorizing Clinician";
            // 
            // cmbClinician
            // 
            this.cmbClinician.AccessibleName = "Authorizing Clinician";
            this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.Location = new System.Drawing.Point(408, 72);
            this.cmbClinician.Name = "cmbClinician";
            this.cmbClinician.Size = new System.Drawing.Size(304, 21);
            this.cmbClinician.TabIndex = 9;
            // 
            // lblServiceDate
            // 
            this.lblServiceDate.Location = new System.Drawing.Point(224, 16);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(100, 16);
            this.lblServiceDate.TabIndex = 18;
            this.lblServiceDate.Text = "Service Date";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(24, 152);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(536, 95);
            this.txtNotes.TabIndex = 13;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(24, 136);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(100, 16);
            this.lblNotes.TabIndex = 25;
            this.lblNotes.Text = "Notes";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(568, 215);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(654, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dtpcEntryDate
            // 
            this.dtpcEntryDate.AccessibleName = "Batch Entry Date";
            this.dtpcEntryDate.Location = new System.Drawing.Point(120, 32);
            this.dtpcEntryDate.LowCalendar = 0;
            this.dtpcEntryDate.MonthOnly = false;
            this.dtpcEntryDate.Name = "dtpcEntryDate";
            this.dtpcEntryDate.Size = new System.Drawing.Size(96, 24);
            this.dtpcEntryDate.TabIndex = 1;
            // 
            // dtpcServiceDate
            // 
            this.dtpcServiceDate.AccessibleName = "Service Date";
            this.dtpcServiceDate.Location = new System.Drawing.Point(224, 32);
            this.dtpcServiceDate.LowCalendar = 0;
            this.dtpcServiceDate.MonthOnly = false;
            this.dtpcServiceDate.Name = "dtpcServiceDate";
            this.dtpcServiceDate.Size = new System.Drawing.Size(96, 24);
            this.dtpcServiceDate.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkCRAssessment);
            this.groupBox1.Controls.Add(this.chkRestorative);
            this.groupBox1.Controls.Add(this.btnHelp);
            this.groupBox1.Controls.Add(this.cmbGroup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbClinician);
            this.groupBox1.Controls.Add(this.lblBatchNum);
            this.groupBox1.Controls.Add(this.dtpcServiceDate);
            this.groupBox1.Controls.Add(this.lblCharges);
            this.groupBox1.Controls.Add(this.lblServiceDate);
            this.groupBox1.Controls.Add(this.txtTotalCharges);
            this.groupBox1.Controls.Add(this.cmbService);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.txtTotalQuantity);
            this.groupBox1.Controls.Add(this.lblService);
            this.groupBox1.Controls.Add(this.txtNotes);
            this.groupBox1.Controls.Add(this.lblQuantity);
            this.groupBox1.Controls.Add(this.lblNotes);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.dtpcEntryDate);
            this.groupBox1.Controls.Add(this.txtTotalAmount);
            this.groupBox1.Controls.Add(this.txtBatchNum);
            this.groupBox1.Controls.Add(this.lblAmount);
            this.groupBox1.Controls.Add(this.lblEntryDate);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Controls.Add(this.lblClinician);
            this.groupBox1.Location = new System.Drawing.Point(8, 336);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 256);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // chkCRAssessment
            // 
            this.chkCRAssessment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCRAssessment.AutoSize = true;
            this.chkCRAssessment.Location = new System.Drawing.Point(583, 122);
            this.chkCRAssessment.Name = "chkCRAssessment";
            this.chkCRAssessment.Size = new System.Drawing.Size(100, 17);
            this.chkCRAssessment.TabIndex = 12;
            this.chkCRAssessment.Text = "CR Assessment";
            this.chkCRAssessment.UseVisualStyleBackColor = true;
            // 
            // chkRestorative
            // 
            this.chkRestorative.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRestorative.AutoSize = true;
            this.chkRestorative.Location = new System.Drawing.Point(583, 102);
            this.chkRestorative.Name = "chkRestorative";
            this.chkRestorative.Size = new System.Drawing.Size(122, 17);
            this.chkRestorative.TabIndex = 11;
            this.chkRestorative.Text = "Restorative Therapy";
            this.chkRestorative.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new System.Drawing.Point(689, 25);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new System.Drawing.Size(32, 32);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cmbGroup
            // 
            this.cmbGroup.AccessibleName = "Service";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(24, 72);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(176, 21);
            this.cmbGroup.TabIndex = 7;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "Service Group";
            // 
            // PanelServiceChargeBatch
            // 
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgChargeBatch);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelServiceChargeBatch";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgChargeBatch)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // EditID is set to 0 before EnableUI so that EnableUI binds the active-only clinician
            // list.
            EditID = 0;
            // ClearForm resets BatchType to 0 and unchecks CR assessment before the facility
            // defaults below are applied.
            ClearForm();
            // A new batch takes its restorative default from the facility census setting.
            chkRestorative.Checked = GetRestorative();
            // The facility row is looked up in the cached "OrgUnitSupport" data set by FacilityID
            // equal to the current org unit; the security context is read from the cache again
            // here, not from sContext.
            DataRow[] drFacility = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"].Select("FacilityID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString());
            // CR assessment defaults to checked only when the facility has a CRRateAnc above 0. A
            // missing facility row or a DBNull rate leaves it unchecked.
            if (drFacility.GetLength(0) > 0 && drFacility[0]["FacilityCRRateAnc"] != System.DBNull.Value && Convert.ToDecimal(drFacility[0]["FacilityCRRateAnc"]) > 0m)
            {
                chkCRAssessment.Checked = true;
            }
            // EnableUI runs last so the defaults above are in place when the form becomes
            // editable.
            EnableUI();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Discarding leaves the form empty and read-only. PopulateUI is not called here,
                // so the selected row's values come back only when the grid's current cell
                // changes.
                ClearForm();
                DisableUI();
            }
        }

        /// <summary>
        /// Fills the read-only form from the dvData row at the grid's binding position. It clears
        /// the form first, so fields the row leaves empty show nothing.
        /// </summary>
        private void PopulateUI()
        {
            ClearForm();
            // Position is -1 when the view is empty, and then the form is left cleared.
            int position = dgChargeBatch.BindingContext[dvData].Position;
            if (position >= 0)
            {
                DataRowView drv = dvData[position];
                txtBatchNum.Text = drv["BatchID"].ToString();
                // BatchEntryDate, TotalCharges, TotalQuantity and BatchType are cast directly, so
                // the list data must hold non-null values of those types. Dates are written as
                // MM/dd/yyyy, the text that IsValid and btnSave_Click later parse.
                dtpcEntryDate.Text = ((DateTime)drv["BatchEntryDate"]).ToString("MM/dd/yyyy");
                if (drv["DefaultServiceDate"] != System.DBNull.Value)
                    dtpcServiceDate.Text = ((DateTime)drv["DefaultServiceDate"]).ToString("MM/dd/yyyy");
                else
                    dtpcServiceDate.Text = "";
                txtTotalCharges.Text = ((int)drv["TotalCharges"]).ToString();
                // TotalAmount is shown with currency formatting, for example 1234.5 becomes
                // "$1,234.50" under a US culture; IsValid removes the "$" before the amount is
                // parsed again.
                txtTotalAmount.Text = Convert.ToDecimal(drv["TotalAmount"]).ToString("C");
                txtTotalQuantity.Text = ((int)drv["TotalQuantity"]).ToString();
                // Restorative and CRAssessment may be DBNull, and both DBNull and 0 count as
                // unchecked.
                if (drv["Restorative"] == DBNull.Value || (int)drv["Restorative"] == 0)
                    chkRestorative.Checked = false;
                else
                    chkRestorative.Checked = true;
                if (drv["CRAssessment"] == DBNull.Value || (int)drv["CRAssessment"] == 0)
                    chkCRAssessment.Checked = false;
                else
                    chkCRAssessment.Checked = true;
                BatchType = (int)drv["BatchType"];
                try
                {
                    // The group is found through the stored service's ParentID. Setting the group
                    // first rebinds cmbService, so the service value must be set after it. If the
                    // service is not in the list, both combos stay cleared.
                    DataRow[] drsvc = dsService.Tables["Service"].Select("ServiceID=" + drv["DefaultServiceID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (drsvc.GetLength(0) > 0)
                    {
                        cmbGroup.SelectedValue = (int)drsvc[0]["ParentID"];
                        cmbService.SelectedValue = (int)drv["DefaultServiceID"];
                    }
                }
                catch { } //Don't worry about cast exceptions if selectedindex = -1
                txtDescription.Text = drv["DefaultDescription"].ToString();
                // After an add, DisableUI has restored the full clinician list by this point, so
                // an inactive clinician stored on the row can still be selected.
                cmbClinician.SelectedValue = (int)drv["DefaultClinicianID"];
                txtNotes.Text = drv["DefaultNotes"].ToString();
            }
        }

        /// <summary>
        /// Collects every problem into one message so the user sees them all at once, and returns
        /// false if there is any. The batch number, service, clinician and notes are not checked.
        /// </summary>
        private bool IsValid()
        {
            string strErrorMsg = "";
            if (dtpcEntryDate.Text.Length == 0)
                strErrorMsg += "Entry Date required\r\n";
            else if (!dtpcEntryDate.CheckValidDate())
                strErrorMsg += "Invalid Entry Date\r\n";

            if (txtTotalCharges.Text.Length > 0)
            {
                try
                {
                    // Only the parse matters; the value is discarded. Text such as "12a" or "1.5",
                    // or a number outside the Int32 range, adds the error.
                    Convert.ToInt32(txtTotalCharges.Text);
                }
                catch
                {
                    strErrorMsg += "Invalid Total Charges\r\n";
                }
            }
            else
                strErrorMsg += "Total Charges required\r\n";
            if (txtTotalQuantity.Text.Length > 0)
            {
                try
                {
                    Convert.ToInt32(txtTotalQuantity.Text);
                }
                catch
                {
                    strErrorMsg += "Invalid Quantity\r\n";
                }
            }
            else
                strErrorMsg += "Quantity required\r\n";
            // Only "$" is stripped. A value shown with "C" formatting that includes a thousands
            // separator, such as "$1,234.00", becomes "1,234.00" before parsing.
            string totchgtext = txtTotalAmount.Text.Replace("$", "");
            if (totchgtext.Length > 0)
            {
                try
                {
                    // The remainder check rejects more than two decimal places. For example,
                    // 12.345 % 0.01 = 0.005 is rejected, while 12.34 % 0.01 = 0 is accepted. On
                    // success the text is written back without "$", because btnSave_Click parses
                    // it again with Convert.ToDecimal.
                    if (Convert.ToDecimal(totchgtext) % 0.01m > 0)
                        strErrorMsg += "Invalid Total Amount\r\n";
                    else
                        txtTotalAmount.Text = totchgtext;
                }
                catch
                {
                    strErrorMsg += "Invalid Total Amount\r\n";
                }
            }
            else
                strErrorMsg += "Total Amount required\r\n";
            if (dtpcServiceDate.Text.Length == 0)
                strErrorMsg += "Service Date required\r\n";
            else if (!dtpcServiceDate.CheckValidDate())
                strErrorMsg += "Invalid Service Date\r\n";

            // A single message box lists every collected line, and nothing is saved.
            if (strErrorMsg.Length > 0)
            {
                MessageBox.Show(strErrorMsg);
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is sent when validation fails, and the form stays in edit mode so the user
            // can correct it.
            if (IsValid())
            {
                // EditMode is cleared before the reload so the grid events fired by ResetDataGrid
                // and PositionGrid refresh the form instead of asking to discard changes.
                EditMode = false;

                // The record is sent as a one-row table named "BatchRecord" in a data set named
                // "BatchDS". It holds the form values plus the user name, facility and override
                // flag.
                DataSet ds = new DataSet("BatchDS");
                DataTable recordTable = new DataTable("BatchRecord");
                recordTable.Columns.Add(new DataColumn("BatchID", typeof(int)));
                recordTable.Columns.Add(new DataColumn("BatchEntryDate", typeof(DateTime)));
                recordTable.Columns.Add(new DataColumn("TotalCharges", typeof(int)));
                recordTable.Columns.Add(new DataColumn("TotalQuantity", typeof(int)));
                recordTable.Columns.Add(new DataColumn("TotalAmount", typeof(decimal)));
                recordTable.Columns.Add(new DataColumn("DefaultServiceID", typeof(int)));
                recordTable.Columns.Add(new DataColumn("DefaultDescription", typeof(string)));
                recordTable.Columns.Add(new DataColumn("DefaultClinicianID", typeof(int)));
                recordTable.Columns.Add(new DataColumn("DefaultServiceDate", typeof(DateTime)));
                recordTable.Columns.Add(new DataColumn("DefaultNotes", typeof(string)));

                recordTable.Columns.Add(new DataColumn("UserName", typeof(string)));
                recordTable.Columns.Add(new DataColumn("FacilityID", typeof(int)));
                recordTable.Columns.Add(new DataColumn("OverRideUser", typeof(int)));
                recordTable.Columns.Add(new DataColumn("Restorative", typeof(Int32)));
                recordTable.Columns.Add(new DataColumn("BatchType", typeof(Int32)));
                recordTable.Columns.Add(new DataColumn("CRAssessment", typeof(Int32)));

                ds.Tables.Add(recordTable);
                DataRow dr = ds.Tables["BatchRecord"].NewRow();
                // An empty batch number sends BatchID 0, which the save path uses for a new batch.
                if (txtBatchNum.Text == "")
                    dr["BatchID"] = 0;
                else
                    dr["BatchID"] = Convert.ToInt32(txtBatchNum.Text);
                // DateTime.Parse reads the picker text with the current culture; this is the same
                // text PopulateUI and btnEdit_Click write as MM/dd/yyyy.
                dr["BatchEntryDate"] = DateTime.Parse(dtpcEntryDate.Text);
                // These three numbers already parsed in IsValid, so the conversions here repeat
                // that work on the same text.
                dr["TotalCharges"] = Convert.ToInt32(txtTotalCharges.Text);
                dr["TotalQuantity"] = Convert.ToInt32(txtTotalQuantity.Text);
                dr["TotalAmount"] = Convert.ToDecimal(txtTotalAmount.Text);
                // Check boxes are stored as 1 when checked and 0 otherwise.
                dr["Restorative"] = Convert.ToInt32(chkRestorative.Checked ? 1 : 0);
                dr["CRAssessment"] = Convert.ToInt32(chkCRAssessment.Checked ? 1 : 0);
                // Only BatchType 1 is kept; any other value is saved as 0. ClearForm sets it to 0
                // for new batches.
                dr["BatchType"] = (BatchType == 1 ? 1 : 0);
                // With no selection, the service and the clinician are each sent as -1, the same
                // value as the blank service row.
                if (cmbService.SelectedIndex > -1)
                    dr["DefaultServiceID"] = cmbService.SelectedValue;
                else
                    dr["DefaultServiceID"] = -1;
                if (cmbClinician.SelectedIndex > -1)
                    dr["DefaultClinicianID"] = cmbClinician.SelectedValue;
                else
                    dr["DefaultClinicianID"] = -1;
                dr["DefaultDescription"] = txtDescription.Text;
                if (dtpcServiceDate.Text.Length > 0)
                    dr["DefaultServiceDate"] = DateTime.Parse(dtpcServiceDate.Text);
                else
                    dr["DefaultServiceDate"] = DBNull.Value;
                dr["DefaultNotes"] = txtNotes.Text;

                dr["UserName"] = sContext.UserName;
                dr["FacilityID"] = sContext.OrgUnitID;
                // The first attempt does not take over another user's hold on the batch.
                dr["OverRideUser"] = 0;
                ds.Tables["BatchRecord"].Rows.Add(dr);
                int ID = 0;

                Server.Billing t = new Velreto.Server.Billing();
                Cursor.Current = Cursors.WaitCursor;
                // The dataset's date values are run through TZProcessDataSet before the update
                // call sends them.
                CommonFunctions.TZProcessDataSet(ds, "server", "server");
                // ID receives the update's result and is used after the reload to reselect the
                // saved batch.
                ID = t.ServiceChargeBatchUpdate(ds, sContext.GenerateKey());
                Cursor.Current = Cursors.Default;

                // A return of -2 means another user holds this batch. Only then is the user asked,
                // and the same record is sent again with OverRideUser set to 1. The result of that
                // second call is not read, so ID stays -2 and PositionGrid below selects nothing.
                if (ID == -2 && //  Check OverRideUser
                    MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Service Charge Batch",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Only OverRideUser changes in the row; the rest of the record is sent again
                    // unchanged.
                    ds.Tables["BatchRecord"].Rows[0]["OverRideUser"] = 1;
                    Cursor.Current = Cursors.WaitCursor;
                    t.ServiceChargeBatchUpdate(ds, sContext.GenerateKey());
                    Cursor.Current = Cursors.Default;
                }

                // ClearForm and DisableUI run after the reload so DisableUI sees the new row count
                // when it decides whether Edit, Delete and Details stay enabled.
                ResetDataGrid();
                ClearForm();
                DisableUI();
                // The grid is reloaded before positioning because a new batch only gets its ID
                // from the server. If ID matches no row, the selection stays cleared.
                PositionGrid(ID);
                PopulateUI();
            }
        }
        /// <summary>
        /// Returns boolean for whether or not UI is currently in EditMode
        /// </summary>
        public bool CheckEditMode()
        {
            // Public, so code outside this class can read EditMode before leaving the panel.
            return EditMode;
        }

        private void PositionGrid(int BatchID)
        {
            // The selection is cleared first so that a BatchID not in the list leaves no row
            // selected.
            dgChargeBatch.ClearSelection();
            // The search is linear over the view's current sort order. The first matching BatchID
            // wins.
            for (int i = 0; i < dvData.Count; i++)
            {
                // Convert.ToInt32 accepts the BatchID column whatever numeric type it holds.
                if (Convert.ToInt32(dvData[i]["BatchID"]) == BatchID)
                {
                    dgChargeBatch.SelectGridRowByIndex(i);
                    break;
                }
            }
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // The binding manager's position, not the grid's selected rows, decides which batch is
            // edited; -1 means none is selected.
            int position = dgChargeBatch.BindingContext[dvData].Position;
            if (position >= 0)
            {
                // ClearForm runs before EnableUI and before the values below are set, so the
                // combos start from a reset state.
                ClearForm();

                //  Pull single record to get "Notes" as well as regular data
                Cursor.Current = Cursors.WaitCursor;
                Server.Billing t = new Velreto.Server.Billing();
                // The list row does not hold everything shown in the edit form, so the single
                // record is fetched again. Rows[0] assumes the server returns the batch.
                DataSet dsSCB = t.GetServiceChargeBatchSingle((int)dvData[position]["BatchID"], sContext.GenerateKey());
                Cursor.Current = Cursors.Default;
                DataRow dr = dsSCB.Tables["ServiceChargeBatchSingle"].Rows[0];

                // EditID must be set before EnableUI, because EnableUI switches to the active-only
                // clinician list when EditID is 0.
                EditID = (int)dr["BatchID"];
                EnableUI();

                // The form is filled after EnableUI, from the single-record fetch rather than from
                // the list row.
                txtBatchNum.Text = dr["BatchID"].ToString();
                dtpcEntryDate.Text = ((DateTime)dr["BatchEntryDate"]).ToString("MM/dd/yyyy");
                txtTotalCharges.Text = ((int)dr["TotalCharges"]).ToString();
                txtTotalQuantity.Text = ((int)dr["TotalQuantity"]).ToString();
                txtTotalAmount.Text = Convert.ToDecimal(dr["TotalAmount"]).ToString("C");
                try
                {
                    DataRow[] drsvc = dsService.Tables["Service"].Select("ServiceID=" + dr["DefaultServiceID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (drsvc.GetLength(0) > 0)
                    {
                        // Uses the same group-then-service order as PopulateUI.
                        cmbGroup.SelectedValue = (int)drsvc[0]["ParentID"];
                        cmbService.SelectedValue = (int)dr["DefaultServiceID"];
                    }
                }
                catch { } //Don't worry about cast exceptions if selectedindex = -1
                txtDescription.Text = dr["DefaultDescription"].ToString();
                cmbClinician.SelectedValue = (int)dr["DefaultClinicianID"];
                if (dr["DefaultServiceDate"] == DBNull.Value)
                    dtpcServiceDate.Text = "";
                else
                    dtpcServiceDate.Text = ((DateTime)dr["DefaultServiceDate"]).ToString("MM/dd/yyyy");
                txtNotes.Text = dr["DefaultNotes"].ToString();
                // BatchType is kept from the fetched record so btnSave_Click can send it back.
                BatchType = (int)dr["BatchType"];
            }
            else
            {
                MessageBox.Show("You must select a record to edit.");
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // ID stays 0 unless a row is selected.
            int ID = 0;
            //  Confirm record deletion 
            if (MessageBox.Show("Are you sure you want to delete this batch and all of its detail?", "Delete Batch",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                int position = dgChargeBatch.BindingContext[dvData].Position;
                if (position >= 0)
                {
                    // The ID is read from the list row at the binding position before any server
                    // call.
                    ID = (int)dvData[position]["BatchID"];
                    Cursor.Current = Cursors.WaitCursor;
                    Server.Billing t = new Velreto.Server.Billing();
                    // The third argument 0 means this first attempt does not take over another
                    // user's hold; the return value is compared only with 2.
                    int result = t.ServiceChargeBatchDelete(ID, sContext.UserName, 0, sContext.GenerateKey());
                    Cursor.Current = Cursors.Default;
                    // Delete reports the same condition as 2 rather than -2. The retry passes 1 as
                    // the override argument, which matches OverRideUser in the save path.
                    if (result == 2)
                    {
                        if (MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Service Charge Batch",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            t.ServiceChargeBatchDelete(ID, sContext.UserName, 1, sContext.GenerateKey());
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    // The list is reloaded whatever the server returned. PopulateUI then shows the
                    // row that ResetDataGrid selected, and DisableUI updates the buttons for the
                    // new row count.
                    ResetDataGrid();
                    PopulateUI();
                    DisableUI();
                }
                else
                {
                    MessageBox.Show("You must select a record to delete.");
                }
            }
        }

        private void btnDetails_Click(object sender, System.EventArgs e)
        {
            // Details opens the batch at the binding position.
            int position = dgChargeBatch.BindingContext[dvData].Position;
            if (position >= 0)
            {
                int ID = (int)dvData[position]["BatchID"];
                // The detail panel is docked to fill this panel's parent, the same container
                // Initialize reads Parent from.
                PanelServiceChargeDetail pscd = new PanelServiceChargeDetail();
                pscd.Dock = DockStyle.Fill;
                Parent.Controls.Add(pscd);
                // "PanelList" is an ArrayList kept in the shared cache.
                System.Collections.ArrayList pl = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
                // The PanelList cache holds the visible panel. The current panel is hidden and
                // replaced by the detail panel, and this panel is passed to it.
                if (pl.Count > 0)
                {
                    ((Control)pl[0]).Visible = false;
                    pl.RemoveAt(0);
                }
                pl.Add(pscd);
                // Initialize is called after the panel has been added to the parent and to
                // PanelList, with the batch ID and this panel.
                pscd.Initialize(ID, this);
            }
            else
            {
                MessageBox.Show("You must select a batch to view details.");
            }
        }

        private void dgChargeBatch_Sorted(object sender, System.EventArgs e)
        {
            // After a sort, the row at the binding position is selected again.
            dgChargeBatch.SelectGridRowByIndex(dgChargeBatch.BindingContext[dvData].Position);
        }

        private void dgChargeBatch_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Outside edit mode, every current-cell change refreshes the form from the new binding
            // position.
            if (EditMode)
            {
                int position = dgChargeBatch.BindingContext[dvData].Position;
                // The grid can move while a batch is being added or edited; leaving the edited row
                // asks before discarding, and declining moves the selection back to the batch
                // number in the form. For an add, that number is empty, so it searches for 0,
                // which no listed batch matches, and the selection stays cleared.
                if (EditID != (int)dvData[position]["BatchID"])
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Accepting the discard leaves edit mode before PopulateUI runs, so later
                        // moves just refresh the form.
                        DisableUI();
                        PopulateUI();
                    }
                    else
                    {
                        PositionGrid((txtBatchNum.Text.Length == 0 ? 0 : Convert.ToInt32(txtBatchNum.Text)));
                    }
                }
            }
            else
            {
                PopulateUI();
            }
        }

        private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This runs only for a real group selection. ClearForm's -1 step skips it, so the
            // service list from the last group stays bound.
            if (cmbGroup.SelectedIndex >= 0)
            {
                string filter = "";
                int parentid = 0;
                try
                {
                    // The group combo's SelectedValue is the group's ServiceID, which the service
                    // filter uses as ParentID.
                    parentid = (int)cmbGroup.SelectedValue;
                }
                catch { } //Don't worry about cast exception, parentid should still = 0 bc SelIdx = -1
                if (sContext.OrgUnitType == 2)
                {
                    filter = "((xServiceID = 1 OR xServiceID = 6) AND ParentID = " + parentid.ToString() + " AND ListPriceCount > 0 AND ServiceID <> 27) OR ServiceID = -1";
                }
                else
                {
                    // For example, with group ServiceID 12 and an OrgUnitType other than 2, the
                    // filter is "(xServiceID = 1 AND ParentID = 12 AND ListPriceCount > 0 AND
                    // ServiceID <> 27) OR ServiceID = -1", so the list holds that group's priced
                    // services and the blank row.
                    filter = "(xServiceID = 1 AND ParentID = " + parentid.ToString() + " AND ListPriceCount > 0 AND ServiceID <> 27) OR ServiceID = -1";
                }
                DataView dvSelectedService = new DataView(dsService.Tables["Service"],
                    filter,
                    "ServiceIDName", DataViewRowState.CurrentRows);
                // The new view replaces the previous list, so a service chosen under the earlier
                // group is not kept.
                cmbService.DataSource = dvSelectedService;
                cmbService.ValueMember = "ServiceID";
                cmbService.DisplayMember = "ServiceIDName";
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the compiled help file at the relative path "help/6NHelp.chm", on the Total
            // Amount section of the topic for adding an ancillary charge batch.
            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add_an_Ancillary_Charge_Batch.htm#TotalAmount");
        }

	}
}
