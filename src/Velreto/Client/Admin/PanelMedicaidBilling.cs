/*
 * Loads, edits and saves one facility's Medicaid billing settings. Initialize checks access,
 * builds local lookup tables for three combos, fetches the facility row and the occupancy-method
 * lookup from the server into ds, binds the claim-form list from the cached insurance data, then
 * fills the controls and locks them. The Edit button unlocks the controls through SetReadOnly.
 * Save runs IsValid, copies the control values into the first FacilityInfo row of the same ds and
 * sends it back, reloading through Initialize when the server returns 0. Cancel and ClearUI also
 * reload through Initialize, so ds, xds, bDataChanged, editmode and xStateID are all reset on each
 * of those paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Server;


namespace Velreto.Client.Admin
{
	/// <summary>
	/// The panel does nothing until Initialize succeeds, because ds stays null before then and
	/// PopulateUI, SaveChanges and IsValid's callers depend on it.
	/// </summary>
	public class PanelMedicaidBilling : Velreto.Client.Common.CustomUserControl, iFacilitySetup
	{
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpIdentificationNumbers;
		private System.Windows.Forms.GroupBox grpMedicaidBillingPreferences;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.Label lblTapeSupplier;
		private System.Windows.Forms.TextBox txtTapeSupplier;
		private System.Windows.Forms.Label lblLocatorCode;
		private System.Windows.Forms.TextBox txtLocatorCode;
		private System.Windows.Forms.Label lblSortOrder;
		private Velreto.Client.Common.CustomComboBox cmbSortOrder;
		private System.Windows.Forms.Label lblStartingInvoice;
		private System.Windows.Forms.TextBox txtStartingInvoice;
		private System.Windows.Forms.Label lblOver90;
		private Velreto.Client.Common.CustomComboBox cmbOver90;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components=null;
		/// <summary>
		/// Set by the DataChanged handler, cleared by Initialize and read by btnCancel_Click and
		/// GetDataChanged.
		/// </summary>
		private bool bDataChanged;
		/// <summary>
		/// Holds the three lookup tables built by Initialize for the sort order, over 90-day and
		/// income processing combos; a new set replaces it on each Initialize.
		/// </summary>
		private DataSet xds;
		private System.Windows.Forms.TextBox txtSerialNumber;
		/// <summary>
		/// Server copy of the facility settings, including the FacilityInfo table and the
		/// xOccupancyRateCM lookup; SaveChanges edits this DataSet in place and sends the whole set
		/// back.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// Replaced with a new instance before each load and each save.
		/// </summary>
		private Velreto.Server.Maintenance m;
		private Velreto.Client.Common.CustomComboBox cmbOccupancyRateCM;
		private System.Windows.Forms.Label lblOccupancyRateCMDesc;
		private System.Windows.Forms.Label lblOccupancyRateCM;
		private System.Windows.Forms.Label label3;
		private Velreto.Client.Common.CustomComboBox cmbMonthlyDailyIncome;
		private System.Windows.Forms.CheckBox chkHoldNegativeMI;
		private System.Windows.Forms.Label lblHoldNegativeMI;
		private System.Windows.Forms.Label lblStateRate;
		private Velreto.Client.Common.VelretoButton btnStateRate;
		/// <summary>
		/// True while the controls are unlocked, because SetReadOnly stores the inverse of its flag
		/// here on every call.
		/// </summary>
		bool editmode;
		private System.Windows.Forms.Label lblMonthlyIncomeClaimForm;
		private Velreto.Client.Common.CustomComboBox cmbNAMIClaimForm;
		private System.Windows.Forms.Label lblUseEffectiveDates;
		private System.Windows.Forms.CheckBox chkUseEffectiveDates;
		private System.Windows.Forms.Label lblMIWarning;
		/// <summary>
		/// Copied from FacilityInfo in PopulateUI, and later passed to the state-rate dialog.
		/// </summary>
		int xStateID;

		public PanelMedicaidBilling()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Reports whether the last SetReadOnly call unlocked the controls.
		/// </summary>
		public bool EditMode
		{
			get {return editmode;}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.grpIdentificationNumbers = new System.Windows.Forms.GroupBox();
			this.txtSerialNumber = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLocatorCode = new System.Windows.Forms.TextBox();
			this.lblLocatorCode = new System.Windows.Forms.Label();
			this.txtTapeSupplier = new System.Windows.Forms.TextBox();
			this.lblTapeSupplier = new System.Windows.Forms.Label();
			this.grpMedicaidBillingPreferences = new System.Windows.Forms.GroupBox();
			this.lblUseEffectiveDates = new System.Windows.Forms.Label();
			this.chkUseEffectiveDates = new System.Windows.Forms.CheckBox();
			this.lblMIWarning = new System.Windows.Forms.Label();
			this.lblMonthlyIncomeClaimForm = new System.Windows.Forms.Label();
			this.cmbNAMIClaimForm = new Velreto.Client.Common.CustomComboBox();
			this.lblStateRate = new System.Windows.Forms.Label();
			this.btnStateRate = new Velreto.Client.Common.VelretoButton();
			this.chkHoldNegativeMI = new System.Windows.Forms.CheckBox();
			this.lblHoldNegativeMI = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblOccupancyRateCMDesc = new System.Windows.Forms.Label();
			this.lblOccupancyRateCM = new System.Windows.Forms.Label();
			this.cmbOccupancyRateCM = new Velreto.Client.Common.CustomComboBox();
			this.cmbOver90 = new Velreto.Client.Common.CustomComboBox();
			this.lblOver90 = new System.Windows.Forms.Label();
			this.txtStartingInvoice = new System.Windows.Forms.TextBox();
			this.lblStartingInvoice = new System.Windows.Forms.Label();
			this.cmbSortOrder = new Velreto.Client.Common.CustomComboBox();
			this.lblSortOrder = new System.Windows.Forms.Label();
			this.cmbMonthlyDailyIncome = new Velreto.Client.Common.CustomComboBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpIdentificationNumbers.SuspendLayout();
			this.grpMedicaidBillingPreferences.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(80, 32);
			this.btnEdit.TabIndex = 0;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// grpIdentificationNumbers
			// 
			this.grpIdentificationNumbers.Controls.Add(this.txtSerialNumber);
			this.grpIdentificationNumbers.Controls.Add(this.label2);
			this.grpIdentificationNumbers.Controls.Add(this.txtLocatorCode);
			this.grpIdentificationNumbers.Controls.Add(this.lblLocatorCode);
			this.grpIdentificationNumbers.Controls.Add(this.txtTapeSupplier);
			this.grpIdentificationNumbers.Controls.Add(this.lblTapeSupplier);
			this.grpIdentificationNumbers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpIdentificationNumbers.Location = new System.Drawing.Point(8, 46);
			this.grpIdentificationNumbers.Name = "grpIdentificationNumbers";
			this.grpIdentificationNumbers.Size = new System.Drawing.Size(776, 149);
			this.grpIdentificationNumbers.TabIndex = 1;
			this.grpIdentificationNumbers.TabStop = false;
			this.grpIdentificationNumbers.Text = "Identification Numbers";
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.Location = new System.Drawing.Point(384, 100);
			this.txtSerialNumber.MaxLength = 6;
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.Size = new System.Drawing.Size(144, 20);
			this.txtSerialNumber.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(176, 100);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Starting Magnetic Input Serial Number";
			// 
			// txtLocatorCode
			// 
			this.txtLocatorCode.Location = new System.Drawing.Point(384, 74);
			this.txtLocatorCode.MaxLength = 3;
			this.txtLocatorCode.Name = "txtLocatorCode";
			this.txtLocatorCode.Size = new System.Drawing.Size(144, 20);
			this.txtLocatorCode.TabIndex = 3;
			// 
			// lblLocatorCode
			// 
			this.lblLocatorCode.Location = new System.Drawing.Point(176, 74);
			this.lblLocatorCode.Name = "lblLocatorCode";
			this.lblLocatorCode.Size = new System.Drawing.Size(112, 16);
			this.lblLocatorCode.TabIndex = 2;
			this.lblLocatorCode.Text = "Locator Code #";
			// 
			// txtTapeSupplier
			// 
			this.txtTapeSupplier.Location = new System.Drawing.Point(384, 48);
			this.txtTapeSupplier.MaxLength = 7;
			this.txtTapeSupplier.Name = "txtTapeSupplier";
			this.txtTapeSupplier.Size = new System.Drawing.Size(144, 20);
			this.txtTapeSupplier.TabIndex = 1;
			// 
			// lblTapeSupplier
			// 
			this.lblTapeSupplier.Location = new System.Drawing.Point(176, 48);
			this.lblTapeSupplier.Name = "lblTapeSupplier";
			this.lblTapeSupplier.Size = new System.Drawing.Size(104, 16);
			this.lblTapeSupplier.TabIndex = 0;
			this.lblTapeSupplier.Text = "Submitter #";
			// 
			// grpMedicaidBillingPreferences
			// 
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblUseEffectiveDates);
			this.grpMedicaidBillingPreferences.Controls.Add(this.chkUseEffectiveDates);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblMIWarning);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblMonthlyIncomeClaimForm);
			this.grpMedicaidBillingPreferences.Controls.Add(this.cmbNAMIClaimForm);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblStateRate);
			this.grpMedicaidBillingPreferences.Controls.Add(this.btnStateRate);
			this.grpMedicaidBillingPreferences.Controls.Add(this.chkHoldNegativeMI);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblHoldNegativeMI);
			this.grpMedicaidBillingPreferences.Controls.Add(this.label3);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblOccupancyRateCMDesc);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblOccupancyRateCM);
			this.grpMedicaidBillingPreferences.Controls.Add(this.cmbOccupancyRateCM);
			this.grpMedicaidBillingPreferences.Controls.Add(this.cmbOver90);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblOver90);
			this.grpMedicaidBillingPreferences.Controls.Add(this.txtStartingInvoice);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblStartingInvoice);
			this.grpMedicaidBillingPreferences.Controls.Add(this.cmbSortOrder);
			this.grpMedicaidBillingPreferences.Controls.Add(this.lblSortOrder);
			this.grpMedicaidBillingPreferences.Controls.Add(this.cmbMonthlyDailyIncome);
			this.grpMedicaidBillingPreferences.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMedicaidBillingPreferences.Location = new System.Drawing.Point(8, 201);
			this.grpMedicaidBillingPreferences.Name = "grpMedicaidBillingPreferences";
			this.grpMedicaidBillingPreferences.Size = new System.Drawing.Size(776, 309);
			this.grpMedicaidBillingPreferences.TabIndex = 2;
			this.grpMedicaidBillingPreferences.TabStop = false;
			this.grpMedicaidBillingPreferences.Text = "Medicaid Billing Preferences";
			// 
			// lblUseEffectiveDates
			// 
			this.lblUseEffectiveDates.Location = new System.Drawing.Point(178, 221);
			this.lblUseEffectiveDates.Name = "lblUseEffectiveDates";
			this.lblUseEffectiveDates.Size = new System.Drawing.Size(300, 16);
			this.lblUseEffectiveDates.TabIndex = 19;
			this.lblUseEffectiveDates.Text = "Use Effective Dates for Monthly Income Processing";
			// 
			// chkUseEffectiveDates
			// 
			this.chkUseEffectiveDates.AutoSize = true;
			this.chkUseEffectiveDates.Location = new System.Drawing.Point(511, 220);
			this.chkUseEffectiveDates.Name = "chkUseEffectiveDates";
			this.chkUseEffectiveDates.Size = new System.Drawing.Size(15, 14);
			this.chkUseEffectiveDates.TabIndex = 18;
			this.chkUseEffectiveDates.UseVisualStyleBackColor = true;
			// 
			// lblMIWarning
			// 
			this.lblMIWarning.ForeColor = System.Drawing.Color.Red;
			this.lblMIWarning.Location = new System.Drawing.Point(178, 203);
			this.lblMIWarning.Name = "lblMIWarning";
			this.lblMIWarning.Size = new System.Drawing.Size(443, 16);
			this.lblMIWarning.TabIndex = 17;
			this.lblMIWarning.Text = "Warning: The Use Effective Dates setting below cannot be changed once it is enabl" +
				"ed.";
			// 
			// lblMonthlyIncomeClaimForm
			// 
			this.lblMonthlyIncomeClaimForm.Location = new System.Drawing.Point(178, 180);
			this.lblMonthlyIncomeClaimForm.Name = "lblMonthlyIncomeClaimForm";
			this.lblMonthlyIncomeClaimForm.Size = new System.Drawing.Size(198, 16);
			this.lblMonthlyIncomeClaimForm.TabIndex = 16;
			this.lblMonthlyIncomeClaimForm.Text = "Monthly Income Claim Form";
			// 
			// cmbNAMIClaimForm
			// 
			this.cmbNAMIClaimForm.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbNAMIClaimForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNAMIClaimForm.Location = new System.Drawing.Point(382, 177);
			this.cmbNAMIClaimForm.Name = "cmbNAMIClaimForm";
			this.cmbNAMIClaimForm.Size = new System.Drawing.Size(239, 21);
			this.cmbNAMIClaimForm.TabIndex = 15;
			// 
			// lblStateRate
			// 
			this.lblStateRate.Location = new System.Drawing.Point(178, 244);
			this.lblStateRate.Name = "lblStateRate";
			this.lblStateRate.Size = new System.Drawing.Size(198, 16);
			this.lblStateRate.TabIndex = 14;
			this.lblStateRate.Text = "Average State Rate";
			// 
			// btnStateRate
			// 
			this.btnStateRate.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnStateRate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnStateRate.Icon = "";
			this.btnStateRate.Location = new System.Drawing.Point(382, 240);
			this.btnStateRate.Name = "btnStateRate";
			this.btnStateRate.ReadOnlyDisabled = false;
			this.btnStateRate.Size = new System.Drawing.Size(28, 20);
			this.btnStateRate.TabIndex = 13;
			this.btnStateRate.Text = "...";
			this.btnStateRate.UseVisualStyleBackColor = false;
			this.btnStateRate.Click += new System.EventHandler(this.btnStateRate_Click);
			// 
			// chkHoldNegativeMI
			// 
			this.chkHoldNegativeMI.AutoSize = true;
			this.chkHoldNegativeMI.Location = new System.Drawing.Point(511, 156);
			this.chkHoldNegativeMI.Name = "chkHoldNegativeMI";
			this.chkHoldNegativeMI.Size = new System.Drawing.Size(15, 14);
			this.chkHoldNegativeMI.TabIndex = 12;
			this.chkHoldNegativeMI.UseVisualStyleBackColor = true;
			// 
			// lblHoldNegativeMI
			// 
			this.lblHoldNegativeMI.Location = new System.Drawing.Point(178, 156);
			this.lblHoldNegativeMI.Name = "lblHoldNegativeMI";
			this.lblHoldNegativeMI.Size = new System.Drawing.Size(255, 16);
			this.lblHoldNegativeMI.TabIndex = 11;
			this.lblHoldNegativeMI.Text = "Hold Monthly Income Charges while Negative";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(178, 102);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(198, 16);
			this.label3.TabIndex = 10;
			this.label3.Text = "Monthly / Daily Income Processing";
			// 
			// lblOccupancyRateCMDesc
			// 
			this.lblOccupancyRateCMDesc.Location = new System.Drawing.Point(532, 126);
			this.lblOccupancyRateCMDesc.Name = "lblOccupancyRateCMDesc";
			this.lblOccupancyRateCMDesc.Size = new System.Drawing.Size(225, 37);
			this.lblOccupancyRateCMDesc.TabIndex = 8;
			this.lblOccupancyRateCMDesc.Text = "Determines occupancy based upon";
			// 
			// lblOccupancyRateCM
			// 
			this.lblOccupancyRateCM.Location = new System.Drawing.Point(178, 129);
			this.lblOccupancyRateCM.Name = "lblOccupancyRateCM";
			this.lblOccupancyRateCM.Size = new System.Drawing.Size(198, 16);
			this.lblOccupancyRateCM.TabIndex = 7;
			this.lblOccupancyRateCM.Text = "Occupancy Rate Calculation Method";
			// 
			// cmbOccupancyRateCM
			// 
			this.cmbOccupancyRateCM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbOccupancyRateCM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOccupancyRateCM.Location = new System.Drawing.Point(382, 126);
			this.cmbOccupancyRateCM.Name = "cmbOccupancyRateCM";
			this.cmbOccupancyRateCM.Size = new System.Drawing.Size(144, 21);
			this.cmbOccupancyRateCM.TabIndex = 6;
			this.cmbOccupancyRateCM.SelectedIndexChanged += new System.EventHandler(this.cmbOccupancyRateCM_SelectedIndexChanged);
			// 
			// cmbOver90
			// 
			this.cmbOver90.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbOver90.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOver90.Location = new System.Drawing.Point(382, 72);
			this.cmbOver90.Name = "cmbOver90";
			this.cmbOver90.Size = new System.Drawing.Size(51, 21);
			this.cmbOver90.TabIndex = 5;
			// 
			// lblOver90
			// 
			this.lblOver90.Location = new System.Drawing.Point(178, 75);
			this.lblOver90.Name = "lblOver90";
			this.lblOver90.Size = new System.Drawing.Size(160, 16);
			this.lblOver90.TabIndex = 4;
			this.lblOver90.Text = "Default Over 90-Day Code";
			// 
			// txtStartingInvoice
			// 
			this.txtStartingInvoice.Location = new System.Drawing.Point(382, 46);
			this.txtStartingInvoice.MaxLength = 9;
			this.txtStartingInvoice.Name = "txtStartingInvoice";
			this.txtStartingInvoice.Size = new System.Drawing.Size(144, 20);
			this.txtStartingInvoice.TabIndex = 3;
			// 
			// lblStartingInvoice
			// 
			this.lblStartingInvoice.Location = new System.Drawing.Point(178, 49);
			this.lblStartingInvoice.Name = "lblStartingInvoice";
			this.lblStartingInvoice.Size = new System.Drawing.Size(120, 16);
			this.lblStartingInvoice.TabIndex = 2;
			this.lblStartingInvoice.Text = "Starting Invoice #";
			// 
			// cmbSortOrder
			// 
			this.cmbSortOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortOrder.Location = new System.Drawing.Point(382, 19);
			this.cmbSortOrder.Name = "cmbSortOrder";
			this.cmbSortOrder.Size = new System.Drawing.Size(144, 21);
			this.cmbSortOrder.TabIndex = 1;
			// 
			// lblSortOrder
			// 
			this.lblSortOrder.Location = new System.Drawing.Point(178, 22);
			this.lblSortOrder.Name = "lblSortOrder";
			this.lblSortOrder.Size = new System.Drawing.Size(104, 16);
			this.lblSortOrder.TabIndex = 0;
			this.lblSortOrder.Text = "Sort Order";
			// 
			// cmbMonthlyDailyIncome
			// 
			this.cmbMonthlyDailyIncome.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMonthlyDailyIncome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthlyDailyIncome.Location = new System.Drawing.Point(382, 99);
			this.cmbMonthlyDailyIncome.Name = "cmbMonthlyDailyIncome";
			this.cmbMonthlyDailyIncome.Size = new System.Drawing.Size(144, 21);
			this.cmbMonthlyDailyIncome.TabIndex = 9;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(620, 516);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(706, 516);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelMedicaidBilling
			// 
			this.AccessibleName = "Medicaid Administration";
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpMedicaidBillingPreferences);
			this.Controls.Add(this.grpIdentificationNumbers);
			this.Controls.Add(this.btnEdit);
			this.Name = "PanelMedicaidBilling";
			this.Size = new System.Drawing.Size(795, 560);
			this.grpIdentificationNumbers.ResumeLayout(false);
			this.grpIdentificationNumbers.PerformLayout();
			this.grpMedicaidBillingPreferences.ResumeLayout(false);
			this.grpMedicaidBillingPreferences.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs on first show, after a successful save, on Cancel and on ClearUI, and each run
		/// rebuilds and rebinds every data source. It returns false only when the access check
		/// fails, and in that case the panel is hidden and ds keeps whatever it held before.
		/// </summary>
		public bool Initialize()
		{
			SecurityContext context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Only an access level of exactly 2 shows the panel; any other level hides it and
			// skips loading, and callers get false.
			if (context.CheckAccess("Medicaid Administration", "", 0, true) != (int)AccessLevel.READ_WRITE) 
			{
				this.Visible = false;
				return false;
			}
			this.Visible = true;
			// A fresh DataSet each time, so each combo binds to new tables and not to rows left
			// over from an earlier load.
			xds = new DataSet();
			DataTable dt = new DataTable("xSortOrder");
			dt.Columns.Add("Description",typeof(string));
			dt.Columns.Add("xSortOrderID",typeof(int));
			// The blank row with ID 0 lets the sort order be shown as unset.
			dt.Rows.Add(new object[] {"",0});
			dt.Rows.Add(new object[] {"Alphabetic",1});
			dt.Rows.Add(new object[] {"Resident ID#",2});
			dt.Rows.Add(new object[] {"Location Order",3});
			dt.Rows.Add(new object[] {"Episode #", 4});
			xds.Tables.Add(dt);

			dt = new DataTable("xOver90");
			dt.Columns.Add("Description",typeof(string));
			dt.Columns.Add("xOver90ID",typeof(int));
			// Over 90-day codes are 1 to 11, with 0 as the blank choice.
			dt.Rows.Add(new object[] {"",0});
			dt.Rows.Add(new object[] {"1",1});
			dt.Rows.Add(new object[] {"2",2});
			dt.Rows.Add(new object[] {"3",3});
			dt.Rows.Add(new object[] {"4",4});
			dt.Rows.Add(new object[] {"5",5});
			dt.Rows.Add(new object[] {"6",6});
			dt.Rows.Add(new object[] {"7",7});
			dt.Rows.Add(new object[] {"8",8});
			dt.Rows.Add(new object[] {"9",9});
			dt.Rows.Add(new object[] {"10",10});
			dt.Rows.Add(new object[] {"11",11});
			xds.Tables.Add(dt);

			// Unlike the two tables above, this one has no blank row. ID 0 is the real "Monthly"
			// choice, so a stored 0 selects Monthly and does not mean unset.
			dt = new DataTable("MonthlyDailyIncome");
			dt.Columns.Add("Description",typeof(string));
			dt.Columns.Add("MonthlyDailyIncome", typeof(int));
			dt.Rows.Add(new object[] {"Monthly", 0});
			dt.Rows.Add(new object[] {"Pro-rated Daily (Full)",1});
			dt.Rows.Add(new object[] {"Daily Rate",2});
			dt.Rows.Add(new object[] {"Pro-rated Daily (Partial)",3});
			xds.Tables.Add(dt);

			cmbSortOrder.DataSource = xds.Tables["xSortOrder"];
			cmbSortOrder.DisplayMember = "Description";
			cmbSortOrder.ValueMember = "xSortOrderID";

			cmbOver90.DataSource = xds.Tables["xOver90"];
			cmbOver90.DisplayMember = "Description";
			cmbOver90.ValueMember = "xOver90ID";

			cmbMonthlyDailyIncome.DataSource = xds.Tables["MonthlyDailyIncome"];
			cmbMonthlyDailyIncome.DisplayMember = "Description";
			cmbMonthlyDailyIncome.ValueMember = "MonthlyDailyIncome";

			m = new Velreto.Server.Maintenance();
			// ds holds FacilityInfo and the xOccupancyRateCM lookup; SaveChanges writes back into
			// this same DataSet, so it must not be replaced between load and save.
			ds = ((Velreto.ServerProxy.Maintenance)m).GetFacilityAdmin_Medicaid(context.OrgUnitID, context.GenerateKey());

			cmbOccupancyRateCM.DataSource = ds.Tables["xOccupancyRateCM"];
			cmbOccupancyRateCM.DisplayMember = "ShortDesc";
			cmbOccupancyRateCM.ValueMember = "xOccupancyRateCMID";

			// The claim-form list shows forms whose ModuleName is privatebill.dll, plus form 11,
			// sorted by Description. It requires the "InsuranceSupport" DataSet to already be
			// cached with an xClaimForm table.
			DataView dv = new DataView(((DataSet) Cache.GetCacheObject("InsuranceSupport")).Tables["xClaimForm"],"ModuleName='privatebill.dll' OR xClaimFormID = 11","Description",DataViewRowState.CurrentRows);

			cmbNAMIClaimForm.DataSource = dv;
			cmbNAMIClaimForm.DisplayMember = "Description";
			cmbNAMIClaimForm.ValueMember = "xClaimFormID";

			// Change tracking is hooked after PopulateUI so filling the controls does not count as
			// a user edit. Each Initialize call hooks the handlers again, which only ever sets the
			// same flag.
			PopulateUI();
			bDataChanged = false;
			SetChanges(this.Controls);
			SetReadOnly(this.Controls,true);

			return true;
		}

		/// <summary>
		/// Every check runs, even after an earlier one has failed, so all problems are gathered
		/// into one message box. For example, an empty serial number together with locator "12a"
		/// produces two lines in the box, and the method returns false.
		/// </summary>
		public bool IsValid()
		{
			bool bValid = true;
			string sMessage = "";

			if( txtSerialNumber.Text.Length == 0 )
			{
				bValid = false;
				sMessage += "Magnetic Input Serial Number Required\n";
			}

			// Accepts 0 to 7 letters or digits, matching the box's MaxLength of 7; the empty
			// alternative lets the submitter number be left blank.
			System.Text.RegularExpressions.Regex rex1 = new System.Text.RegularExpressions.Regex("(^[0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z]$)|(^[0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z]$)|(^[0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z]$)|(^[0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z]$)|(^[0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z]$)|(^[0-9a-zA-Z][0-9a-zA-Z]$)|(^[0-9a-zA-Z]$)|(^$)");

			System.Text.RegularExpressions.Match match = rex1.Match(txtTapeSupplier.Text);
			if( !match.Success )
			{
				sMessage += "Invalid Tape Supplier ID.\n";
				bValid = false;
			}

			// Accepts 0 to 3 digits, so the locator code may also be blank.
			System.Text.RegularExpressions.Regex rex2 = new System.Text.RegularExpressions.Regex("(^[0-9][0-9][0-9]$)|(^[0-9][0-9]$)|(^[0-9]$)|(^$)");
			match = rex2.Match(txtLocatorCode.Text);
			if( !match.Success )
			{
				sMessage += "Invalid Locator Code.\n";
				bValid = false;
			}

			// Serial # must also be an integer value.
			if( txtSerialNumber.Text.Length > 0 )
			{
				// Length and regex checks above do not cover the serial number, so it is checked
				// by attempting an Int32 conversion; letters or a value beyond Int32 land in the
				// catch.
				try
				{
					// For example, "123456" converts and passes, while "12A" throws and adds
					// "Invalid Serial Number."
					Convert.ToInt32(txtSerialNumber.Text);
				}
				catch
				{
					sMessage += "Invalid Serial Number.\n";
					bValid = false;
				}
			}

			// Starting Invoice
			System.Text.RegularExpressions.Regex rex3 = new System.Text.RegularExpressions.Regex("(^[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]0$)|(^$)");
			// The text is padded to 9 digits before matching, so an empty box becomes "000000000"
			// and passes; "12340" pads to "000012340" and passes, while "12345" fails because the
			// last digit must be 0.
			match = rex3.Match(txtStartingInvoice.Text.PadLeft(9,'0'));
			if( !match.Success )
			{
				sMessage += "Invalid Starting Invoice Number.  Must Be 8 Digits + 0.\n";
				bValid = false;
			}

			// Occupancy Rate CM
			if( cmbOccupancyRateCM.Visible && cmbOccupancyRateCM.SelectedIndex == -1 )
			{
				sMessage += "Occupancy Rate Calculation Method is required for this facility.\n";
				bValid = false;
			}


			if(! bValid )
			{
				MessageBox.Show(sMessage,"Error: Medicaid Billing");
			}

			return bValid;
		}

		/// <summary>
		/// Returns true only when validation passes and the server returns 0. On any other result,
		/// ds keeps the edits just copied into it, and the controls stay as the user left them.
		/// </summary>
		public bool SaveChanges()
		{
			if( IsValid() )
			{
				DataRow dr;
				// FacilityInfo may come back with no rows for a facility never set up; Rows[0]
				// then throws and a new row is built for the current facility with attribute ID 0.
				try
				{
					// The first row is the only one read or written; any further rows in
					// FacilityInfo are ignored.
					dr = ds.Tables["FacilityInfo"].Rows[0];
				}
				catch
				{
					dr = null;
				}
				if( dr == null )
				{
					dr = ds.Tables["FacilityInfo"].NewRow();
					dr["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
					dr["FacilityAttributeID"]=0;
					ds.Tables["FacilityInfo"].Rows.Add(dr);
				}

				// Text boxes are copied as typed, so a blank submitter number or locator code is
				// stored as an empty string, not DBNull.
				dr["TapeSupplierID"]=txtTapeSupplier.Text;
				dr["LocatorCode"]=txtLocatorCode.Text;
				try
				{
					dr["MagneticInputSerialNumber"]=txtSerialNumber.Text;
				}
				catch
				{
					dr["MagneticInputSerialNumber"]=DBNull.Value;
				}
				try
				{
					// This catch is empty, so if the assignment throws, the column keeps the value
					// it held from the load.
					dr["MedicaidSortOrder"]=cmbSortOrder.SelectedValue;
				}
				catch
				{
				}
				try
				{
					// A blank or non-numeric invoice box is stored as DBNull rather than 0;
					// IsValid has already passed blank text through its padding rule.
					dr["StartingInvoiceNumber"] = Convert.ToInt32(txtStartingInvoice.Text);
				}
				catch
				{
					dr["StartingInvoiceNumber"] = DBNull.Value;
				}
				try
				{
					dr["Over90DayCode"]=cmbOver90.SelectedValue;
				}
				catch
				{
					dr["Over90DayCode"]=DBNull.Value;
				}
				try
				{
					dr["MonthlyDailyIncome"]=cmbMonthlyDailyIncome.SelectedValue;
				}
				catch
				{
					dr["MonthlyDailyIncome"]=DBNull.Value;
				}
				// Both flags are stored as 1 or 0, matching the ==1 test that PopulateUI uses when
				// it reads them back.
				if (chkHoldNegativeMI.Checked)
				{
					dr["HoldNegativeMI"] = 1;
				}
				else
				{
					dr["HoldNegativeMI"] = 0;
				}
				if (chkUseEffectiveDates.Checked)
				{
					dr["UseNAMIEffectiveDates"] = 1;
				}
				else
				{
					dr["UseNAMIEffectiveDates"] = 0;
				}

				// The occupancy method is only written when the combo is shown, which PopulateUI
				// ties to the server returning any xOccupancyRateCM rows; otherwise the column is
				// cleared.
				if( cmbOccupancyRateCM.Visible )
				{
					try
					{
						dr["xOccupancyRateCMID"] = cmbOccupancyRateCM.SelectedValue;
					}
					catch
					{
						dr["xOccupancyRateCMID"] = DBNull.Value;
					}
				}
				else
				{
					dr["xOccupancyRateCMID"] = DBNull.Value;
				}

				try
				{
					dr["xNAMIClaimFormID"] = cmbNAMIClaimForm.SelectedValue;
				}
				catch
				{
					// Claim form 11 is the fallback, and the form list in Initialize always
					// includes ID 11 alongside the privatebill.dll forms.
					dr["xNAMIClaimFormID"] = 11;
				}

				m = new Velreto.Server.Maintenance();
				// A result of 0 reloads everything from the server and returns to read-only; any
				// other result leaves the panel as it was and the method returns false.
				if( ((Velreto.ServerProxy.Maintenance)m).SetFacilityAdmin_Medicaid(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0 )
				{
					Initialize();
					return true;
				}
				return false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// When FacilityInfo has no rows, nothing here runs. The controls then keep whatever they
		/// already show, and the layout and visibility stay unchanged.
		/// </summary>
		public void PopulateUI()
		{
			if (ds.Tables["FacilityInfo"].Rows.Count > 0)
			{
				DataRow dr = ds.Tables["FacilityInfo"].Rows[0];
				txtTapeSupplier.Text = dr["TapeSupplierID"].ToString();
				txtLocatorCode.Text = dr["LocatorCode"].ToString();
				txtSerialNumber.Text = dr["MagneticInputSerialNumber"].ToString();
				try
				{
					cmbSortOrder.SelectedValue=dr["MedicaidSortOrder"];
				}
				catch
				{
					cmbSortOrder.SelectedIndex=-1;
				}
				// Shown padded to 9 digits, so 12340 displays as "000012340". A DBNull value
				// becomes "" and then "000000000", which IsValid accepts and SaveChanges stores as
				// 0.
				txtStartingInvoice.Text = dr["StartingInvoiceNumber"].ToString().PadLeft(9,'0');

				try
				{
					cmbOver90.SelectedValue = dr["Over90DayCode"];
				}
				catch
				{
					cmbOver90.SelectedValue=-1;
				}

				try
				{
					cmbMonthlyDailyIncome.SelectedValue=dr["MonthlyDailyIncome"];
				}
				catch
				{
					cmbMonthlyDailyIncome.SelectedValue=-1;
				}

				try
				{
					cmbNAMIClaimForm.SelectedValue=dr["xNAMIClaimFormID"];
				}
				catch
				{
					cmbNAMIClaimForm.SelectedValue=-1;
				}
	
				// These casts assume both flag columns are non-null ints; a DBNull would throw
				// here, unlike the combo values, which are guarded.
				if ((int)dr["HoldNegativeMI"] == 1)
				{
					chkHoldNegativeMI.Checked = true;
				}
				else
				{
					chkHoldNegativeMI.Checked = false;
				}

				if ((int)dr["UseNAMIEffectiveDates"]==1)
				{
					chkUseEffectiveDates.Checked = true;
				}
				else
				{
					chkUseEffectiveDates.Checked = false;
				}

				xStateID = (int)dr["xStateID"];
				// The state-rate button is offered only for state ID 25.
				if (xStateID == 25)
				{
					btnStateRate.Visible = lblStateRate.Visible = true;
				}
				else
				{
					btnStateRate.Visible = lblStateRate.Visible = false;
				}
	
				// In the branch that shows the combo, the description label is left to
				// cmbOccupancyRateCM_SelectedIndexChanged, which shows or hides it according to
				// the selection made below.
				if( ds.Tables["xOccupancyRateCM"].Rows.Count > 0 )
				{
					lblOccupancyRateCM.Visible = true;
					cmbOccupancyRateCM.Visible = true;
					try
					{
						cmbOccupancyRateCM.SelectedValue = 
							(int)dr["xOccupancyRateCMID"];
					}
					catch
					{
						cmbOccupancyRateCM.SelectedValue = -1;
					}
				}
				else
				{
					lblOccupancyRateCM.Visible = false;
					lblOccupancyRateCMDesc.Visible = false;
					cmbOccupancyRateCM.Visible = false;
					// When the combo is hidden, the rows below it move up into the empty space.
					// The Hold row takes the occupancy label's position (178,129), the claim form
					// goes to y 156, the warning to 183, effective dates to 201 and the state rate
					// to 228. Each position is computed from labels that are not themselves moved,
					// so repeated calls give the same layout.
					lblHoldNegativeMI.Location = lblOccupancyRateCM.Location; 
					chkHoldNegativeMI.Location = new Point(511, lblHoldNegativeMI.Location.Y); 
					lblMonthlyIncomeClaimForm.Location = new Point(lblHoldNegativeMI.Location.X, lblHoldNegativeMI.Location.Y + 27);
					cmbNAMIClaimForm.Location = new Point(382, lblMonthlyIncomeClaimForm.Location.Y);
					lblMIWarning.Location = new Point(lblMIWarning.Location.X, lblMonthlyIncomeClaimForm.Location.Y + 27);
					lblUseEffectiveDates.Location = new Point(lblMIWarning.Location.X, lblMIWarning.Location.Y + 18); 
					chkUseEffectiveDates.Location = new Point(511, lblUseEffectiveDates.Location.Y);
					lblStateRate.Location = new Point(lblUseEffectiveDates.Location.X, lblUseEffectiveDates.Location.Y + 27);
					btnStateRate.Location = new Point(382, lblStateRate.Location.Y);
					
				}
			}
		}

		/// <summary>
		/// Clearing reloads from the server and checks access again rather than blanking fields.
		/// </summary>
		public void ClearUI()
		{
			Initialize();
		}

		/// <summary>
		/// Lets a caller outside the panel ask whether a text box or combo was changed since the
		/// last load.
		/// </summary>
		public bool GetDataChanged()
		{
			return bDataChanged;
		}

		/// <summary>
		/// Lets a caller outside the panel set or clear the change flag.
		/// </summary>
		public void SetDataChanged(bool b)
		{
			bDataChanged = b;
		}

		/// <summary>
		/// The result is not checked. On failure the panel stays in edit mode with the user's
		/// entries, and IsValid has already shown its message box.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveChanges();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Leaving edit mode without changes still asks, because editmode alone is enough to
			// prompt.
			if (bDataChanged||editmode)
			{
				DialogResult result = MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question); 
				if (result == DialogResult.Yes)
				{
					// Answering No leaves edit mode, the entries and bDataChanged as they were.
					Initialize();
				}
			}
			else Initialize();
		}

		/// <summary>
		/// Walks nested group boxes so every text box and custom combo sets the changed flag;
		/// combos use SelectionChangeCommitted so programmatic selection does not count.
		/// </summary>
		private void SetChanges(Control.ControlCollection collControl)
		{
			foreach (Control c in collControl)
			{
				if (c is TextBox)
				{
					((TextBox)c).TextChanged += new System.EventHandler(DataChanged);
				}

				if (c is CustomComboBox)
				{
					((CustomComboBox)c).SelectionChangeCommitted += new System.EventHandler(DataChanged);
				}
				// Only text boxes and custom combos are hooked, so toggling a check box alone does
				// not set bDataChanged; Cancel still prompts in that case because editmode is
				// true.
				SetChanges(c.Controls);
			}
		}

		/// <summary>
		/// Shared handler for every hooked control; it only sets the flag, so hooking it more than
		/// once on one control does no harm.
		/// </summary>
		protected void DataChanged(object sender, System.EventArgs e)
		{
			bDataChanged=true;
		}

		/// <summary>
		/// Walks all nested controls, locking or unlocking them according to bFlag, then applies
		/// the per-user overrides for income processing and effective dates and records the mode.
		/// Initialize passes true, and the Edit button passes false.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			foreach(Control c in collControl)
			{
				if( c is TextBox)
				{
					((TextBox)c).ReadOnly=bFlag;
					((TextBox)c).TabStop=!bFlag;
				}
				if( c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				if( c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
				}
				if( c is CheckBox)
				{
					((CheckBox)c).Enabled=!bFlag;
				}
				if( c is Button)
				{
					// Save, Cancel and the state-rate button are live only while editing; every
					// other button, including Edit, is live only while read-only. The single |
					// evaluates all three comparisons, which gives the same result as || here.
					if ((((Button)c).Name=="btnSave")|(((Button)c).Name=="btnCancel")|(((Button)c).Name=="btnStateRate"))
						c.Enabled = !bFlag;
					else
						((Button)c).Enabled = bFlag;

				}
				// Each recursive call also runs the override block below and sets editmode, but
				// every call in one walk uses the same bFlag, so the top-level call ends with the
				// same result.
				SetReadOnly(c.Controls,bFlag);
				
			}
			// This block runs after the loop on purpose, so that it overrides the enabled state
			// the loop just gave the income combo and the effective-dates box.
			SecurityContext scPermissions = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Only the user name "vendorsupport" in edit mode can change income processing or the
			// effective-dates box; for everyone else income processing stays locked, and the
			// effective-dates box is locked once it is checked, which is what the red warning
			// label describes.
			if (scPermissions.UserName.ToLower().Equals("vendorsupport") && !bFlag) 
			{
				this.cmbMonthlyDailyIncome.Enabled = true;
                this.chkUseEffectiveDates.Enabled = true;
			}
			else
			{
				this.cmbMonthlyDailyIncome.Enabled = false;
				// An unchecked effective-dates box keeps the enabled state the loop above gave it,
				// so an ordinary user can still turn it on, but not back off after the next load.
				if(chkUseEffectiveDates.Checked)
				{
					this.chkUseEffectiveDates.Enabled = false;
				}
			}
			editmode=!bFlag;
			
		}

		/// <summary>
		/// Unlocks the controls without clearing bDataChanged or reloading the data, so any edits
		/// made earlier are kept.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(this.Controls,false);
		}

		private void cmbOccupancyRateCM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing matches, such as after binding or a failed value
			// lookup, and the description is then hidden.
			if( cmbOccupancyRateCM.SelectedIndex > -1 )
			{
				DataRowView drv = (DataRowView) cmbOccupancyRateCM.SelectedItem;
				lblOccupancyRateCMDesc.Visible = true;
				lblOccupancyRateCMDesc.Text = "Determines occupancy based upon " + 
					drv["Description"].ToString();
			}
			else
			{
				lblOccupancyRateCMDesc.Visible = false;
			}
		}

		private void btnStateRate_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the state ID read in PopulateUI, which is 25 whenever the button
			// is visible.
			frmMedicaidStateRate f = new frmMedicaidStateRate();
			// Form.ShowDialog throws if the form is already visible, so the form is hidden before
			// the call.
			f.Visible=false;
			f.Initialize(xStateID);
			f.ShowDialog(this);
		}
	}
}
