/*
 * Lets an administrator view and maintain per-payer pricing rows for the signed-in org unit. A
 * grid lists rows loaded through Maintenance.TripleServiceSelect, and a form below edits one row's
 * service, effective date, billable status, prices, Medicaid codes and MPPR values. Initialize
 * must run first: it checks access, reads facility settings, binds the lookup combos from cached
 * data sets and sets bInit so payer changes are handled. Picking a payer reloads the grid, and
 * grid moves then refill the form through PopulateUI. Add and Edit enter edit mode with EnableUI;
 * Save validates with IsValid, writes through TripleServiceUpdate, reloads and reselects the row,
 * while Delete calls TripleServiceDelete. EditMode, EditID and EditDate carry the edit state
 * between these handlers.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Admin
{
    public class PanelServicePricing : CustomUserControl
    {
        private VelretoButton btnAdd;
        private VelretoButton btnEdit;
        private VelretoButton btnDelete;
        private Label lblInsurance;
        private Label lblService;
        private CustomComboBox cmbService;
        private Label lblStartDate;
        private Label lblBillable;
        private CustomComboBox cmbBillable;
        private TextBox txtReimbursement;
        private Label lblReimbursement;
        private Label label1;
        private TextBox txtAllowable;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        private DataGridCustom dgServicePricing;
        /// <summary>
        /// Pricing rows for the current payer; the grid binds to its TripleService table, and every
        /// position-based lookup indexes into that table's Rows.
        /// </summary>
        private DataSet dsServicePricing;
        private DataSet dsInsurance;
        /// <summary>
        /// ID of the row being edited, with 0 meaning a new entry. It is sent to
        /// TripleServiceUpdate and compared against grid rows to tell when the user moves off the
        /// edited row.
        /// </summary>
        private int EditID;
        /// <summary>
        /// Effective date of the row loaded into the form. IsValid compares it with the picker date
        /// to decide whether the duplicate check runs.
        /// </summary>
        private DateTime EditDate;
        /// <summary>
        /// False until Initialize has bound the lookup lists; the insurance-selection handler
        /// returns early while it is false.
        /// </summary>
        private bool bInit;
        private DateTimePickerCustom dtpcStartDate;
        /// <summary>
        /// True between EnableUI and the next DisableUI. While it is set, grid cell changes prompt
        /// before discarding instead of refilling the form.
        /// </summary>
        private bool EditMode;
        private GroupBox groupBox1;
        private Label label3;
        private TextBox txtHCSPCS;
        private Label label4;
        private TextBox txtRevenue;
        private CustomComboBox cmbGroup;
        private Label label5;
        /// <summary>
        /// Cached service catalogue shared by the group and service combos, PopulateUI,
        /// btnEdit_Click and IsValid.
        /// </summary>
        private DataSet dsService;
        private VelretoButton btnCopy;
        private DataView dvInsurance;
        private Label label2;
        private CustomComboBox cmbRateCode;
        private Label label6;
        private CustomComboBox cmbCategoryCode;
        private GroupBox groupBox2;
        private TextBox txtRVUIndex;
        private Label label9;
        private TextBox txtMPPRAllowable;
        private Label label8;
        private TextBox txtMPPRReimbursementPrice;
        private Label label7;
        /// <summary>
        /// Facility-level MPPR switch read in Initialize; it is one of the three conditions IsValid
        /// needs before warning about zero MPPR amounts.
        /// </summary>
        private bool EnforceMPPR;
        private VelretoButton btnCalcReimb;
        private VelretoButton btnCalcMPPRReimb;
        private ctlInsuranceDisplay ctlInsuranceDisplay1;
        /// <summary>
        /// Payer whose rows are loaded, or 0 when none is chosen; ResetDataGrid and the insurance
        /// handler keep it in step with the insurance control.
        /// </summary>
        private int InsuranceID;
        private VelretoButton btnPlanPricing;
        /// <summary>
        /// Plan price list for the facility, read in Initialize and replaceable from the plan
        /// dialog; 0 means none is set.
        /// </summary>
        private int ListPricePlanID;
        private Label txtListPricePlan;
        /// <summary>
        /// Cached insurance table, filled by ShowListPricePlan and handed to the plan-pricing
        /// dialog.
        /// </summary>
        private DataTable dtPrivate;
        private Container components;

        public PanelServicePricing()
        {
            // Only builds the controls; nothing is bound to data until Initialize runs.
            InitializeComponent();
        }

        /// <summary>
        /// Always reports success; saving happens through btnSave_Click.
        /// </summary>
        public bool SaveChanges()
        {
            return true;
        }

        /// <summary>
        /// A non-positive selection keeps the previous InsuranceID. The table style is added once,
        /// because adding a second style with the same mapping name would throw.
        /// </summary>
        public void ResetDataGrid()
        {
            var maintenance = new Velreto.Server.Maintenance();
            if (ctlInsuranceDisplay1.InsuranceID > int.MinValue)
                InsuranceID = ctlInsuranceDisplay1.InsuranceID;
            // The security context supplies both the org unit for the query and a fresh key for
            // the call. The result replaces the whole data set each time.
            dsServicePricing = maintenance.TripleServiceSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, InsuranceID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            if (dgServicePricing.TableStyles.Count == 0)
            {
                // The column widths add up to 704 (296 + 4 × 102), which is the grid's width set
                // in InitializeComponent.
                var tableStyle = new DataGridTableStyle();
                tableStyle.RowHeadersVisible = false;
                tableStyle.MappingName = "TripleService";
                var serviceColumn = new DataGridTextBoxColumnCustom();
                serviceColumn.MappingName = "ServiceIDName";
                serviceColumn.HeaderText = "Service";
                serviceColumn.Width = 296;
                var startDateColumn = new DataGridShortDateColumn();
                startDateColumn.MappingName = "StartDate";
                startDateColumn.HeaderText = "Effective Date";
                startDateColumn.Width = 102;
                var reimbursementColumn = new DataGridMoneyColumn();
                reimbursementColumn.MappingName = "ReimbursementPrice";
                reimbursementColumn.HeaderText = "Reimbursement";
                reimbursementColumn.Width = 102;
                var billableColumn = new DataGridTextBoxColumnCustom();
                billableColumn.MappingName = "Billable";
                billableColumn.HeaderText = "Billable Status";
                billableColumn.Width = 102;
                var allowableColumn = new DataGridMoneyColumn();
                allowableColumn.MappingName = "Allowable";
                allowableColumn.HeaderText = "Allowable";
                allowableColumn.Width = 102;
                AddGridColumn(serviceColumn, tableStyle);
                AddGridColumn(startDateColumn, tableStyle);
                AddGridColumn(reimbursementColumn, tableStyle);
                AddGridColumn(billableColumn, tableStyle);
                AddGridColumn(allowableColumn, tableStyle);
                dgServicePricing.TableStyles.Add(tableStyle);
            }
            // The data source is cleared first so the grid rebinds to the newly loaded table.
            dgServicePricing.DataSource = null;
            dgServicePricing.DataSource = dsServicePricing.Tables["TripleService"];
        }

        public bool Initialize()
        {
            // Only access level 2 shows the panel; any other result hides it and returns false.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Service Pricing", "", 0, true) != (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
                return false;
            }
            // Cleared first so that binding lists and resetting the insurance control below do not
            // trigger a grid reload partway through setup.
            bInit = false;
            ctlInsuranceDisplay1.SetRecordVisible(7, false);
            var cacheObject1 = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
            EnforceMPPR = false;
            // The org unit ID is used as the FacilityID key, and only the first matching row's
            // settings are read.
            DataRow[] dataRowArray = cacheObject1.Tables["FacilityAttribute"].Select("FacilityID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID);
            // When the facility has no settings row, MPPR stays off and ListPricePlanID keeps its
            // current value.
            if (dataRowArray.GetLength(0) > 0)
            {
                // Missing or DBNull facility columns leave EnforceMPPR false and ListPricePlanID
                // unchanged.
                try
                {
                    EnforceMPPR = (int)dataRowArray[0]["EnforceMPPR"] == 1;
                }
                catch
                {
                }
                try
                {
                    ListPricePlanID = (int)dataRowArray[0]["ListPricePlanID"];
                }
                catch
                {
                }
            }
            var maintenance = new Velreto.Server.Maintenance();
            // The full payer table is loaded once here. EnableUI and IsValid look up the selected
            // payer's BaseID, TypeID, MedicaidState and UseMPPR in it.
            dsInsurance = maintenance.TripleInsSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsInsurance.Tables["TripleIns"].PrimaryKey = new DataColumn[1]
            {
                dsInsurance.Tables["TripleIns"].Columns["InsuranceID"]
            };
            // This view leaves out insurance IDs 6, 11 and 12.
            dvInsurance = new DataView(dsInsurance.Tables["TripleIns"], "InsuranceID <> 6 AND InsuranceID <> 11 AND InsuranceID <> 12", "", DataViewRowState.CurrentRows);
            cmbBillable.DataSource = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xBillableStatus"];
            cmbBillable.ValueMember = "xBillableStatusID";
            cmbBillable.DisplayMember = "Description";
            dsService = (DataSet)Cache.GetCacheObject("ServiceSupport");
            // Rows with xServiceID 0 act as groups and rows with xServiceID 1 as services. A
            // service belongs to the group whose ServiceID equals its ParentID, which is how the
            // service list and PopulateUI link the two combos.
            var dataView1 = new DataView(dsService.Tables["Service"], "ParentID > 1 AND xServiceID = 0 AND ServiceID <> 23", "ServiceIDName", DataViewRowState.CurrentRows);
            cmbGroup.DataSource = dataView1;
            cmbGroup.ValueMember = "ServiceID";
            cmbGroup.DisplayMember = "ServiceIDName";
            // The Medicaid code lists are unfiltered; IsValid treats their first entry as no code
            // chosen.
            var dataView2 = new DataView(((DataSet)Cache.GetCacheObject("BillingSupport")).Tables["xMedicaidCategoryCode"], "", "", DataViewRowState.CurrentRows);
            cmbCategoryCode.DataSource = dataView2;
            cmbCategoryCode.ValueMember = "xMedicaidCategoryCodeID";
            cmbCategoryCode.DisplayMember = "Description";
            var dataView3 = new DataView(((DataSet)Cache.GetCacheObject("BillingSupport")).Tables["xMedicaidRateCode"], "", "", DataViewRowState.CurrentRows);
            cmbRateCode.DataSource = dataView3;
            cmbRateCode.ValueMember = "xMedicaidRateCodeID";
            cmbRateCode.DisplayMember = "Description";
            // Binding the group list can raise its change handler, so the service list is also
            // built here explicitly from the first group; a failed cast gives parent 0.
            cmbGroup.SelectedIndex = 0;
            string empty1 = "";
            int num;
            try
            {
                num = (int)cmbGroup.SelectedValue;
            }
            catch
            {
                num = 0;
            }
            string empty2 = empty1 + "xServiceID = 1 AND ParentID = " + num;
            var dataView4 = new DataView(dsService.Tables["Service"], empty2, "ServiceIDName", DataViewRowState.CurrentRows);
            cmbService.DataSource = dataView4;
            cmbService.ValueMember = "ServiceID";
            cmbService.DisplayMember = "ServiceIDName";
            // bInit is set before the insurance ID is reset, so the selection handler may run for
            // that change.
            bInit = true;
            ctlInsuranceDisplay1.InsuranceID = 0;
            btnPlanPricing.Visible = false;
            txtListPricePlan.Visible = false;
            // The grid stays empty until a payer is picked and the selection handler loads rows.
            dgServicePricing.DataSource = null;
            ClearForm();
            DisableUI();
            Visible = true;
            return true;
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires every control, including the click, selection and
        /// cell-change handlers. The insurance control's ID lists are read from the resource file,
        /// and no data is bound here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PanelServicePricing));
            btnAdd = new VelretoButton();
            btnEdit = new VelretoButton();
            btnDelete = new VelretoButton();
            lblInsurance = new Label();
            dgServicePricing = new DataGridCustom();
            cmbService = new CustomComboBox();
            lblService = new Label();
            lblStartDate = new Label();
            lblBillable = new Label();
            cmbBillable = new CustomComboBox();
            txtReimbursement = new TextBox();
            lblReimbursement = new Label();
            label1 = new Label();
            txtAllowable = new TextBox();
            btnSave = new VelretoButton();
            btnCancel = new VelretoButton();
            dtpcStartDate = new DateTimePickerCustom();
            groupBox1 = new GroupBox();
            btnCalcReimb = new VelretoButton();
            groupBox2 = new GroupBox();
            btnCalcMPPRReimb = new VelretoButton();
            txtRVUIndex = new TextBox();
            label9 = new Label();
            txtMPPRAllowable = new TextBox();
            label8 = new Label();
            txtMPPRReimbursementPrice = new TextBox();
            label7 = new Label();
            cmbRateCode = new CustomComboBox();
            cmbCategoryCode = new CustomComboBox();
            cmbGroup = new CustomComboBox();
            txtRevenue = new TextBox();
            txtHCSPCS = new TextBox();
            label2 = new Label();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            btnCopy = new VelretoButton();
            ctlInsuranceDisplay1 = new ctlInsuranceDisplay();
            btnPlanPricing = new VelretoButton();
            txtListPricePlan = new Label();
            dgServicePricing.BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            btnAdd.AccessibleName = "Add Button";
            btnAdd.BackColor = SystemColors.ButtonFace;
            btnAdd.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdd.Icon = "add_16";
            btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
            btnAdd.Location = new Point(8, 56);
            btnAdd.Name = "btnAdd";
            btnAdd.Padding = new Padding(0, 0, 20, 0);
            btnAdd.ReadOnlyDisabled = false;
            btnAdd.Size = new Size(75, 26);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Add";
            btnAdd.TextAlign = ContentAlignment.MiddleRight;
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnEdit.AccessibleName = "Edit Button";
            btnEdit.BackColor = SystemColors.ButtonFace;
            btnEdit.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnEdit.Icon = "edit_16";
            btnEdit.ImageAlign = ContentAlignment.MiddleLeft;
            btnEdit.Location = new Point(89, 56);
            btnEdit.Name = "btnEdit";
            btnEdit.Padding = new Padding(0, 0, 20, 0);
            btnEdit.ReadOnlyDisabled = false;
            btnEdit.Size = new Size(75, 26);
            btnEdit.TabIndex = 2;
            btnEdit.Text = "Edit";
            btnEdit.TextAlign = ContentAlignment.MiddleRight;
            btnEdit.UseVisualStyleBackColor = false;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            btnDelete.AccessibleName = "Delete Button";
            btnDelete.BackColor = SystemColors.ButtonFace;
            btnDelete.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDelete.Icon = "del_16";
            btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            btnDelete.Location = new Point(170, 56);
            btnDelete.Name = "btnDelete";
            btnDelete.Padding = new Padding(0, 0, 5, 0);
            btnDelete.ReadOnlyDisabled = false;
            btnDelete.Size = new Size(75, 26);
            btnDelete.TabIndex = 3;
            btnDelete.Text = "Delete";
            btnDelete.TextAlign = ContentAlignment.MiddleRight;
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            lblInsurance.Location = new Point(16, 24);
            lblInsurance.Name = "lblInsurance";
            lblInsurance.Size = new Size(64, 16);
            lblInsurance.TabIndex = 8;
            lblInsurance.Text = "Insurance:";
            dgServicePricing.AllowSorting = false;
            dgServicePricing.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgServicePricing.BackColor = Color.White;
            dgServicePricing.BackgroundColor = Color.White;
            dgServicePricing.BorderStyle = BorderStyle.None;
            dgServicePricing.CaptionVisible = false;
            dgServicePricing.DataMember = "";
            dgServicePricing.EpisodeNumber = "";
            dgServicePricing.FlatMode = true;
            dgServicePricing.ForeColor = Color.Black;
            dgServicePricing.GridLineStyle = DataGridLineStyle.None;
            dgServicePricing.HeaderForeColor = SystemColors.ControlText;
            dgServicePricing.Location = new Point(8, 88);
            dgServicePricing.MultipleEpisodes = false;
            dgServicePricing.MultiSelect = false;
            dgServicePricing.Name = "dgServicePricing";
            dgServicePricing.PanelName = "";
            dgServicePricing.ParentRowsVisible = false;
            dgServicePricing.ReadOnly = true;
            dgServicePricing.RowHeadersVisible = false;
            dgServicePricing.SelectionBackColor = Color.White;
            dgServicePricing.SelectionForeColor = Color.Black;
            dgServicePricing.Size = new Size(704, 313);
            dgServicePricing.TabIndex = 5;
            dgServicePricing.TabStop = false;
            dgServicePricing.CurrentCellChanged += new EventHandler(dgServicePricing_CurrentCellChanged);
            cmbService.AccessibleName = "Service";
            cmbService.DrawMode = DrawMode.OwnerDrawFixed;
            cmbService.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbService.Location = new Point(191, 31);
            cmbService.Name = "cmbService";
            cmbService.Size = new Size(168, 21);
            cmbService.TabIndex = 1;
            cmbService.SelectedIndexChanged += new EventHandler(cmbService_SelectedIndexChanged);
            lblService.AutoSize = true;
            lblService.Location = new Point(191, 15);
            lblService.Name = "lblService";
            lblService.Size = new Size(43, 13);
            lblService.TabIndex = 13;
            lblService.Text = "Service";
            lblStartDate.AutoSize = true;
            lblStartDate.Location = new Point(8, 54);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.Size = new Size(75, 13);
            lblStartDate.TabIndex = 16;
            lblStartDate.Text = "Effective Date";
            lblBillable.AutoSize = true;
            lblBillable.Location = new Point(110, 53);
            lblBillable.Name = "lblBillable";
            lblBillable.Size = new Size(73, 13);
            lblBillable.TabIndex = 17;
            lblBillable.Text = "Billable Status";
            cmbBillable.DrawMode = DrawMode.OwnerDrawFixed;
            cmbBillable.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBillable.Location = new Point(110, 69);
            cmbBillable.Name = "cmbBillable";
            cmbBillable.Size = new Size(120, 21);
            cmbBillable.TabIndex = 5;
            txtReimbursement.Location = new Point(127, 128);
            txtReimbursement.MaxLength = 15;
            txtReimbursement.Name = "txtReimbursement";
            txtReimbursement.Size = new Size(107, 20);
            txtReimbursement.TabIndex = 9;
            lblReimbursement.AutoSize = true;
            lblReimbursement.Location = new Point(124, 112);
            lblReimbursement.Name = "lblReimbursement";
            lblReimbursement.Size = new Size(107, 13);
            lblReimbursement.TabIndex = 21;
            lblReimbursement.Text = "Reimbursement Price";
            label1.AutoSize = true;
            label1.Location = new Point(8, 112);
            label1.Name = "label1";
            label1.Size = new Size(79, 13);
            label1.TabIndex = 20;
            label1.Text = "Allowable Price";
            txtAllowable.Location = new Point(8, 128);
            txtAllowable.MaxLength = 15;
            txtAllowable.Name = "txtAllowable";
            txtAllowable.Size = new Size(104, 20);
            txtAllowable.TabIndex = 8;
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSave.BackColor = SystemColors.ButtonFace;
            btnSave.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSave.Icon = "save_24";
            btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            btnSave.Location = new Point(548, 563);
            btnSave.Name = "btnSave";
            btnSave.Padding = new Padding(0, 0, 11, 0);
            btnSave.ReadOnlyDisabled = false;
            btnSave.Size = new Size(80, 32);
            btnSave.TabIndex = 6;
            btnSave.Text = "Save";
            btnSave.TextAlign = ContentAlignment.MiddleRight;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.BackColor = SystemColors.ButtonFace;
            btnCancel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Icon = "cancel_24";
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(634, 563);
            btnCancel.Name = "btnCancel";
            btnCancel.Padding = new Padding(0, 0, 1, 0);
            btnCancel.ReadOnlyDisabled = false;
            btnCancel.Size = new Size(80, 32);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.TextAlign = ContentAlignment.MiddleRight;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            dtpcStartDate.AccessibleName = "Effective Date";
            dtpcStartDate.Location = new Point(8, 70);
            dtpcStartDate.LowCalendar = 0;
            dtpcStartDate.MonthOnly = false;
            dtpcStartDate.Name = "dtpcStartDate";
            dtpcStartDate.Size = new Size(96, 24);
            dtpcStartDate.TabIndex = 4;
            groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox1.Controls.Add(btnCalcReimb);
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(cmbRateCode);
            groupBox1.Controls.Add(cmbCategoryCode);
            groupBox1.Controls.Add(cmbGroup);
            groupBox1.Controls.Add(txtRevenue);
            groupBox1.Controls.Add(txtHCSPCS);
            groupBox1.Controls.Add(txtReimbursement);
            groupBox1.Controls.Add(txtAllowable);
            groupBox1.Controls.Add(cmbService);
            groupBox1.Controls.Add(dtpcStartDate);
            groupBox1.Controls.Add(cmbBillable);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(lblService);
            groupBox1.Controls.Add(lblStartDate);
            groupBox1.Controls.Add(lblReimbursement);
            groupBox1.Controls.Add(lblBillable);
            groupBox1.Location = new Point(8, 399);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(706, 158);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            btnCalcReimb.BackColor = SystemColors.ButtonFace;
            btnCalcReimb.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCalcReimb.Icon = "calculator_20";
            btnCalcReimb.ImageAlign = ContentAlignment.MiddleLeft;
            btnCalcReimb.Location = new Point(238, 121);
            btnCalcReimb.Name = "btnCalcReimb";
            btnCalcReimb.Padding = new Padding(0, 0, 41, 0);
            btnCalcReimb.ReadOnlyDisabled = true;
            btnCalcReimb.Size = new Size(32, 32);
            btnCalcReimb.TabIndex = 10;
            btnCalcReimb.TextAlign = ContentAlignment.MiddleRight;
            btnCalcReimb.UseVisualStyleBackColor = false;
            btnCalcReimb.Click += new EventHandler(btnCalcReimb_Click);
            groupBox2.Controls.Add(btnCalcMPPRReimb);
            groupBox2.Controls.Add(txtRVUIndex);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(txtMPPRAllowable);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(txtMPPRReimbursementPrice);
            groupBox2.Controls.Add(label7);
            groupBox2.Location = new Point(282, 96);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(418, 56);
            groupBox2.TabIndex = 11;
            groupBox2.TabStop = false;
            groupBox2.Text = "MPPR";
            btnCalcMPPRReimb.BackColor = SystemColors.ButtonFace;
            btnCalcMPPRReimb.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCalcMPPRReimb.Icon = "calculator_20";
            btnCalcMPPRReimb.ImageAlign = ContentAlignment.MiddleLeft;
            btnCalcMPPRReimb.Location = new Point(267, 25);
            btnCalcMPPRReimb.Name = "btnCalcMPPRReimb";
            btnCalcMPPRReimb.Padding = new Padding(0, 0, 41, 0);
            btnCalcMPPRReimb.ReadOnlyDisabled = true;
            btnCalcMPPRReimb.Size = new Size(32, 32);
            btnCalcMPPRReimb.TabIndex = 2;
            btnCalcMPPRReimb.TextAlign = ContentAlignment.MiddleRight;
            btnCalcMPPRReimb.UseVisualStyleBackColor = false;
            btnCalcMPPRReimb.Click += new EventHandler(btnCalcMPPRReimb_Click);
            txtRVUIndex.Location = new Point(305, 32);
            txtRVUIndex.MaxLength = 15;
            txtRVUIndex.Name = "txtRVUIndex";
            txtRVUIndex.Size = new Size(104, 20);
            txtRVUIndex.TabIndex = 3;
            label9.AutoSize = true;
            label9.Location = new Point(302, 16);
            label9.Name = "label9";
            label9.Size = new Size(59, 13);
            label9.TabIndex = 6;
            label9.Text = "RVU Index";
            txtMPPRAllowable.Location = new Point(28, 32);
            txtMPPRAllowable.MaxLength = 15;
            txtMPPRAllowable.Name = "txtMPPRAllowable";
            txtMPPRAllowable.Size = new Size(104, 20);
            txtMPPRAllowable.TabIndex = 0;
            label8.AutoSize = true;
            label8.Location = new Point(25, 16);
            label8.Name = "label8";
            label8.Size = new Size(52, 13);
            label8.TabIndex = 4;
            label8.Text = "Allowable";
            txtMPPRReimbursementPrice.Location = new Point(147, 32);
            txtMPPRReimbursementPrice.MaxLength = 15;
            txtMPPRReimbursementPrice.Name = "txtMPPRReimbursementPrice";
            txtMPPRReimbursementPrice.Size = new Size(117, 20);
            txtMPPRReimbursementPrice.TabIndex = 1;
            label7.AutoSize = true;
            label7.Location = new Point(144, 16);
            label7.Name = "label7";
            label7.Size = new Size(80, 13);
            label7.TabIndex = 5;
            label7.Text = "Reimbursement";
            cmbRateCode.DrawMode = DrawMode.OwnerDrawFixed;
            cmbRateCode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRateCode.Location = new Point(243, 69);
            cmbRateCode.Name = "cmbRateCode";
            cmbRateCode.Size = new Size(152, 21);
            cmbRateCode.TabIndex = 6;
            cmbCategoryCode.DrawMode = DrawMode.OwnerDrawFixed;
            cmbCategoryCode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCategoryCode.Location = new Point(410, 70);
            cmbCategoryCode.Name = "cmbCategoryCode";
            cmbCategoryCode.Size = new Size(121, 21);
            cmbCategoryCode.TabIndex = 7;
            cmbGroup.AccessibleName = "Service";
            cmbGroup.DrawMode = DrawMode.OwnerDrawFixed;
            cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGroup.Location = new Point(8, 31);
            cmbGroup.Name = "cmbGroup";
            cmbGroup.Size = new Size(168, 21);
            cmbGroup.TabIndex = 0;
            cmbGroup.SelectedIndexChanged += new EventHandler(cmbGroup_SelectedIndexChanged);
            txtRevenue.Location = new Point(504, 31);
            txtRevenue.Name = "txtRevenue";
            txtRevenue.Size = new Size(104, 20);
            txtRevenue.TabIndex = 3;
            txtHCSPCS.Location = new Point(377, 31);
            txtHCSPCS.Name = "txtHCSPCS";
            txtHCSPCS.Size = new Size(107, 20);
            txtHCSPCS.TabIndex = 2;
            label2.AutoSize = true;
            label2.Location = new Point(243, 53);
            label2.Name = "label2";
            label2.Size = new Size(104, 13);
            label2.TabIndex = 18;
            label2.Text = "Medicaid Rate Code";
            label6.AutoSize = true;
            label6.Location = new Point(410, 54);
            label6.Name = "label6";
            label6.Size = new Size(123, 13);
            label6.TabIndex = 19;
            label6.Text = "Medicaid Category Code";
            label5.AutoSize = true;
            label5.Location = new Point(8, 15);
            label5.Name = "label5";
            label5.Size = new Size(75, 13);
            label5.TabIndex = 12;
            label5.Text = "Service Group";
            label4.AutoSize = true;
            label4.Location = new Point(504, 15);
            label4.Name = "label4";
            label4.Size = new Size(51, 13);
            label4.TabIndex = 15;
            label4.Text = "Revenue";
            label3.AutoSize = true;
            label3.Location = new Point(377, 15);
            label3.Name = "label3";
            label3.Size = new Size(43, 13);
            label3.TabIndex = 14;
            label3.Text = "HCPCS";
            btnCopy.BackColor = SystemColors.ButtonFace;
            btnCopy.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCopy.Icon = "";
            btnCopy.Location = new Point(624, 56);
            btnCopy.Name = "btnCopy";
            btnCopy.ReadOnlyDisabled = false;
            btnCopy.Size = new Size(90, 26);
            btnCopy.TabIndex = 0;
            btnCopy.Text = "Copy Pricing";
            btnCopy.UseVisualStyleBackColor = false;
            btnCopy.Click += new EventHandler(btnCopy_Click);
            ctlInsuranceDisplay1.AllowedInsuranceIDSelections = (System.Collections.Generic.List<int>)componentResourceManager.GetObject("ctlInsuranceDisplay1.AllowedInsuranceIDSelections");
            ctlInsuranceDisplay1.DefaultToAll = false;
            ctlInsuranceDisplay1.FacilityID = int.MinValue;
            ctlInsuranceDisplay1.ForceSubplansVisible = true;
            ctlInsuranceDisplay1.InsuranceID = int.MinValue;
            ctlInsuranceDisplay1.Location = new Point(77, 17);
            ctlInsuranceDisplay1.Name = "ctlInsuranceDisplay1";
            ctlInsuranceDisplay1.PayorsDeprecated = (DataTable)null;
            ctlInsuranceDisplay1.RemovedInsuranceIDs = (System.Collections.Generic.List<int>)componentResourceManager.GetObject("ctlInsuranceDisplay1.RemovedInsuranceIDs");
            ctlInsuranceDisplay1.RestrictedInsuranceIDSelections = (System.Collections.Generic.List<int>)componentResourceManager.GetObject("ctlInsuranceDisplay1.RestrictedInsuranceIDSelections");
            ctlInsuranceDisplay1.Size = new Size(382, 29);
            ctlInsuranceDisplay1.TabIndex = 9;
            ctlInsuranceDisplay1.InsuranceSelected += new IntegerValueEventHandler(ctlInsuranceDisplay1_InsuranceSelected);
            btnPlanPricing.BackColor = SystemColors.ButtonFace;
            btnPlanPricing.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnPlanPricing.Icon = "followup_r_24";
            btnPlanPricing.ImageAlign = ContentAlignment.MiddleLeft;
            btnPlanPricing.Location = new Point(465, 14);
            btnPlanPricing.Name = "btnPlanPricing";
            btnPlanPricing.Padding = new Padding(0, 0, 1, 0);
            btnPlanPricing.ReadOnlyDisabled = false;
            btnPlanPricing.Size = new Size(135, 32);
            btnPlanPricing.TabIndex = 10;
            btnPlanPricing.Text = "Use Plan Pricing";
            btnPlanPricing.TextAlign = ContentAlignment.MiddleRight;
            btnPlanPricing.UseVisualStyleBackColor = false;
            btnPlanPricing.Visible = false;
            btnPlanPricing.Click += new EventHandler(btnPlanPricing_Click);
            txtListPricePlan.AutoSize = true;
            txtListPricePlan.Location = new Point(606, 24);
            txtListPricePlan.Name = "txtListPricePlan";
            txtListPricePlan.Size = new Size(0, 13);
            txtListPricePlan.TabIndex = 13;
            txtListPricePlan.Visible = false;
            BackColor = SystemColors.Window;
            Controls.Add(txtListPricePlan);
            Controls.Add(btnPlanPricing);
            Controls.Add(ctlInsuranceDisplay1);
            Controls.Add(btnCopy);
            Controls.Add(groupBox1);
            Controls.Add(dgServicePricing);
            Controls.Add(lblInsurance);
            Controls.Add(btnDelete);
            Controls.Add(btnSave);
            Controls.Add(btnEdit);
            Controls.Add(btnAdd);
            Controls.Add(btnCancel);
            Name = "PanelServicePricing";
            Size = new Size(800, 600);
            dgServicePricing.EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Fills the form from the grid's current row without entering edit mode. Grid moves,
        /// cancels, deletes, saves and payer changes all end here.
        /// </summary>
        private void PopulateUI()
        {
            // The row is read by CurrencyManager position from the table's Rows, which assumes the
            // grid shows rows in table order; the grid is built with sorting turned off.
            var bindingContext = (CurrencyManager)BindingContext[dsServicePricing.Tables["TripleService"]];
            ClearForm();
            // With an empty table the position is -1 and the form is left cleared.
            if (bindingContext.Position < 0)
                return;
            DataRow row = dsServicePricing.Tables["TripleService"].Rows[bindingContext.Position];
            EditDate = (DateTime)row["StartDate"];
            cmbBillable.SelectedValue = (int)row["xBillableStatusID"];
            try
            {
                DataRow[] dataRowArray = dsService.Tables["Service"].Select("ServiceID=" + row["ServiceID"], "", DataViewRowState.CurrentRows);
                if (dataRowArray.GetLength(0) > 0)
                {
                    // Uses the same group-before-service order as btnEdit_Click. A service missing
                    // from the catalogue leaves both combos as ClearForm set them.
                    cmbGroup.SelectedValue = (int)dataRowArray[0]["ParentID"];
                    cmbService.SelectedValue = (int)row["ServiceID"];
                }
            }
            catch
            {
            }
            // Written as MM/dd/yyyy, the text that IsValid and btnSave_Click later read back with
            // DateTime.Parse.
            dtpcStartDate.Text = ((DateTime)row["StartDate"]).ToString("MM/dd/yyyy");
            txtAllowable.Text = ((Decimal)row["Allowable"]).ToString("C");
            txtReimbursement.Text = ((Decimal)row["ReimbursementPrice"]).ToString("C");
            // Called directly so the HCPCS and revenue boxes follow the service just selected,
            // even when the selected index did not change.
            cmbService_SelectedIndexChanged(this, new EventArgs());
            try
            {
                // A missing or DBNull code makes the cast throw, and the first list entry is shown
                // instead.
                cmbRateCode.SelectedValue = (int)row["xMedicaidRateCodeID"];
            }
            catch
            {
                cmbRateCode.SelectedIndex = 0;
            }
            try
            {
                cmbCategoryCode.SelectedValue = (int)row["xMedicaidCategoryCodeID"];
            }
            catch
            {
                cmbCategoryCode.SelectedIndex = 0;
            }
            try
            {
                txtMPPRAllowable.Text = ((Decimal)row["MPPRAllowable"]).ToString("C");
            }
            catch
            {
                // Missing or DBNull MPPR columns make the cast throw, and the box falls back to
                // zero.
                txtMPPRAllowable.Text = "$0.00";
            }
            try
            {
                txtMPPRReimbursementPrice.Text = ((Decimal)row["MPPRReimbursementPrice"]).ToString("C");
            }
            catch
            {
                txtMPPRReimbursementPrice.Text = "$0.00";
            }
            try
            {
                // An RVU index is shown with at least one decimal, for example 2 as "2.0" and 1.25
                // as "1.25".
                txtRVUIndex.Text = ((Decimal)row["RVUIndex"]).ToString("0.0#");
            }
            catch
            {
                txtRVUIndex.Text = "0.0";
            }
        }

        /// <summary>
        /// Rereads the single entry from the server rather than the grid row and fills the form.
        /// EditID and EditDate are kept so IsValid can tell an unchanged date from a moved one.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            var bindingContext = (CurrencyManager)BindingContext[dsServicePricing.Tables["TripleService"]];
            if (bindingContext.Position >= 0)
            {
                // The ID comes from the grid row, but the form values come from TripleSingleSelect
                // below.
                EditID = (int)dsServicePricing.Tables["TripleService"].Rows[bindingContext.Position]["XREFInsuranceServiceLocationID"];
                ClearForm();
                // EnableUI runs before the fields are filled. It locks the insurance control and
                // sets EditMode, so from here on grid moves ask before discarding.
                EnableUI();
                DataSet dataSet = new Velreto.Server.Maintenance().TripleSingleSelect(EditID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Row 0 is read directly, so the call is expected to return the requested entry.
                EditDate = (DateTime)dataSet.Tables["TripleSingle"].Rows[0]["StartDate"];
                // The Billable column is assigned as it comes, without the int cast PopulateUI
                // applies to xBillableStatusID. The combo matches it against xBillableStatusID
                // values.
                cmbBillable.SelectedValue = dataSet.Tables["TripleSingle"].Rows[0]["Billable"];
                try
                {
                    DataRow[] dataRowArray = dsService.Tables["Service"].Select("ServiceID=" + dataSet.Tables["TripleSingle"].Rows[0]["ServiceID"], "", DataViewRowState.CurrentRows);
                    if (dataRowArray.GetLength(0) > 0)
                    {
                        // The group must be set first, because its change handler rebinds
                        // cmbService to that group's services; the service can only be selected
                        // after that.
                        cmbGroup.SelectedValue = (int)dataRowArray[0]["ParentID"];
                        cmbService.SelectedValue = (int)dataSet.Tables["TripleSingle"].Rows[0]["ServiceID"];
                    }
                }
                catch
                {
                }
                dtpcStartDate.Text = ((DateTime)dataSet.Tables["TripleSingle"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy");
                txtAllowable.Text = ((Decimal)dataSet.Tables["TripleSingle"].Rows[0]["Allowable"]).ToString("C");
                txtReimbursement.Text = ((Decimal)dataSet.Tables["TripleSingle"].Rows[0]["ReimbursementPrice"]).ToString("C");
                try
                {
                    // If either Medicaid code cannot be set, that combo keeps the first entry
                    // chosen by ClearForm.
                    cmbRateCode.SelectedValue = dataSet.Tables["TripleSingle"].Rows[0]["xMedicaidRateCodeID"];
                }
                catch
                {
                }
                try
                {
                    cmbCategoryCode.SelectedValue = dataSet.Tables["TripleSingle"].Rows[0]["xMedicaidCategoryCodeID"];
                }
                catch
                {
                }
                try
                {
                    txtMPPRAllowable.Text = ((Decimal)dataSet.Tables["TripleSingle"].Rows[0]["MPPRAllowable"]).ToString("C");
                }
                catch
                {
                    txtMPPRAllowable.Text = "$0.00";
                }
                try
                {
                    txtMPPRReimbursementPrice.Text = ((Decimal)dataSet.Tables["TripleSingle"].Rows[0]["MPPRReimbursementPrice"]).ToString("C");
                }
                catch
                {
                    txtMPPRReimbursementPrice.Text = "$0.00";
                }
                try
                {
                    txtRVUIndex.Text = ((Decimal)dataSet.Tables["TripleSingle"].Rows[0]["RVUIndex"]).ToString("0.0#");
                }
                catch
                {
                    txtRVUIndex.Text = "0.0";
                }
            }
            else
            {
                MessageBox.Show("You must select a record to edit.");
            }
        }

        /// <summary>
        /// Ignored until Initialize has bound the lists, since the insurance control can raise this
        /// during setup.
        /// </summary>
        private void ctlInsuranceDisplay1_InsuranceSelected(object sender, IntegerValueEventArgs e)
        {
            if (!bInit)
                return;
            // int.MinValue means no payer is chosen and is stored as 0.
            if (ctlInsuranceDisplay1.InsuranceID == int.MinValue)
                InsuranceID = 0;
            else
                InsuranceID = ctlInsuranceDisplay1.InsuranceID;
            // Payer 7 gets the plan price list controls instead of the normal add, edit and delete
            // buttons.
            if (InsuranceID == 7)
                ShowListPricePlan();
            else
                btnPlanPricing.Visible = txtListPricePlan.Visible = false;
            // The grid is reloaded before DisableUI so that its row-count check sees the new
            // payer's rows. PopulateUI runs last to show the current row.
            ResetDataGrid();
            DisableUI();
            ClearForm();
            PopulateUI();
        }

        /// <summary>
        /// With no plan price list (ID 0) the label is hidden. Otherwise the label shows two names
        /// and editing stays disabled while it is visible.
        /// </summary>
        private void ShowListPricePlan()
        {
            btnPlanPricing.Visible = true;
            txtListPricePlan.Visible = true;
            // Kept in dtPrivate so btnPlanPricing_Click can hand the same table to the plan
            // dialog.
            dtPrivate = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"];
            if (ListPricePlanID == 0)
            {
                btnPlanPricing.Icon = "followup_r_24";
                txtListPricePlan.Text = "";
                txtListPricePlan.Visible = false;
                DisableUI();
            }
            else
            {
                btnPlanPricing.Icon = "go_24";
                // The two rows are indexed directly, so both insurance 4 and the chosen plan must
                // exist in the cached table, or this throws.
                DataRow[] dataRowArray = dtPrivate.Select("InsuranceID = 4 OR InsuranceID = " + ListPricePlanID, "xInsuranceID ASC");
                // The rows come sorted by xInsuranceID, so the name with the lower xInsuranceID
                // appears before the slash.
                txtListPricePlan.Text = dataRowArray[0]["Name"] + "/" + dataRowArray[1]["Name"];
                // When reached from the selection handler, the DisableUI call that follows also
                // keeps these off while the label is visible.
                btnDelete.Enabled = btnCopy.Enabled = btnEdit.Enabled = btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// Returns EditMode, which is true from Add or Edit until a save, cancel or confirmed
        /// discard.
        /// </summary>
        public bool CheckEditMode()
        {
            return EditMode;
        }

        private void ClearForm()
        {
            ((CurrencyManager)cmbBillable.BindingContext[cmbBillable.DataSource]).Position = 0;
            // Index -1 leaves no billable status chosen, which IsValid reports as missing.
            cmbBillable.SelectedIndex = -1;
            // When the index changes, choosing the first group raises
            // cmbGroup_SelectedIndexChanged, which rebinds cmbService to that group's services.
            // That is why the service combo is cleared only after this line.
            cmbGroup.SelectedIndex = 0;
            ((CurrencyManager)cmbService.BindingContext[cmbService.DataSource]).Position = 0;
            // Index -1 leaves no service chosen, which IsValid reports as missing.
            cmbService.SelectedIndex = -1;
            dtpcStartDate.Text = "";
            txtAllowable.Text = "";
            txtReimbursement.Text = "";
            txtHCSPCS.Text = "";
            txtRevenue.Text = "";
            // The Medicaid combos go back to their first entry, which IsValid counts as none
            // chosen.
            cmbCategoryCode.SelectedIndex = 0;
            cmbRateCode.SelectedIndex = 0;
            txtMPPRAllowable.Text = "";
            txtMPPRReimbursementPrice.Text = "";
            txtRVUIndex.Text = "";
        }

        private void DisableUI()
        {
            // With EditMode off, every grid cell change refills the form through PopulateUI.
            EditMode = false;
            cmbBillable.Enabled = false;
            cmbService.Enabled = false;
            cmbGroup.Enabled = false;
            txtAllowable.ReadOnly = true;
            txtAllowable.TabStop = false;
            txtReimbursement.ReadOnly = true;
            txtReimbursement.TabStop = false;
            btnCancel.Enabled = false;
            btnSave.Enabled = false;
            dtpcStartDate.SetReadOnly(true);
            cmbCategoryCode.Enabled = false;
            cmbRateCode.Enabled = false;
            txtMPPRAllowable.ReadOnly = true;
            txtMPPRAllowable.TabStop = false;
            txtMPPRReimbursementPrice.ReadOnly = true;
            txtMPPRReimbursementPrice.TabStop = false;
            txtRVUIndex.ReadOnly = true;
            txtRVUIndex.TabStop = false;
            txtHCSPCS.ReadOnly = true;
            txtHCSPCS.TabStop = false;
            txtRevenue.ReadOnly = true;
            txtRevenue.TabStop = false;
            btnCalcReimb.Enabled = false;
            btnCalcMPPRReimb.Enabled = false;
            // The payer can be changed again once editing ends; EnableUI is what locks it.
            ctlInsuranceDisplay1.Enabled = true;
            // Add, edit, delete and copy are on only for a chosen payer that is not shown with a
            // plan price list; edit and delete also need at least one row.
            if (ctlInsuranceDisplay1.InsuranceID > 0 && !txtListPricePlan.Visible)
            {
                btnAdd.Enabled = true;
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnCopy.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnCopy.Enabled = false;
            }
            if (dsServicePricing != null && dsServicePricing.Tables["TripleService"].Rows.Count > 0)
                return;
            btnDelete.Enabled = false;
            btnEdit.Enabled = false;
        }

        private void EnableUI()
        {
            // Set first so that grid moves during the rest of the edit count as leaving an unsaved
            // edit.
            EditMode = true;
            cmbBillable.Enabled = true;
            cmbService.Enabled = true;
            cmbGroup.Enabled = true;
            txtAllowable.ReadOnly = false;
            txtAllowable.TabStop = true;
            txtReimbursement.ReadOnly = false;
            txtReimbursement.TabStop = true;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            dtpcStartDate.SetReadOnly(false);
            // HCPCS and revenue stay read-only while editing, because
            // cmbService_SelectedIndexChanged fills them from the chosen service.
            txtHCSPCS.ReadOnly = true;
            txtHCSPCS.TabStop = false;
            txtRevenue.ReadOnly = true;
            txtRevenue.TabStop = false;
            // Rows.Find relies on the primary key set on TripleIns in Initialize; the Medicaid
            // combos open only for BaseID 1 with TypeID 4.
            DataRow row = dsInsurance.Tables["TripleIns"].Rows.Find(ctlInsuranceDisplay1.InsuranceID);
            if ((int)row["BaseID"] == 1 && (int)row["TypeID"] == 4)
            {
                cmbCategoryCode.Enabled = true;
                cmbRateCode.Enabled = true;
            }
            else
            {
                cmbCategoryCode.Enabled = false;
                cmbRateCode.Enabled = false;
            }
            // The MPPR amounts and the RVU index are editable for every payer, unlike the Medicaid
            // codes.
            txtMPPRAllowable.ReadOnly = false;
            txtMPPRAllowable.TabStop = true;
            txtMPPRReimbursementPrice.ReadOnly = false;
            txtMPPRReimbursementPrice.TabStop = true;
            txtRVUIndex.ReadOnly = false;
            txtRVUIndex.TabStop = true;
            btnCalcMPPRReimb.Enabled = true;
            btnCalcReimb.Enabled = true;
            // Locking the payer keeps ctlInsuranceDisplay1.InsuranceID fixed for IsValid and
            // btnSave_Click while the form is open.
            ctlInsuranceDisplay1.Enabled = false;
            btnAdd.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // DisableUI runs before PopulateUI so EditMode is off. The form is then refilled
                // from the grid's current row, dropping the unsaved values.
                ClearForm();
                DisableUI();
                PopulateUI();
            }
        }

        /// <summary>
        /// Gathers every field error into one message box before returning false. Valid amount text
        /// is written back without "$", and empty MPPR and RVU boxes are set to zero, so the
        /// Convert.ToDecimal calls in btnSave_Click parse plain numbers.
        /// </summary>
        private bool IsValid()
        {
            var message = "";
            var mpprAllowable = new Decimal();
            var mpprReimbursement = new Decimal();
            var rvuIndex = new Decimal();
            var reimbursement = new Decimal();
            // This payer row drives both the Medicaid code requirement and, later, the UseMPPR
            // test for the MPPR warning.
            DataRow row = dsInsurance.Tables["TripleIns"].Rows.Find(ctlInsuranceDisplay1.InsuranceID);
            // Medicaid codes are required only for this payer combination; index 0 is treated as
            // "none chosen", so SelectedIndex <= 0 fails.
            if ((int)row["BaseID"] == 1 && (int)row["TypeID"] == 4 && (int)row["MedicaidState"] == 37)
            {
                if (cmbCategoryCode.SelectedIndex <= 0)
                    message += "Medicaid Category Code required\r\n";
                if (cmbRateCode.SelectedIndex <= 0)
                    message += "Medicaid Rate Code required\r\n";
            }
            if (cmbService.SelectedIndex < 0)
                message += "Service required\r\n";
            if (cmbBillable.SelectedIndex < 0)
                message += "Billable Status required\r\n";
            if (dtpcStartDate.Text.Length == 0)
                message += "Effective Date required\r\n";
            else if (!dtpcStartDate.CheckValidDate())
                message += "Invalid Effective Date\r\n";
            // The remainder test against 0.01 rejects more than two decimals. For example,
            // "$12.50" becomes 12.50 and passes, while 12.505 leaves 0.005 and is reported
            // invalid, as is a negative amount or text that will not parse.
            string reimbursementText = txtReimbursement.Text.Replace("$", "");
            if (reimbursementText.Length > 0)
            {
                try
                {
                    reimbursement = Convert.ToDecimal(reimbursementText);
                    if (reimbursement < Decimal.Zero)
                        message += "Invalid Reimbursement Price\r\n";
                    else if (reimbursement % new Decimal(1, 0, 0, false, 2) > Decimal.Zero)
                        message += "Invalid Reimbursement Price\r\n";
                    else
                        txtReimbursement.Text = reimbursementText;
                }
                catch
                {
                    message += "Invalid Reimbursement Price\r\n";
                }
            }
            else
                message += "Reimbursement Price required\r\n";
            // Same rules as the reimbursement price: the value is required, must not be negative
            // and may have at most two decimals.
            string allowableText = txtAllowable.Text.Replace("$", "");
            var allowable = new Decimal();
            if (allowableText.Length > 0)
            {
                try
                {
                    allowable = Convert.ToDecimal(allowableText);
                    if (allowable < Decimal.Zero)
                        message += "Invalid Allowable Price\r\n";
                    else if (allowable % new Decimal(1, 0, 0, false, 2) > Decimal.Zero)
                        message += "Invalid Allowable Price\r\n";
                    else
                        txtAllowable.Text = allowableText;
                }
                catch
                {
                    message += "Invalid Allowable Price\r\n";
                }
            }
            else
                message += "Allowable Price required\r\n";
            // Unlike the two main prices, the MPPR amounts are optional; an empty box becomes 0.00
            // rather than an error.
            string mpprAllowableText = txtMPPRAllowable.Text.Replace("$", "");
            if (mpprAllowableText.Length > 0)
            {
                try
                {
                    mpprAllowable = Convert.ToDecimal(mpprAllowableText);
                    if (mpprAllowable < Decimal.Zero)
                        message += "Invalid MPPR Allowable Price\r\n";
                    else if (mpprAllowable % new Decimal(1, 0, 0, false, 2) > Decimal.Zero)
                        message += "Invalid MPPR Allowable Price\r\n";
                    else
                        txtMPPRAllowable.Text = mpprAllowableText;
                }
                catch
                {
                    message += "Invalid MPPR Allowable Price\r\n";
                }
            }
            else
                txtMPPRAllowable.Text = "0.00";
            string mpprReimbursementText = txtMPPRReimbursementPrice.Text.Replace("$", "");
            if (mpprReimbursementText.Length > 0)
            {
                try
                {
                    mpprReimbursement = Convert.ToDecimal(mpprReimbursementText);
                    if (mpprReimbursement < Decimal.Zero)
                        message += "Invalid MPPR Reimbursement Price\r\n";
                    else if (mpprReimbursement % new Decimal(1, 0, 0, false, 2) > Decimal.Zero)
                        message += "Invalid MPPR Reimbursement Price\r\n";
                    else
                        txtMPPRReimbursementPrice.Text = mpprReimbursementText;
                }
                catch
                {
                    message += "Invalid MPPR Reimbursement Price\r\n";
                }
            }
            else
                txtMPPRReimbursementPrice.Text = "0.00";
            // Stripping "$" here matters because PopulateUI and the edit path fill these boxes
            // with currency-formatted text, and Convert.ToDecimal would fail on the symbol.
            string rvuIndexText = txtRVUIndex.Text.Replace("$", "");
            // The same 0.01 step applies, so an index such as 1.25 passes and 1.255 fails; an
            // empty box becomes 0.0.
            if (rvuIndexText.Length > 0)
            {
                try
                {
                    rvuIndex = Convert.ToDecimal(rvuIndexText);
                    if (rvuIndex < Decimal.Zero)
                        message += "Invalid RVU Index\r\n";
                    else if (rvuIndex % new Decimal(1, 0, 0, false, 2) > Decimal.Zero)
                        message += "Invalid RVU Index\r\n";
                    else
                        txtRVUIndex.Text = rvuIndexText;
                }
                catch
                {
                    message += "Invalid RVU Index\r\n";
                }
            }
            else
                txtRVUIndex.Text = "0.0";
            // Duplicate check runs only when the fields are otherwise valid, and only for a new
            // entry (EditID 0) or an edit whose effective date moved; an edit that keeps its date
            // would otherwise match its own row and be rejected.
            if (message.Length == 0 && (EditID == 0 || EditID > 0 && EditDate != DateTime.Parse(dtpcStartDate.Text)))
            {
                foreach (DataRow pricingRow in dsServicePricing.Tables["TripleService"].Rows)
                {
                    // Uses exact DateTime equality, so the parsed picker date must equal the
                    // stored StartDate, time part included, to count as a duplicate.
                    if ((int)cmbService.SelectedValue == (int)pricingRow["ServiceID"] && DateTime.Parse(dtpcStartDate.Text) == (DateTime)pricingRow["StartDate"])
                    {
                        message += "You have already entered pricing for that Service and Effective date\r\n";
                        break;
                    }
                }
            }
            if (message.Length > 0)
            {
                // Errors block the save, and the form stays in edit mode for correction.
                MessageBox.Show(message);
                return false;
            }
            var warning = "";
            bool mpprAllowableZero = false;
            bool mpprReimbursementZero = false;
            // The MPPR warning needs all three switches: the service's EnforceMPPR flag, the
            // payer's UseMPPR flag and the facility setting read in Initialize. It only warns and
            // never blocks the save, which is why true is returned after it.
            if ((int)dsService.Tables["Service"].Select("ServiceID=" + cmbService.SelectedValue, "", DataViewRowState.CurrentRows)[0]["EnforceMPPR"] == 1 && (int)row["UseMPPR"] == 1 && EnforceMPPR)
            {
                if (mpprAllowable == Decimal.Zero)
                    mpprAllowableZero = true;
                if (mpprReimbursement == Decimal.Zero)
                    mpprReimbursementZero = true;
                // Only both MPPR amounts being zero triggers the warning; one non-zero value is
                // enough.
                if (mpprAllowableZero & mpprReimbursementZero)
                {
                    warning += "Without correction the following errors may cause Billing Exceptions\r\n";
                    warning += "     A value greater than 0 should be provided for MPPR Allowable Price or MPPR Reimbursement Price\r\n";
                }
            }
            if (warning.Length > 0)
            {
                MessageBox.Show(warning, "Pricing Warning...");
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ClearForm();
            EnableUI();
            // EditID 0 marks a new entry for IsValid's duplicate check, TripleServiceUpdate and
            // the grid-move prompt.
            EditID = 0;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var bindingContext = (CurrencyManager)BindingContext[dsServicePricing.Tables["TripleService"]];
            if (bindingContext.Position >= 0)
            {
                if (MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Pricing", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return;
                // The ID is taken from the grid's current row, after the user confirms.
                new Velreto.Server.Maintenance().TripleServiceDelete((int)dsServicePricing.Tables["TripleService"].Rows[bindingContext.Position]["XREFInsuranceServiceLocationID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // The grid is reloaded first, then DisableUI turns off edit and delete if the
                // table is now empty, then PopulateUI shows whichever row is current.
                ResetDataGrid();
                DisableUI();
                PopulateUI();
            }
            else
            {
                MessageBox.Show("You must select a record to delete.");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Besides checking, IsValid rewrites the amount boxes into plain numbers, which the
            // parses in the update call depend on.
            if (!IsValid())
                return;
            // The date kind is forced to Unspecified so the picked calendar date is passed without
            // a local or UTC label. The returned ID is used to reselect the saved row after the
            // grid reloads.
            int tripleID = new Velreto.Server.Maintenance().TripleServiceUpdate(EditID, (int)cmbService.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ctlInsuranceDisplay1.InsuranceID, DateTime.SpecifyKind(DateTime.Parse(dtpcStartDate.Text), DateTimeKind.Unspecified), (int)cmbBillable.SelectedValue, Convert.ToDecimal(txtReimbursement.Text), Convert.ToDecimal(txtAllowable.Text), 0, (int)cmbRateCode.SelectedValue, (int)cmbCategoryCode.SelectedValue, Convert.ToDecimal(txtMPPRAllowable.Text), Convert.ToDecimal(txtMPPRReimbursementPrice.Text), Convert.ToDecimal(txtRVUIndex.Text), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Order matters: the grid is reloaded before PositionGrid so the new or changed row
            // exists, and DisableUI runs before PopulateUI so the cell-change handler is not in
            // edit mode.
            ResetDataGrid();
            ClearForm();
            DisableUI();
            PositionGrid(tripleID);
            PopulateUI();
        }

        /// <summary>
        /// Finds the row with the given XREFInsuranceServiceLocationID and moves the grid's
        /// currency to it; if no row matches, the position is left as it was.
        /// </summary>
        private void PositionGrid(int TripleID)
        {
            var bindingContext = (CurrencyManager)BindingContext[dsServicePricing.Tables["TripleService"]];
            // The index counts rows in table order, matching the currency position; a match in the
            // third row gives position 2.
            int position = 0;
            bool found = false;
            foreach (DataRow row in dsServicePricing.Tables["TripleService"].Rows)
            {
                if ((int)row["XREFInsuranceServiceLocationID"] == TripleID)
                {
                    found = true;
                    break;
                }
                ++position;
            }
            if (!found)
                return;
            bindingContext.Position = position;
        }

        /// <summary>
        /// Moving the grid while editing asks before discarding. Declining moves back to the edited
        /// row, which raises this event again and returns early on the EditID match.
        /// </summary>
        private void dgServicePricing_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!EditMode)
            {
                // Outside edit mode the form simply follows the grid.
                PopulateUI();
            }
            else
            {
                var bindingContext = (CurrencyManager)BindingContext[dsServicePricing.Tables["TripleService"]];
                // For a new entry EditID is 0, which matches no row, so any move while adding
                // prompts.
                if (EditID == (int)dsServicePricing.Tables["TripleService"].Rows[bindingContext.Position]["XREFInsuranceServiceLocationID"])
                    return;
                if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Confirming leaves edit mode first, so PopulateUI shows the row just moved
                    // to.
                    DisableUI();
                    PopulateUI();
                }
                else
                    PositionGrid(EditID);
            }
        }

        private void cmbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any failed cast or lookup, such as when no service is selected, leaves both boxes as
            // they were.
            try
            {
                string filterExpression = "ServiceID=" + ((int)cmbService.SelectedValue).ToString();
                DataRow[] dataRowArray = dsService.Tables["Service"].Select(filterExpression, "", DataViewRowState.CurrentRows);
                if (dataRowArray.Length != 0)
                {
                    txtHCSPCS.Text = dataRowArray[0]["HCPCSCode"].ToString();
                    txtRevenue.Text = dataRowArray[0]["RevenueCode"].ToString();
                }
                else
                {
                    txtHCSPCS.Text = "";
                    txtRevenue.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the service list for the chosen group (xServiceID 1 rows under that parent),
        /// sorted by name.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no group chosen, the service list is left as it is.
            if (cmbGroup.SelectedIndex < 0)
                return;
            string str = "";
            int num;
            try
            {
                // A failed cast gives parent 0, as in Initialize.
                num = (int)cmbGroup.SelectedValue;
            }
            catch
            {
                num = 0;
            }
            string filter = str + "xServiceID = 1 AND ParentID = " + num;
            var dataView = new DataView(dsService.Tables["Service"], filter, "ServiceIDName", DataViewRowState.CurrentRows);
            // Replacing the data source changes the service selection, so a service must be chosen
            // after the group.
            cmbService.DataSource = dataView;
            cmbService.ValueMember = "ServiceID";
            cmbService.DisplayMember = "ServiceIDName";
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            var copyPricing = new FormCopyPricing();
            // The wait cursor covers only the dialog's Initialize call and is reset before the
            // dialog is shown.
            Cursor.Current = Cursors.WaitCursor;
            // The third argument is passed as 0.
            copyPricing.Initialize(ctlInsuranceDisplay1.Text, ctlInsuranceDisplay1.InsuranceID, 0);
            copyPricing.StartPosition = FormStartPosition.CenterParent;
            Cursor.Current = Cursors.Default;
            // Shown modally, owned by the parent form.
            copyPricing.ShowDialog(ParentForm);
        }

        private void btnCalcReimb_Click(object sender, EventArgs e)
        {
            try
            {
                // Fills in reimbursement as 80% of allowable, for example $125.00 becomes $100.00.
                // Text that will not parse leaves the box unchanged.
                Decimal num = 0.80m * Convert.ToDecimal(txtAllowable.Text.Replace("$", ""));
                txtReimbursement.Text = num.ToString("C");
            }
            catch
            {
            }
        }

        private void btnCalcMPPRReimb_Click(object sender, EventArgs e)
        {
            try
            {
                // Applies the same 80% rule to the MPPR amounts, for example $50.00 allowable
                // gives $40.00 reimbursement. Text that will not parse leaves the box unchanged.
                Decimal num = 0.80m * Convert.ToDecimal(txtMPPRAllowable.Text.Replace("$", ""));
                txtMPPRReimbursementPrice.Text = num.ToString("C");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The chosen plan is applied only when the dialog returns OK, then the label and buttons
        /// are refreshed.
        /// </summary>
        private void btnPlanPricing_Click(object sender, EventArgs e)
        {
            var privatePlans = new frmPrivatePlans();
            // The dialog starts from the cached insurance table and the current plan ID.
            privatePlans.Initialize(dtPrivate, ListPricePlanID);
            privatePlans.Visible = false;
            privatePlans.ShowDialog(this);
            if (privatePlans.DialogResult != DialogResult.OK)
                return;
            // The new ID replaces the facility value read in Initialize, and ShowListPricePlan
            // redraws the label and button icon from it.
            ListPricePlanID = privatePlans.ListPricePlanID;
            ShowListPricePlan();
        }
    }
}
