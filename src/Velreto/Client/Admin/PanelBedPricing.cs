/*
 * Shows and maintains bed and accommodation pricing rows for one facility, filtered by the
 * insurance and service the user picks, and saves changes through server maintenance calls.
 * Initialize must run first. It checks access, binds the lookup combo boxes from cached datasets,
 * and only then sets bInit, which lets the selection handlers reload the grid through
 * ResetDataGrid. Moving the grid's current row calls PopulateUI, which copies that row into the
 * read-only edit group. Add and Edit switch the panel into edit mode through EnableUI, and Save
 * runs IsValid, calls the server update, reloads the grid and selects the saved row again. The
 * handlers share dsServicePricing, EditID, EditMode and bInit, and each path ends with DisableUI
 * so the buttons match the current data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Telerik.WinControls.UI;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Admin panel for bed and accommodation prices per insurance and service. A grid lists the
	/// effective-dated rows for the selected insurance and service, and an edit group below it is
	/// enabled only while a record is being added or edited.
	/// </summary>
	public class PanelBedPricing : CustomUserControl
	{
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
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
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private DataGridCustom dgServicePricing;
		private DataSet dsServicePricing;
		private DataSet dsInsurance;
		/// <summary>
		/// Key of the record in the edit group. btnEdit_Click sets it from the grid row and
		/// btnAdd_Click sets it to 0. IsValid uses it to skip the record itself in the duplicate
		/// check, btnSave_Click passes it to the update, and the grid handler compares against it.
		/// </summary>
		private int EditID;
		/// <summary>
		/// Starts false, and Initialize sets it to true only after every combo box is bound.
		/// </summary>
		private bool bInit = false;
		private CustomComboBox cmbAccomodation;
		private Label label2;
		private DateTimePickerCustom dtpcStartDate;
		private DateTime EditDate;
		private Label label3;
		private CustomComboBox cmbRateCode;
		private CustomComboBox cmbCategoryCode;
		private Label label4;
		private GroupBox groupBox1;
		/// <summary>
		/// True from EnableUI until DisableUI. CheckEditMode reports it, and the grid handler uses
		/// it to decide whether to prompt.
		/// </summary>
		private bool EditMode;
		private Velreto.Client.Common.VelretoButton btnCopy;
		private ctlInsuranceDisplay ctlInsuranceDisplay1;
		/// <summary>
		/// Copy of the insurance selection, with 0 for none, set by the insurance handler and
		/// passed to the quick entry form. The other methods read ctlInsuranceDisplay1.InsuranceID
		/// directly.
		/// </summary>
		private int InsuranceID;
		const int F4DefaultInsurance = 7;
		/// <summary>
		/// Used to filter the QuickEntry rows and as one of the two insurances named in the plan
		/// label.
		/// </summary>
		private const int F4InsuranceID = 4;
		private const int SepMenuRecord = 7;
		/// <summary>
		/// Access level that CheckAccess must return for the panel to open.
		/// </summary>
		private const int FullAccess = 2;
		/// <summary>
		/// This BaseID and the TypeID below together decide when the Medicaid code combo boxes are
		/// enabled (EnableUI) and required (IsValid).
		/// </summary>
		private const int MedicaidBaseID = 1;
		private const int MedicaidHcsEnhancedTypeID = 4;
		/// <summary>
		/// Compared with the insurance row's MedicaidState in IsValid.
		/// </summary>
		private const int GeorgiaServiceStateID = 37;
		private Label txtListPricePlan;
		private VelretoButton btnPlanPricing;
		/// <summary>
		/// List price plan for this facility. 0 means none. It is read from facility attributes in
		/// Initialize or set by the plan dialog.
		/// </summary>
		private int ListPricePlanID;
		/// <summary>
		/// Cached insurance table. ShowListPricePlan sets it, and it is handed to the plan dialog,
		/// which can only open after ShowListPricePlan has made its button visible.
		/// </summary>
		private DataTable dtPrivate;
		private VelretoButton btnQuickEntry;
		/// <summary>
		/// Set by ResetDataGrid and read by DisableUI to show or hide Quick Entry.
		/// </summary>
		private bool hasSubplans;
		private System.ComponentModel.Container components = null;

		public PanelBedPricing()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Always returns true, so callers are never blocked from leaving the panel.
		/// </summary>
		public bool SaveChanges()
		{
			//no persisted changes, only for caching so no check needed
			return true;
		}

		/// <summary>
		/// Lets the host ask whether an add or edit is in progress.
		/// </summary>
		public bool CheckEditMode()
		{
			return EditMode;
		}

		/// <summary>
		/// Reloads dsServicePricing from the server for the facility, insurance and service,
		/// refreshes hasSubplans and rebinds the grid. Callers run DisableUI after this, because
		/// DisableUI reads both values.
		/// </summary>
		public void ResetDataGrid()
		{
			Velreto.Server.Maintenance ord = new Velreto.Server.Maintenance();

			// No insurance selection (int.MinValue) is sent as 0.
			int insuranceid=0;
			if (ctlInsuranceDisplay1.InsuranceID > int.MinValue)
			{
				insuranceid=ctlInsuranceDisplay1.InsuranceID;
			}
			// With no service selected, 0 is sent.
			int serviceid=0;
			if (cmbService.SelectedIndex > -1)
			{
				serviceid=(int)cmbService.SelectedValue;
			}
			dsServicePricing = ord.TripleBedSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, insuranceid, serviceid,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) ;

			// Quick Entry is offered only when the result holds QuickEntry rows for xInsuranceID
			// 4.
			this.hasSubplans = false;
			if (dsServicePricing.Tables.Contains("QuickEntry") &&
				dsServicePricing.Tables["QuickEntry"].Select("xInsuranceID = " + F4InsuranceID).Length > 0)
			{
				this.hasSubplans = true;
			}

			//Set up Grid
			//Display Grid
			if (dgServicePricing.TableStyles.Count == 0)
			{
				// The grid style is built only once per panel. Its MappingName must equal the
				// bound table's name ("TripleBed"), or the grid ignores these column styles.
				DataGridTableStyle ts1 = new DataGridTableStyle();
				ts1.RowHeadersVisible = false;
				ts1.MappingName = "TripleBed";
				DataGridColumnStyle TextCol0 = new DataGridTextBoxColumnCustom();
				TextCol0.MappingName = "Accomodation";
				TextCol0.HeaderText = "Accommodation";
				TextCol0.Width = 252;
				DataGridColumnStyle TextCol2 = new DataGridShortDateColumn();
				TextCol2.MappingName = "StartDate";
				TextCol2.HeaderText = "Effective Date";
				TextCol2.Width = 102;
				DataGridColumnStyle TextCol4 = new DataGridMoneyColumn();
				TextCol4.MappingName = "ReimbursementPrice";
				TextCol4.HeaderText = "Reimbursement";
				TextCol4.Width = 102;
				DataGridColumnStyle TextCol5 = new DataGridTextBoxColumnCustom();
				TextCol5.MappingName = "Billable";
				TextCol5.HeaderText = "Billable Status";
				TextCol5.Width = 146;
				DataGridColumnStyle TextCol3 = new DataGridMoneyColumn();
				TextCol3.MappingName = "Allowable";
				TextCol3.HeaderText = "Allowable";
				TextCol3.Width = 102;

				// The order of these calls sets the column order on screen: accommodation,
				// effective date, reimbursement, billable status, allowable.
				AddGridColumn(TextCol0,ts1);
				AddGridColumn(TextCol2,ts1);
				AddGridColumn(TextCol4,ts1);
				AddGridColumn(TextCol5,ts1);
				AddGridColumn(TextCol3,ts1);
				dgServicePricing.TableStyles.Add(ts1);
			}
			// Clearing DataSource first makes the grid rebind even though the table name is
			// unchanged.
			dgServicePricing.DataSource = null;
			dgServicePricing.DataSource = dsServicePricing.Tables["TripleBed"];
		}

		/// <summary>
		/// Returns false and hides the panel for users without full access. Otherwise it binds the
		/// lookups, resets the insurance choice and leaves the panel read-only with an empty grid.
		/// </summary>
		public bool Initialize()
		{
			// Anything below full access hides the panel and reports failure to the caller.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Bed Pricing", "", 0, true) != FullAccess)
			{
				this.Visible = false;
				return false;
			}

			// While bInit is false, the selection handlers do nothing. This stops binding the
			// combo boxes below from triggering grid loads before everything is set up.
			bInit = false;
			// Hides the SepMenuRecord entry in the insurance selector.
			ctlInsuranceDisplay1.SetRecordVisible(SepMenuRecord, false) ;

			// use the bed pricing list price plan from organization attributes
			DataRow[] fcArr = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"].Select(
				"FacilityID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID);
			// A missing or null ListPricePlanID is ignored, leaving the current value (0 unless it
			// was set earlier).
			if (fcArr.GetLength(0) > 0)
				try { ListPricePlanID = (int)fcArr[0]["ListPricePlanID"]; }
				catch { }

			//
			//Populate Lists
			//

			Velreto.Server.Maintenance ord = new Velreto.Server.Maintenance();
			// This insurance table supplies the BaseID, TypeID and MedicaidState lookups used
			// later.
			this.dsInsurance = ord.TripleInsSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// The primary key is required for the Rows.Find calls in EnableUI, IsValid and
			// btnQuickEntry_Click.
			dsInsurance.Tables["TripleIns"].PrimaryKey = new DataColumn[]{dsInsurance.Tables["TripleIns"].Columns["InsuranceID"]};

			// The empty filter and sort keep all current rows, in table order.
			DataView dv = new DataView(((DataSet)Cache.GetCacheObject("BillingSupport")).Tables["xMedicaidCategoryCode"],
				"", "", DataViewRowState.CurrentRows);

			cmbCategoryCode.DataSource = dv;
			cmbCategoryCode.ValueMember = "xMedicaidCategoryCodeID";
			cmbCategoryCode.DisplayMember = "Description";

			DataView dv2 = new DataView(((DataSet)Cache.GetCacheObject("BillingSupport")).Tables["xMedicaidRateCode"],
				"", "", DataViewRowState.CurrentRows);
			cmbRateCode.DataSource = dv2;
			cmbRateCode.ValueMember = "xMedicaidRateCodeID";
			cmbRateCode.DisplayMember = "Description";

			cmbBillable.DataSource = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xBillableStatus"];
			cmbBillable.ValueMember = "xBillableStatusID";
			cmbBillable.DisplayMember = "Description";

			string sFilter = "";

			// Only accommodations whose ID is at least the Undefined lookup value are offered.
			DataView dv3 = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["xAccomodation"],
				"xAccomodationID >= " + (int)Velreto.Client.Common.Lookup.xAccomodation.Undefined, "", DataViewRowState.CurrentRows);
			cmbAccomodation.DataSource = dv3;
			cmbAccomodation.ValueMember = "xAccomodationID";
			cmbAccomodation.DisplayMember = "Description";

			//Load Service Type List
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == (int)Velreto.Client.Common.Lookup.xFacilityType.HomeCare)
			{
				// Home care offers only the homecare bed service.
				sFilter = "xServiceID = " + (int)Velreto.Client.Common.Lookup.xServices.HomecareBedService;
			}
			else
			{
				//override standard residential service types. Need adult dayhabilitation.
				sFilter = "(ParentID = " + (int)Velreto.Client.Common.Lookup.xParentServices.LongTermResidential + " AND ServiceID <> " + (int)Velreto.Client.Common.Lookup.xServices.Independent + ") OR ServiceID = " + (int)Velreto.Client.Common.Lookup.xServices.FacilityBasedAdultDayHab + " OR ServiceID = " + (int)Velreto.Client.Common.Lookup.xServices.CommunityDayHabilitation;
			}
			// The service list is sorted by ServiceID, and the sFilter chosen above limits which
			// services appear.
			DataView dv4 = new DataView(((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["Service"],
				sFilter, "ServiceID", DataViewRowState.CurrentRows);

			cmbService.DataSource = dv4;
			cmbService.ValueMember = "ServiceID";
			cmbService.DisplayMember = "ServiceIDName";

			// Handlers become active from here on, so the insurance reset below and later
			// selections reload the grid.
			bInit = true;
			ctlInsuranceDisplay1.InsuranceID = 0;
			this.btnPlanPricing.Visible = false;
			this.txtListPricePlan.Visible = false;

			// The grid stays unbound until an insurance or service selection reloads it.
			dgServicePricing.DataSource = null;
			// ClearForm and then DisableUI leave the edit group empty and read-only. Because the
			// insurance ID is now 0, DisableUI also turns off Add, Edit, Delete and Copy.
			ClearForm();
			DisableUI();
			this.Visible = true;

			return true;
		}

		private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
		{
			ts.GridColumnStyles.Add(cs);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBedPricing));
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.lblInsurance = new System.Windows.Forms.Label();
            this.dgServicePricing = new Velreto.Client.Common.DataGridCustom();
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.lblService = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblBillable = new System.Windows.Forms.Label();
            this.cmbBillable = new Velreto.Client.Common.CustomComboBox();
            this.txtReimbursement = new System.Windows.Forms.TextBox();
            this.lblReimbursement = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAllowable = new System.Windows.Forms.TextBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.cmbAccomodation = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpcStartDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRateCode = new Velreto.Client.Common.CustomComboBox();
            this.cmbCategoryCode = new Velreto.Client.Common.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCopy = new Velreto.Client.Common.VelretoButton();
            this.ctlInsuranceDisplay1 = new Velreto.Client.Common.ctlInsuranceDisplay();
            this.txtListPricePlan = new System.Windows.Forms.Label();
            this.btnPlanPricing = new Velreto.Client.Common.VelretoButton();
            this.btnQuickEntry = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgServicePricing)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 96);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 96);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 96);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblInsurance
            // 
            this.lblInsurance.Location = new System.Drawing.Point(16, 16);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Size = new System.Drawing.Size(64, 16);
            this.lblInsurance.TabIndex = 3;
            this.lblInsurance.Text = "Insurance:";
            // 
            // dgServicePricing
            // 
            this.dgServicePricing.AllowSorting = false;
            this.dgServicePricing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dgServicePricing.BackColor = System.Drawing.Color.White;
            this.dgServicePricing.BackgroundColor = System.Drawing.Color.White;
            this.dgServicePricing.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgServicePricing.CaptionVisible = false;
            this.dgServicePricing.DataMember = "";
            this.dgServicePricing.EpisodeNumber = "";
            this.dgServicePricing.FlatMode = true;
            this.dgServicePricing.ForeColor = System.Drawing.Color.Black;
            this.dgServicePricing.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgServicePricing.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgServicePricing.Location = new System.Drawing.Point(8, 128);
            this.dgServicePricing.MultipleEpisodes = false;
            this.dgServicePricing.MultiSelect = false;
            this.dgServicePricing.Name = "dgServicePricing";
            this.dgServicePricing.PanelName = "";
            this.dgServicePricing.ParentRowsVisible = false;
            this.dgServicePricing.ReadOnly = true;
            this.dgServicePricing.RowHeadersVisible = false;
            this.dgServicePricing.SelectionBackColor = System.Drawing.Color.White;
            this.dgServicePricing.SelectionForeColor = System.Drawing.Color.Black;
            this.dgServicePricing.Size = new System.Drawing.Size(704, 268);
            this.dgServicePricing.TabIndex = 4;
            this.dgServicePricing.TabStop = false;
            this.dgServicePricing.CurrentCellChanged += new System.EventHandler(this.dgServicePricing_CurrentCellChanged);
            // 
            // cmbService
            // 
            this.cmbService.AccessibleName = "Service";
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(80, 56);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(128, 21);
            this.cmbService.TabIndex = 1;
            this.cmbService.SelectedIndexChanged += new System.EventHandler(this.cmbService_SelectedIndexChanged);
            // 
            // lblService
            // 
            this.lblService.Location = new System.Drawing.Point(16, 56);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(56, 16);
            this.lblService.TabIndex = 6;
            this.lblService.Text = "Service:";
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(288, 24);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(80, 23);
            this.lblStartDate.TabIndex = 9;
            this.lblStartDate.Text = "Effective Date";
            // 
            // lblBillable
            // 
            this.lblBillable.Location = new System.Drawing.Point(488, 24);
            this.lblBillable.Name = "lblBillable";
            this.lblBillable.Size = new System.Drawing.Size(80, 16);
            this.lblBillable.TabIndex = 10;
            this.lblBillable.Text = "Billable Status";
            // 
            // cmbBillable
            // 
            this.cmbBillable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBillable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillable.Location = new System.Drawing.Point(568, 24);
            this.cmbBillable.Name = "cmbBillable";
            this.cmbBillable.Size = new System.Drawing.Size(120, 21);
            this.cmbBillable.TabIndex = 2;
            // 
            // txtReimbursement
            // 
            this.txtReimbursement.Location = new System.Drawing.Point(136, 64);
            this.txtReimbursement.MaxLength = 15;
            this.txtReimbursement.Name = "txtReimbursement";
            this.txtReimbursement.Size = new System.Drawing.Size(72, 20);
            this.txtReimbursement.TabIndex = 3;
            // 
            // lblReimbursement
            // 
            this.lblReimbursement.Location = new System.Drawing.Point(16, 64);
            this.lblReimbursement.Name = "lblReimbursement";
            this.lblReimbursement.Size = new System.Drawing.Size(120, 23);
            this.lblReimbursement.TabIndex = 13;
            this.lblReimbursement.Text = "Reimbursement Price";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(232, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "Allowable Price";
            // 
            // txtAllowable
            // 
            this.txtAllowable.Location = new System.Drawing.Point(320, 64);
            this.txtAllowable.MaxLength = 15;
            this.txtAllowable.Name = "txtAllowable";
            this.txtAllowable.Size = new System.Drawing.Size(72, 20);
            this.txtAllowable.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(522, 138);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(608, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbAccomodation
            // 
            this.cmbAccomodation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAccomodation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccomodation.Location = new System.Drawing.Point(112, 24);
            this.cmbAccomodation.Name = "cmbAccomodation";
            this.cmbAccomodation.Size = new System.Drawing.Size(160, 21);
            this.cmbAccomodation.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.TabIndex = 19;
            this.label2.Text = "Accommodation";
            // 
            // dtpcStartDate
            // 
            this.dtpcStartDate.AccessibleName = "Effective Date";
            this.dtpcStartDate.Location = new System.Drawing.Point(368, 24);
            this.dtpcStartDate.LowCalendar = ((short)(0));
            this.dtpcStartDate.MonthOnly = false;
            this.dtpcStartDate.Name = "dtpcStartDate";
            this.dtpcStartDate.Size = new System.Drawing.Size(104, 24);
            this.dtpcStartDate.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 23);
            this.label3.TabIndex = 21;
            this.label3.Text = "Medicaid Rate Code";
            // 
            // cmbRateCode
            // 
            this.cmbRateCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRateCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRateCode.Location = new System.Drawing.Point(136, 104);
            this.cmbRateCode.Name = "cmbRateCode";
            this.cmbRateCode.Size = new System.Drawing.Size(152, 21);
            this.cmbRateCode.TabIndex = 5;
            // 
            // cmbCategoryCode
            // 
            this.cmbCategoryCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCategoryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoryCode.Location = new System.Drawing.Point(464, 104);
            this.cmbCategoryCode.Name = "cmbCategoryCode";
            this.cmbCategoryCode.Size = new System.Drawing.Size(104, 21);
            this.cmbCategoryCode.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(328, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "Medicaid Category Code";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lblBillable);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbRateCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpcStartDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbBillable);
            this.groupBox1.Controls.Add(this.lblReimbursement);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtAllowable);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.cmbAccomodation);
            this.groupBox1.Controls.Add(this.cmbCategoryCode);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.lblStartDate);
            this.groupBox1.Controls.Add(this.txtReimbursement);
            this.groupBox1.Location = new System.Drawing.Point(8, 408);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(704, 176);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCopy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Icon = "";
            this.btnCopy.Location = new System.Drawing.Point(622, 96);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ReadOnlyDisabled = false;
            this.btnCopy.Size = new System.Drawing.Size(90, 26);
            this.btnCopy.TabIndex = 7;
            this.btnCopy.Text = "Copy Pricing";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // ctlInsuranceDisplay1
            // 
            this.ctlInsuranceDisplay1.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceDisplay1.AllowedInsuranceIDSelections")));
            this.ctlInsuranceDisplay1.DefaultToAll = false;
            this.ctlInsuranceDisplay1.FacilityID = int.MinValue;
            this.ctlInsuranceDisplay1.ForceSubplansVisible = true;
            this.ctlInsuranceDisplay1.InsuranceID = int.MinValue;
            this.ctlInsuranceDisplay1.Location = new System.Drawing.Point(80, 10);
            this.ctlInsuranceDisplay1.Name = "ctlInsuranceDisplay1";
            this.ctlInsuranceDisplay1.PayorsDeprecated = null;
            this.ctlInsuranceDisplay1.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceDisplay1.RemovedInsuranceIDs")));
            this.ctlInsuranceDisplay1.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceDisplay1.RestrictedInsuranceIDSelections")));
            this.ctlInsuranceDisplay1.Size = new System.Drawing.Size(382, 29);
            this.ctlInsuranceDisplay1.TabIndex = 8;
            this.ctlInsuranceDisplay1.InsuranceSelected += new Velreto.Client.Common.IntegerValueEventHandler(this.ctlInsuranceDisplay1_InsuranceSelected);
            // 
            // txtListPricePlan
            // 
            this.txtListPricePlan.AutoSize = true;
            this.txtListPricePlan.Location = new System.Drawing.Point(609, 18);
            this.txtListPricePlan.Name = "txtListPricePlan";
            this.txtListPricePlan.Size = new System.Drawing.Size(0, 13);
            this.txtListPricePlan.TabIndex = 15;
            this.txtListPricePlan.Visible = false;
            // 
            // btnPlanPricing
            // 
            this.btnPlanPricing.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPlanPricing.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlanPricing.Icon = "followup_r_24";
            this.btnPlanPricing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlanPricing.Location = new System.Drawing.Point(468, 8);
            this.btnPlanPricing.Name = "btnPlanPricing";
            this.btnPlanPricing.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnPlanPricing.ReadOnlyDisabled = false;
            this.btnPlanPricing.Size = new System.Drawing.Size(135, 32);
            this.btnPlanPricing.TabIndex = 14;
            this.btnPlanPricing.Text = "Use Plan Pricing";
            this.btnPlanPricing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPlanPricing.UseVisualStyleBackColor = false;
            this.btnPlanPricing.Visible = false;
            this.btnPlanPricing.Click += new System.EventHandler(this.btnPlanPricing_Click);
            // 
            // btnQuickEntry
            // 
            this.btnQuickEntry.AccessibleName = "Quick Entry Button";
            this.btnQuickEntry.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuickEntry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickEntry.Icon = "edit_24";
            this.btnQuickEntry.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuickEntry.Location = new System.Drawing.Point(251, 93);
            this.btnQuickEntry.Name = "btnQuickEntry";
            this.btnQuickEntry.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnQuickEntry.ReadOnlyDisabled = true;
            this.btnQuickEntry.Size = new System.Drawing.Size(110, 32);
            this.btnQuickEntry.TabIndex = 16;
            this.btnQuickEntry.Text = "Quick Entry";
            this.btnQuickEntry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuickEntry.UseVisualStyleBackColor = false;
            this.btnQuickEntry.Visible = false;
            this.btnQuickEntry.Click += new System.EventHandler(this.btnQuickEntry_Click);
            // 
            // PanelBedPricing
            // 
            this.Controls.Add(this.btnQuickEntry);
            this.Controls.Add(this.txtListPricePlan);
            this.Controls.Add(this.btnPlanPricing);
            this.Controls.Add(this.ctlInsuranceDisplay1);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.cmbService);
            this.Controls.Add(this.dgServicePricing);
            this.Controls.Add(this.lblInsurance);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Name = "PanelBedPricing";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgServicePricing)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Fills the edit group from the grid's current row, found through the CurrencyManager for
		/// the TripleBed table. With no current row (Position -1), the form stays cleared.
		/// </summary>
		private void PopulateUI()
		{
			CurrencyManager cur = (CurrencyManager)this.BindingContext[dsServicePricing.Tables["TripleBed"]];
			ClearForm();

			if (cur.Position >= 0)
			{
				// Indexing the table by the currency position relies on the grid showing rows in
				// table order. The grid has AllowSorting = false, which keeps the two in step.
				DataRow dr=dsServicePricing.Tables["TripleBed"].Rows[cur.Position];
				EditDate=System.Convert.ToDateTime(dr["StartDate"]);
				cmbBillable.SelectedValue=(int)dr["xBillableStatusID"];
				cmbAccomodation.SelectedValue=(int)dr["xAccomodationID"];
				// The date is written as MM/dd/yyyy text, which IsValid and btnSave_Click later
				// parse back with DateTime.Parse.
				dtpcStartDate.Text =((DateTime)dr["StartDate"]).ToString("MM/dd/yyyy");
				// "C" adds the currency symbol. For example, 125.5 shows as "$125.50" under a US
				// culture, and IsValid strips the "$" again before parsing.
				txtAllowable.Text =((decimal)dr["Allowable"]).ToString("C");
				txtReimbursement.Text =((decimal)dr["ReimbursementPrice"]).ToString("C");
				// A missing or non-integer code falls back to index 0, the same state ClearForm
				// sets.
				try{cmbRateCode.SelectedValue=(int)dr["xMedicaidRateCodeID"];}
				catch{cmbRateCode.SelectedIndex=0;}
				try{cmbCategoryCode.SelectedValue=(int)dr["xMedicaidCategoryCodeID"];}
				catch{cmbCategoryCode.SelectedIndex=0;}
			}
			return;
		}

		/// <summary>
		/// Puts the selected row into edit mode. EditID comes from the current grid row, and the
		/// fields are filled from a single-record server read.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dsServicePricing.Tables["TripleBed"]];
			if (cm.Position >= 0)
			{
				// EditID is set first, so it holds the edited record while IsValid and the grid
				// handler run.
				EditID = (int)dsServicePricing.Tables["TripleBed"].Rows[cm.Position]["XREFInsuranceServiceLocationID"];
				ClearForm();
				EnableUI();

				Velreto.Server.Maintenance pro = new Velreto.Server.Maintenance();
				// The edit form is filled from a fresh single-record read, not from the grid row.
				DataSet ds = pro.TripleSingleSelect(EditID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				EditDate=System.Convert.ToDateTime(ds.Tables["TripleSingle"].Rows[0]["StartDate"]);
				// The single-record table names the billable column "Billable", while grid rows
				// use xBillableStatusID.
				cmbBillable.SelectedValue=ds.Tables["TripleSingle"].Rows[0]["Billable"];
				cmbAccomodation.SelectedValue=ds.Tables["TripleSingle"].Rows[0]["xAccomodationID"];
				dtpcStartDate.Text =((DateTime)ds.Tables["TripleSingle"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy");
				txtAllowable.Text =((decimal)ds.Tables["TripleSingle"].Rows[0]["Allowable"]).ToString("C");
				txtReimbursement.Text =((decimal)ds.Tables["TripleSingle"].Rows[0]["ReimbursementPrice"]).ToString("C");
				// If a code cannot be set, the error is ignored and the combo box keeps index 0
				// from ClearForm.
				try{cmbRateCode.SelectedValue=ds.Tables["TripleSingle"].Rows[0]["xMedicaidRateCodeID"];}
				catch{}
				try{cmbCategoryCode.SelectedValue=ds.Tables["TripleSingle"].Rows[0]["xMedicaidCategoryCodeID"];}
				catch{}
			}
			else
			{
				MessageBox.Show("You must select a record to edit.");
			}
		}

		/// <summary>
		/// int.MinValue from the insurance control means no selection and is stored as 0.
		/// </summary>
		private void ctlInsuranceDisplay1_InsuranceSelected(object sender, IntegerValueEventArgs e)
		{
			// Ignored until Initialize has bound the lists.
			if(bInit)
			{
				if (ctlInsuranceDisplay1.InsuranceID==int.MinValue)
				{
					InsuranceID=0;
				}
				else
				{
					InsuranceID=ctlInsuranceDisplay1.InsuranceID;
				}

				// Insurance 7 is priced through a list price plan rather than by manual entry.
				if (InsuranceID == F4DefaultInsurance)
				{
					ShowListPricePlan();
				}
				else
				{
					this.btnPlanPricing.Visible = false;
					this.txtListPricePlan.Visible = false;
				}

				// The grid is reloaded before DisableUI, because DisableUI reads hasSubplans and
				// the row count. DisableUI runs after ShowListPricePlan and keeps the manual
				// buttons off while the plan label is visible.
				ResetDataGrid();

				DisableUI();
				ClearForm();
				PopulateUI();
			}
		}

		/// <summary>
		/// Shows the plan button and, when a plan is set, a label naming the two insurances, and
		/// keeps manual editing off.
		/// </summary>
		private void ShowListPricePlan()
		{
			this.btnPlanPricing.Visible = true;
			this.txtListPricePlan.Visible = true;

			dtPrivate = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["Insurance"];

			// With no plan chosen, only the button is shown and the panel returns to the normal
			// read-only state.
			if (ListPricePlanID==0)
			{
				// The icon shows whether a plan is already chosen.
				btnPlanPricing.Icon = "followup_r_24";
				txtListPricePlan.Text = "";
				txtListPricePlan.Visible = false;
				DisableUI();
			}
			else
			{
				btnPlanPricing.Icon = "go_24";
				// Selects the two insurance rows whose names make up the label.
				DataRow[] drprivate = dtPrivate.Select("InsuranceID = " + F4InsuranceID +
													   " OR InsuranceID = " + ListPricePlanID, "xInsuranceID ASC");
				
				// The rows are sorted by xInsuranceID ascending, so the two names always join in
				// the same order ("first/second") whichever of the two IDs is larger.
				this.txtListPricePlan.Text = drprivate[0]["Name"].ToString() + "/" + drprivate[1]["Name"].ToString();
				// While a plan is in use, manual add, edit, delete and copy stay off.
				this.btnAdd.Enabled = this.btnEdit.Enabled = this.btnDelete.Enabled = this.btnCopy.Enabled = false;

			}
		}

		/// <summary>
		/// Each combo box's bound list is moved to its first item and then the visible selection is
		/// cleared. This leaves SelectedIndex at -1, which IsValid reports as missing.
		/// </summary>
		private void ClearForm()
		{
			//clear comboxes
			((CurrencyManager)cmbBillable.BindingContext[cmbBillable.DataSource]).Position=0;
			cmbBillable.SelectedIndex=-1;
			((CurrencyManager)cmbAccomodation.BindingContext[cmbAccomodation.DataSource]).Position=0;
			cmbAccomodation.SelectedIndex=-1;
			dtpcStartDate.Text ="";
			txtAllowable.Text ="";
			txtReimbursement.Text="";
			// Index 0 is treated as "no code"; IsValid treats index <= 0 as missing.
			cmbCategoryCode.SelectedIndex=0;
			cmbRateCode.SelectedIndex=0;
		}

		/// <summary>
		/// Leaves edit mode and makes every edit field read-only. The list buttons are enabled only
		/// with a real insurance selected and no active list plan, and Edit and Delete stay off
		/// when the grid has no rows.
		/// </summary>
		private void DisableUI()
		{
			EditMode=false;
			cmbBillable.Enabled = false;

			txtAllowable.ReadOnly = true;
			txtAllowable.TabStop = false;
			txtReimbursement.ReadOnly = true;
			txtReimbursement.TabStop = false;
			btnCancel.Enabled = false;
			btnSave.Enabled = false;
			dtpcStartDate.SetReadOnly(true);
			cmbAccomodation.Enabled = false;
			cmbRateCode.Enabled = false;
			cmbCategoryCode.Enabled = false;

			// EnableUI disables the insurance selector, so it is turned back on here.
			ctlInsuranceDisplay1.Enabled = true;
			// A visible plan label means list plan pricing is active, so the manual buttons stay
			// disabled.
			if(ctlInsuranceDisplay1.InsuranceID > 0 && !this.txtListPricePlan.Visible)
			{
				// cmbService is re-enabled only in this branch. In the other branch it keeps its
				// current state.
				cmbService.Enabled = true;
				btnAdd.Enabled = true;
				btnEdit.Enabled = true;
				btnDelete.Enabled = true;
				btnCopy.Enabled = true;
				
				// Only show the Quick Entry button if the insurance selected has sub-plans
				if (this.hasSubplans)
				{
					this.btnQuickEntry.Visible = true;
					this.btnQuickEntry.Enabled = true;
				}
				else
				{
					this.btnQuickEntry.Visible = false;
				}
			}
			else
			{
				btnAdd.Enabled = false;
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
				btnCopy.Enabled = false;
				this.btnQuickEntry.Visible = false;
			}

			// Nothing to edit or delete when no entries are present
			if (this.dsServicePricing == null || this.dsServicePricing.Tables["TripleBed"].Rows.Count <= 0)
			{
				// This runs after the branch above, so it overrides it even when an insurance is
				// selected.
				btnDelete.Enabled = false;
				btnEdit.Enabled = false;
			}
			return;
		}

		/// <summary>
		/// Enters edit mode. It unlocks the price, billable and date fields, and the accommodation
		/// and Medicaid code fields only where they apply. It locks the insurance, service and list
		/// buttons so the selection cannot change while the edit is open.
		/// </summary>
		private void EnableUI()
		{
			EditMode=true;
			cmbBillable.Enabled = true;
			txtAllowable.ReadOnly = false;
			txtAllowable.TabStop = true;
			txtReimbursement.ReadOnly = false;
			txtReimbursement.TabStop = true;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;

			dtpcStartDate.SetReadOnly(false);

			// For home care, the accommodation combo box stays disabled.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType != (int)Velreto.Client.Common.Lookup.xFacilityType.HomeCare)
			{
				// Only these services take an accommodation. The same list is used in IsValid and
				// btnSave_Click, and all three must stay in step.
				switch ((int)cmbService.SelectedValue)
				{
					case (int)Velreto.Client.Common.Lookup.xServices.ResidentialBedService :
					case (int)Velreto.Client.Common.Lookup.xServices.ApartmentBedService :
					case (int)Velreto.Client.Common.Lookup.xServices.ContractedBedService :
					case (int)Velreto.Client.Common.Lookup.xServices.InterpretativeService :
					case (int)Velreto.Client.Common.Lookup.xServices.SupportedEmploymentNonVocational :
					case (int)Velreto.Client.Common.Lookup.xServices.SupportedEmploymentVocational :
					case (int)Velreto.Client.Common.Lookup.xServices.FacilityBasedAdultDayHab :
						cmbAccomodation.Enabled = true;
						break;
					default :
						break;
				}
			}

			// EnableUI needs a selected insurance that is present in TripleIns.
			DataRow drIns=dsInsurance.Tables["TripleIns"].Rows.Find(new object[]{ctlInsuranceDisplay1.InsuranceID});
			// Category and rate codes can be edited only for a Medicaid base with the HCS enhanced
			// type.
			if ((int)drIns["BaseID"]== MedicaidBaseID &&
				(int)drIns["TypeID"]== MedicaidHcsEnhancedTypeID)
			{
				cmbCategoryCode.Enabled = true;
				cmbRateCode.Enabled = true;
			}
			else
			{
				cmbCategoryCode.Enabled = false;
				cmbRateCode.Enabled = false;
			}

			// The grid itself stays clickable. dgServicePricing_CurrentCellChanged handles row
			// changes during an edit.
			ctlInsuranceDisplay1.Enabled = false;
			btnAdd.Enabled = false;
			btnQuickEntry.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
			cmbService.Enabled = false;

			return;
		}

		/// <summary>
		/// Choosing No keeps the edit open with its current values.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				ClearForm();
				DisableUI();
				PopulateUI();
			}
		}

		/// <summary>
		/// Collects every error into one message and returns false if there are any. The duplicate
		/// date check runs only once the other checks pass, because it parses the date text.
		/// </summary>
		private bool IsValid()
		{
			//form vaildation
			string sErr="";

			//Medicaid can only have certain codes and georate....
			DataRow drIns=dsInsurance.Tables["TripleIns"].Rows.Find(new object[]{ctlInsuranceDisplay1.InsuranceID});
			// The codes are required only when the insurance state is also Georgia, even though
			// EnableUI enables the code fields for every HCS enhanced Medicaid insurance.
			if ((int)drIns["BaseID"]== MedicaidBaseID &&
				(int)drIns["TypeID"]== MedicaidHcsEnhancedTypeID &&
				(int)drIns["MedicaidState"]== GeorgiaServiceStateID)
			{
				// Index 0 counts as no code, so both index 0 and -1 fail.
				if (cmbCategoryCode.SelectedIndex <= 0)
				{
					sErr=sErr + "Medicaid Category Code required\r\n";
				}
				if (cmbRateCode.SelectedIndex <= 0)
				{
					sErr=sErr + "Medicaid Rate Code required\r\n";
				}
			}

			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType != (int)Velreto.Client.Common.Lookup.xFacilityType.HomeCare)
			{
				switch ((int)cmbService.SelectedValue)
				{
					case (int)Velreto.Client.Common.Lookup.xServices.ResidentialBedService :
					case (int)Velreto.Client.Common.Lookup.xServices.ApartmentBedService :
					case (int)Velreto.Client.Common.Lookup.xServices.ContractedBedService :
					case (int)Velreto.Client.Common.Lookup.xServices.InterpretativeService :
					case (int)Velreto.Client.Common.Lookup.xServices.SupportedEmploymentNonVocational :
					case (int)Velreto.Client.Common.Lookup.xServices.SupportedEmploymentVocational :
					case (int)Velreto.Client.Common.Lookup.xServices.FacilityBasedAdultDayHab :
						if (cmbAccomodation.SelectedIndex < 0)
						{
							sErr=sErr + "Accomodation required\r\n";
						}
						break;
					default :
						break;
				}
			}

			// Set to -1 by ClearForm, so a new record must pick a status.
			if (cmbBillable.SelectedIndex < 0)
			{
				sErr=sErr + "Billable Status required\r\n";
			}

			// An empty picker is reported as required. Non-empty text must pass CheckValidDate.
			if (dtpcStartDate.Text.Length > 0)
			{
				if (!dtpcStartDate.CheckValidDate())
				{
					sErr=sErr + "Invalid Effective Date\r\n" ;
				}
			}
			else
			{
				sErr=sErr + "Effective Date required\r\n" ;
			}

			// The grid fills the field with the "C" format, so the currency sign is removed before
			// parsing.
			string sCurrency=txtReimbursement.Text.Replace("$","");
			decimal nCurrency = default(decimal);
			if(sCurrency.Length > 0)
			{
				try
				{
					nCurrency = System.Convert.ToDecimal(sCurrency);
					// Negative prices and prices with more than two decimals are rejected. For
					// example, 12.345 % 0.01 is 0.005, so it fails, while 12.34 % 0.01 is 0, so it
					// passes.
					if (nCurrency < 0)
					{
						sErr=sErr + "Invalid Reimbursement Price\r\n";
					}
					else if (nCurrency % 0.01m > 0)
					{
						sErr=sErr + "Invalid Reimbursement Price\r\n";
					}
					else
					{
						// The text is written back without "$" so that the Convert.ToDecimal call
						// in btnSave_Click parses the value that was just validated.
						txtReimbursement.Text = sCurrency;
					}
				}
				catch
				{
					// Text that Convert.ToDecimal cannot read, such as "12a", ends up here.
					sErr=sErr + "Invalid Reimbursement Price\r\n";
				}
			}
			else
			{
				sErr=sErr + "Reimbursement Price required\r\n";
			}
			// The allowable price follows the same rules as the reimbursement price, and its
			// $-free text is written back on success.
			sCurrency=txtAllowable.Text.Replace("$","");
			nCurrency = default(decimal);
			if(sCurrency.Length > 0)
			{
				try
				{
					nCurrency = System.Convert.ToDecimal(sCurrency);
					if (nCurrency < 0)
					{
						sErr=sErr + "Invalid Allowable Price\r\n";
					}
					else if (nCurrency % 0.01m > 0)
					{
						sErr=sErr + "Invalid Allowable Price\r\n";
					}
					else
					{
						txtAllowable.Text = sCurrency;
					}
				}
				catch
				{
					sErr=sErr + "Invalid Allowable Price\r\n";
				}
			}
			else
			{
				sErr=sErr + "Allowable Price required\r\n";
			}

			//check if they already have effective date
			if (sErr.Length == 0)
			{

				// Home care checks the effective date only. Other facility types also compare the
				// accommodation.
				if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == (int)Velreto.Client.Common.Lookup.xFacilityType.HomeCare)
				{
					// Any existing row with the same effective date blocks the save, except the
					// record being edited.
					foreach (DataRow dr in dsServicePricing.Tables["TripleBed"].Rows)
					{
						//found dup date, but make sure it ain't the same record being edited
						if (EditID > 0)
						{
							// While editing, the edited record itself is not counted as a
							// duplicate.
							if ((int)dr["XREFInsuranceServiceLocationID"] != EditID)
							{
								if( System.DateTime.Parse(dtpcStartDate.Text) == (DateTime)dr["StartDate"])
								{
									sErr= sErr + "You have already entered pricing for that Effective date.\n\r";
									break;
								}
							}
						}
						else
						{
							if( System.DateTime.Parse(dtpcStartDate.Text) == (DateTime)dr["StartDate"])
							{
								sErr= sErr + "You have already entered pricing for that Effective date.\n\r";
								break;
							}
						}
					}

				}
				else
				{
					// For other facility types, rows on the same date conflict only when the
					// accommodations match or either one is 0.
					foreach (DataRow dr in dsServicePricing.Tables["TripleBed"].Rows)
					{
						//found dup date, but make sure it ain't the same record being edited
						if (EditID > 0)
						{
							if ((int)dr["XREFInsuranceServiceLocationID"] != EditID)
							{
								if( System.DateTime.Parse(dtpcStartDate.Text) == (DateTime)dr["StartDate"])
								{
									// An accommodation of 0 on either side conflicts with every
									// accommodation on the same date. For example, a row with
									// accommodation 0 on a date blocks any accommodation on that
									// date, and adding 0 is blocked by any row on that date.
									if ((int)dr["xAccomodationID"] == 0 || (int)cmbAccomodation.SelectedValue==0 || (int)dr["xAccomodationID"] == (int)cmbAccomodation.SelectedValue)
									{
										sErr= sErr + "You have already entered pricing for that Accomodation and Effective date.\n\r";
										break;
									}
								}
							}
						}
						else
						{
							if( System.DateTime.Parse(dtpcStartDate.Text) == (DateTime)dr["StartDate"])
							{
								if ((int)dr["xAccomodationID"] == 0 || (int)cmbAccomodation.SelectedValue==0|| (int)dr["xAccomodationID"] == (int)cmbAccomodation.SelectedValue)
								{
									sErr= sErr + "You have already entered pricing for that Accomodation and Effective date.\n\r";
									break;
								}
							}
						}
					}
				}//end if

			}//end vaildation check

			// All problems are shown together in a single message box.
			if (sErr.Length > 0)
			{
				MessageBox.Show(sErr);
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Opens an empty edit group for a new record.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			ClearForm();
			EnableUI();
			// EditID is reset after EnableUI, and 0 marks the record as new for both IsValid and
			// the server update.
			EditID=0;
			return;
		}

		/// <summary>
		/// Deletes the current grid row on the server after confirmation. With no row selected it
		/// only shows a message.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dsServicePricing.Tables["TripleBed"]];
			if (cm.Position >= 0)
			{
				if (MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Pricing", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// The key is read from the table row at the currency position, the same lookup
					// that PopulateUI uses.
					int nLinkID=(int)dsServicePricing.Tables["TripleBed"].Rows[cm.Position]["XREFInsuranceServiceLocationID"];
					Velreto.Server.Maintenance ord = new Velreto.Server.Maintenance();
					ord.TripleServiceDelete(nLinkID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

					// The grid is reloaded from the server after a delete, and then the form shows
					// whichever row becomes current.
					ResetDataGrid();
					DisableUI();
					PopulateUI();
					return ;
				}
			}
			else
			{
				MessageBox.Show("You must select a record to delete.");
			}
			return ;
		}

		/// <summary>
		/// Saves only when IsValid passes. The price texts converted here are the $-free values
		/// that IsValid wrote back.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (IsValid())
			{
				Velreto.Server.Maintenance src = new Velreto.Server.Maintenance();
				// Stays 0 for home care and for services that take no accommodation.
				int nAccomID=0;
				if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType != (int)Velreto.Client.Common.Lookup.xFacilityType.HomeCare)
				{
					switch ((int)cmbService.SelectedValue)
					{
						case (int)Velreto.Client.Common.Lookup.xServices.ResidentialBedService :
						case (int)Velreto.Client.Common.Lookup.xServices.ApartmentBedService :
						case (int)Velreto.Client.Common.Lookup.xServices.ContractedBedService :
						case (int)Velreto.Client.Common.Lookup.xServices.InterpretativeService :
						case (int)Velreto.Client.Common.Lookup.xServices.SupportedEmploymentNonVocational :
						case (int)Velreto.Client.Common.Lookup.xServices.SupportedEmploymentVocational :
						case (int)Velreto.Client.Common.Lookup.xServices.FacilityBasedAdultDayHab :
							// Only these services store an accommodation. All others are saved
							// with 0.
							nAccomID=(int)cmbAccomodation.SelectedValue;
							break;
						default :
							break;
					}
				}

				// The parsed date is given DateTimeKind.Unspecified before it is sent. The
				// returned id identifies the saved row.
				int id=src.TripleServiceUpdate(EditID, (int)cmbService.SelectedValue,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
					ctlInsuranceDisplay1.InsuranceID, System.DateTime.SpecifyKind(System.DateTime.Parse(dtpcStartDate.Text), DateTimeKind.Unspecified), (int)cmbBillable.SelectedValue, System.Convert.ToDecimal(txtReimbursement.Text), System.Convert.ToDecimal(txtAllowable.Text), nAccomID, (int)cmbRateCode.SelectedValue, (int)cmbCategoryCode.SelectedValue, 0, 0, 0,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// The grid must be reloaded before PositionGrid, so that a new row is present in
				// the table it searches.
				ResetDataGrid();
				ClearForm();
				DisableUI();
				// Selects the saved row by the ID returned from the server, so that PopulateUI
				// shows it. New records are therefore highlighted after adding.
				PositionGrid(id);
				PopulateUI();
			}
		}

		/// <summary>
		/// Changing the service reloads the grid and drops any form state.
		/// </summary>
		private void cmbService_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(bInit)
			{
				ResetDataGrid();
				DisableUI();
				ClearForm();
				PopulateUI();
			}
		}

		/// <summary>
		/// Finds the row index by ID in table order. If the ID is not found, the current position
		/// is left unchanged.
		/// </summary>
		private void PositionGrid(int TripleID)
		{
			// For example, with rows whose IDs are 10, 15 and 22, looking up 22 stops at i = 2,
			// and the current position becomes 2.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dsServicePricing.Tables["TripleBed"]];
			int i = 0;
			bool bFound = false;
			foreach (DataRow dr in dsServicePricing.Tables["TripleBed"].Rows)
			{
				if ((int)dr["XREFInsuranceServiceLocationID"] == TripleID)
				{
					bFound=true;
					break ;
				}
				i=i+1;
			}

			if (bFound)
			{
				cm.Position = i;
			}
			return ;
		}

		/// <summary>
		/// Keeps the edit group in step with grid selection, and guards unsaved edits when the user
		/// moves to another row.
		/// </summary>
		private void dgServicePricing_CurrentCellChanged(object sender, EventArgs e)
		{
			if (EditMode)
			{
				//discard changes?
				CurrencyManager cm = (CurrencyManager)this.BindingContext[dsServicePricing.Tables["TripleBed"]];
				// In add mode EditID is 0, so any row change prompts. In edit mode, clicking the
				// row being edited does not prompt. If the user declines, the grid is moved back
				// to the edited row, which raises this event again with a matching ID.
				if (EditID != (int)dsServicePricing.Tables["TripleBed"].Rows[cm.Position]["XREFInsuranceServiceLocationID"])
				{
					if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						DisableUI();
						PopulateUI();
					}
					else
					{
						//put back
						PositionGrid(EditID);
					}
				}
			}
			else
			{
				// Outside edit mode, the form simply follows the selected row.
				PopulateUI();
			}
		}

		/// <summary>
		/// Opens the copy dialog modally for the current insurance. The wait cursor covers only the
		/// dialog's Initialize call, and the grid is not reloaded after the dialog closes.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			FormCopyPricing f = new FormCopyPricing();
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			int pricingType=1;
			f.Initialize(this.ctlInsuranceDisplay1.Text, ctlInsuranceDisplay1.InsuranceID, pricingType);
			f.StartPosition = FormStartPosition.CenterParent;
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			f.ShowDialog((System.Windows.Forms.IWin32Window)this.ParentForm);
		}

		/// <summary>
		/// Lets the user pick a list price plan. Only an OK result changes ListPricePlanID and
		/// refreshes the plan display.
		/// </summary>
		private void btnPlanPricing_Click(object sender, EventArgs e)
		{
			frmPrivatePlans frm = new frmPrivatePlans();
			frm.Initialize(this.dtPrivate, ListPricePlanID);
			frm.Visible = false;
			frm.ShowDialog(this);
			if (frm.DialogResult == DialogResult.OK)
			{
				// The new plan is kept only for this panel instance; SaveChanges persists nothing.
				ListPricePlanID = frm.ListPricePlanID;
				ShowListPricePlan();
			}
		}

        /// <summary>
        /// Opens the quick entry form for the current insurance and service. The grid reloads and
        /// the form resets only when it returns OK.
        /// </summary>
        private void btnQuickEntry_Click(object sender, EventArgs e)
        {
            DataRow drIns = this.dsInsurance.Tables["TripleIns"].Rows.Find(new object[] { this.ctlInsuranceDisplay1.InsuranceID });

            bool bMedicaidInsurance = false;
            // Any Medicaid base counts here, whatever its TypeID.
            if ((int)drIns["BaseID"] == MedicaidBaseID)
            {
                bMedicaidInsurance = true;
            }

            frmQuickEntryBedPricing frm = new frmQuickEntryBedPricing();
            // Passes the InsuranceID field set by the insurance handler, not the selector's value.
            frm.Initialize(bMedicaidInsurance, this.InsuranceID, (int)this.cmbService.SelectedValue);
            frm.Visible = false;
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                this.ResetDataGrid();
                ClearForm();
                DisableUI();
                PopulateUI();
            }
        }

	}//class

}//namespace
