/*
 * Lets a user add or edit one insurance node. The code loads the node into a private DataSet
 * through Maintenance.GetInsurancesOne, shows it in a dialog, and writes the user's edits back to
 * that DataSet. The constructor fetches the data and calls InitializeUI. InitializeUI binds the
 * lookup combos, sets primary keys and builds the per-address-type buffer dtAddressTemp, then
 * passes control to one level initializer chosen by xInsuranceID 2, 3 or 4. Save runs IsValid and
 * then rewrites the insurance, contact, summarization, revenue, address and phone rows before
 * sending the changes to SetInsurancesAll. The side buttons open related dialogs and pass them ids
 * read from CurrentInsuranceNode.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Velreto.Client.Billing;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Dialog that adds or edits one insurance node at payor, plan or sub-plan level. It edits a
	/// private DataSet from GetInsurancesOne plus copies of cached lookup tables, and on save sends
	/// only ds.GetChanges() to the server.
	/// </summary>
	public class FormInsuranceEdit : Form
	{
		#region VariableDeclarations

		/// <summary>
		/// Designer component container; Dispose disposes it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private VelretoButton btnCancel;
		private VelretoButton btnUpdate;
		private Label lblFacilitySpecific;
		/// <summary>
		/// Caller's DataSet, received by ref. Only its Insurance table is read, by the
		/// duplicate-sibling-name check in btnUpdate_OnClick.
		/// </summary>
		private DataSet dsFull;
		/// <summary>
		/// Id of the chosen formulary plan; 0 means none. It is set from the insurance row, from
		/// the chooser dialog, or by clearing, and save writes it to FormularyPlanID.
		/// </summary>
		private int FormularyPlanID;
		/// <summary>
		/// Security context read from the cache once in the constructor. Save and the GL loader use
		/// it for GenerateKey and OrgUnitID; other code reads the cache again each time.
		/// </summary>
		private SecurityContext sContext;
		/// <summary>
		/// GL chart data. SelectGLAccount loads it on first use, and both GL pickers reuse it for
		/// the rest of the dialog's life.
		/// </summary>
		private DataSet dsGL;
		private Telerik.WinControls.UI.RadCollapsiblePanel rcpContact;
		private GroupBox grpAddress;
		private TextBox txtZIP;
		private CustomComboBox cmbState;
		private TextBox txtCity;
		private TextBox txtAddress2;
		private TextBox txtAddress1;
		private CustomComboBox cmbAddressType;
		private Label lblState;
		private Label lblZIP;
		private Label lblCity;
		private Label lblAddress2;
		private Label lblAddress1;
		private Label lblAddressType;
		private GroupBox grpPhone;
		private TextBox txtPhone5;
		private TextBox txtPhone4;
		private TextBox txtPhone3;
		private TextBox txtPhone2;
		private TextBox txtPhone1;
		private CustomComboBox cmbPhone5;
		private CustomComboBox cmbPhone4;
		private CustomComboBox cmbPhone3;
		private CustomComboBox cmbPhone2;
		private CustomComboBox cmbPhone1;
		private GroupBox groupBox1;
		private TextBox txtMI;
		private Label lblMI;
		private CustomComboBox cmbTitle;
		private Label lblTitle;
		private TextBox txtFirstName;
		private Label lblContactFName;
		private TextBox txtTitle;
		private Label lblJobTitle;
		private TextBox txtLastName;
		private Label lblContactLName;
		private Telerik.WinControls.UI.RadCollapsiblePanel rcpSummarization;
		private CheckBoxList lstSummarizationGroups;
		private Telerik.WinControls.UI.RadCollapsiblePanel rcpNotes;
		private TextBox txtNotes;
		/// <summary>
		/// Working DataSet: the node's server tables plus the copied lookup tables. Save edits its
		/// rows and sends only ds.GetChanges().
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// Index the address type combo returns to when a ZIP fails its check. InitializeUI seeds
		/// it from the combo's SelectedValue, and the commit handler replaces it with
		/// SelectedIndex.
		/// </summary>
		private int iprevAddressIndex;
		/// <summary>
		/// Address buffer that is not part of ds, so edits to it reach the server only when save
		/// copies its rows into XREFInsuranceContactAddress.
		/// </summary>
		private DataTable dtAddressTemp;
		/// <summary>
		/// Node being edited, or the node under which a new one is added. Its InsuranceID is the
		/// lookup key in ds and becomes the ParentID of an added row.
		/// </summary>
		private NodeInsurance CurrentInsuranceNode;
		/// <summary>
		/// Level code supplied by the caller. It picks the initializer and the validation branch,
		/// and save stores it as xID on the row.
		/// </summary>
		private int xInsuranceID;
		/// <summary>
		/// Medicaid billing type id; 0 means none. It comes from a -1 node in the constructor or
		/// from cmbMedicaidType_SelectedIndexChanged.
		/// </summary>
		private int xMedicaidBillingTypeID;
		/// <summary>
		/// InsuranceID given to the added Insurance row and to its contact; it is read only on the
		/// add path of save.
		/// </summary>
		private int NextInsuranceID;
		/// <summary>
		/// Claim form stored on the node. The claim form handler compares the combo's selection
		/// with it to decide whether Claim Parameters is enabled.
		/// </summary>
		private int xClaimFormID;
		/// <summary>
		/// True only while the data-loading constructor runs.
		/// </summary>
		private bool inInit;
		private GroupBox grpIns;
		private TextBox txtSequestration;
		private VelretoButton btnServiceGroupOverrides;
		private VelretoButton btnMPPRGLSelect;
		private TextBox txtMPPRGLAccount;
		private Label lblMPPRGLAcct;
		private CheckBox chkAdministrative;
		private CheckBox chkAdvantagePlan;
		private VelretoButton btnLOCMapping;
		private VelretoButton btnCollections;
		private VelretoButton btnSequestrationGLSelect;
		private TextBox txtSequestrationGLAccount;
		private Label lblSeqGL;
		private Label lblSeqPercent;
		private Label lblSequestration1;
		private Label lblBillDischargeDate;
		private CustomComboBox cmbBillDischargeDate;
		private TextBox txtServiceLocationCode;
		private Label lblServiceLocationCode;
		private VelretoButton btnClaimParameters;
		private CheckBox chkDrugPlanOnly;
		private Label lblDrugPlanOnly;
		private TextBox txtCarrierCode;
		private Label label3;
		private CheckBox chkManagedCare;
		private CustomComboBox cmbMedicaidType;
		private Label lblMedicaidType;
		private CheckBox chkHoldCoinsurance;
		private Label lblRUGType;
		private CustomComboBox cmbRUGType;
		private VelretoButton btnClearFormulary;
		private CustomComboBox cmbLevelType;
		private VelretoButton btnFormularyPlan;
		private TextBox txtFormularyPlan;
		private CustomComboBox cmbCRAssessment;
		private VelretoButton btnRevenue;
		private TextBox txtRevenue;
		private TextBox txtInvoiceCode;
		private CustomComboBox cmbMcrSrcCode;
		private CustomComboBox cmbMcrInsCode;
		private TextBox txtPlanID;
		private TextBox txtInsName;
		private CustomComboBox cmbAA;
		private CustomComboBox cmbLC;
		private CustomComboBox cmbClaimForm;
		private TextBox txtProviderNumber;
		private TextBox txtBillingName;
		private CheckBox chkPartB;
		private Label label2;
		private Label lblFormularyPlan;
		private Label label1;
		private Label lblRevenue;
		private Label lblInvoiceCode;
		private Label lblMcrSrcCode;
		private Label lblMcrInsCode;
		private Label lblAA;
		private Label lblLC;
		private Label lblClaimForm;
		private Label lblProviderNumber;
		private Label lblBillingName;
		private Label lblPlanID;
		private Label lblInsName;
		private Label lblRevenueCodeID;
		/// <summary>
		/// Values 2, 3 and 4 are compared with xInsuranceID to choose payor, plan or sub-plan
		/// handling in InitializeUI, IsValid and save. The numbers decide this, not the member
		/// names.
		/// </summary>
		private enum MasterPayor
		{
			Medicaid = 1,
			Medicare = 2,
			Commercial = 3,
			PrivatePay = 4,
			Coinsurance = 5
		}
		/// <summary>
		/// PartB flag that is passed to the service-group GL dialog.
		/// </summary>
		private int isPartB;
		/// <summary>
		/// True for action "Add". It picks the add or edit path in every initializer and in save.
		/// </summary>
		private bool IsAddNew { get; set; }
		#endregion

		#region Construction and Initialization
		/// <summary>
		/// Designer constructor. It only builds the controls and leaves ds null; the loading
		/// constructor chains to it before fetching data.
		/// </summary>
		public FormInsuranceEdit()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// action must be "Add" or "Edit"; anything else throws ArgumentOutOfRangeException.
		/// nextInsuranceID becomes the InsuranceID of an added row, and dsFull is read for the
		/// duplicate-name check.
		/// </summary>
		public FormInsuranceEdit(NodeInsurance ni, int xInsuranceID, string action, int nextInsuranceID, ref DataSet dsFull) : this()
		{
			try
			{
				// inInit makes cmbMedicaidType_SelectedIndexChanged ignore selection changes
				// raised while binding. The finally clears it even if loading throws.
				inInit = true;
				// Cached here once for save and GL loading; most other calls read the
				// SecurityContext from the cache again.
				sContext = Cache.GetCacheObject<SecurityContext>("SecurityContext");
				// A node with xInsuranceID -1 stands for a Medicaid billing type under its payor.
				// Its negated InsuranceID becomes xMedicaidBillingTypeID, e.g. -5 gives 5. The
				// parent node is edited instead, and InitializePayorUI preselects that type when
				// adding.
				if (ni.xInsuranceID == -1)
				{
					xMedicaidBillingTypeID = ni.InsuranceID * -1;
					ni = (NodeInsurance) ni.Parent;
				}
				// Assigned after the -1 substitution, so CurrentInsuranceNode holds the payor
				// node, not the billing-type entry.
				this.CurrentInsuranceNode = ni;
				this.dsFull = dsFull;
				this.xInsuranceID = xInsuranceID;
				this.NextInsuranceID = nextInsuranceID;
				if (action == "Add")
					this.IsAddNew = true;
				else if (action == "Edit")
					this.IsAddNew = false;
				else
					throw new ArgumentOutOfRangeException("action");
				// Plan and sub-plan editing replace this with the payor's value; it is passed to
				// the service-group GL dialog.
				isPartB = ni.PartB;
				// All level-specific controls start hidden or disabled; the Initialize*UI method
				// for the level turns on the ones it needs.
				chkPartB.Visible = false;
				chkManagedCare.Visible = false;
				chkAdvantagePlan.Visible = false;
				this.btnFormularyPlan.Enabled = false;
				this.cmbLevelType.Enabled = false;
				lblRUGType.Visible = false;
				cmbRUGType.Visible = false;
				lblMedicaidType.Visible = false;
				cmbMedicaidType.Visible = false;
				cmbMedicaidType.Enabled = false;
				lblDrugPlanOnly.Visible = false;
				chkDrugPlanOnly.Visible = false;
				btnLOCMapping.Visible = false;

				Maintenance m = new Maintenance();
				// Adding asks with -1 instead of the node's id, so the later Rows.Find lookups by
				// the node's InsuranceID may return null and are null-checked or wrapped in try.
				if (!this.IsAddNew)
					ds = m.GetInsurancesOne(ni.InsuranceID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
				else
					ds = m.GetInsurancesOne(-1,
						((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// Copies are added because a DataTable can belong to only one DataSet; adding the
				// cached table itself would throw.
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("InsuranceSupport").Tables["xClaimForm"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("ClientSupport").Tables["xAddress"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("ClientSupport").Tables["xPhoneNumber"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("ClientSupport").Tables["xState"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("ClientSupport").Tables["xSalutation"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("InsuranceSupport").Tables["xInsurance"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("InsuranceSupport").Tables["xMedicareInsuranceCode"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("InsuranceSupport").Tables["xMedicareSourceCode"].Copy());
				ds.Tables.Add(Cache.GetCacheObject<DataSet>("ServiceSupport").Tables["SummarizationGroup"].Copy());

				// Runs inside the try, so inInit stays true while every combo is bound and
				// preselected. Tables such as xRUGType, xLevelOfCare, xInsuranceLevel and
				// xREFSubplanOrgUnit are not added above and are read from the DataSet
				// GetInsurancesOne returns.
				InitializeUI(ni, ds);
			}
			finally
			{
				// Cleared last, so later user changes to the Medicaid type run the handler
				// normally.
				inInit = false;
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// Only strFileName "revenue" sets the revenue text and id; any other value clears them to
		/// empty text and 0.
		/// </summary>
		public void SetTextbox(string strValue, string strFileName , int RevenueCodeID)
		{
			if (strFileName == "revenue")
			{
				this.txtRevenue.Text = strValue;
				// The id is kept as label text. Save parses it with int.Parse when the revenue
				// text is not empty.
				this.lblRevenueCodeID.Text = RevenueCodeID.ToString();
			}
			else
			{
				this.txtRevenue.Text = "";
				this.lblRevenueCodeID.Text = "0";
			}

		}

		/// <summary>
		/// Binds every lookup combo, keys the tables, builds dtAddressTemp and fills the common
		/// fields, then calls one level initializer chosen by xInsuranceID. Stored contact, address
		/// and phone values are copied into the controls only when editing. The level initializer
		/// runs before those copies, so changes it makes, such as rebinding cmbLC for LevelType 2,
		/// are in place when the stored values are selected.
		/// </summary>
		private void InitializeUI(NodeInsurance ni, DataSet ds)
		{
			// The -1 row is the blank first entry, so an unset AcceptAssignment shows empty rather
			// than No.
			DataTable dtYesNo = new DataTable("xYesNo");
			dtYesNo.Columns.Add("xYesNoID", typeof(int));
			dtYesNo.Columns.Add("Description", typeof(string));
			dtYesNo.Rows.Add(new object[] {-1, ""});
			dtYesNo.Rows.Add(new object[] {0, "No"});
			dtYesNo.Rows.Add(new object[] {1, "Yes"});

			// The item order is the index stored as SubplanLevelType: 0 Level of Care, 1 RUGS, 2
			// Insurance Level. ni.LevelType is compared with these indices below.
			cmbLevelType.Items.Clear();
			cmbLevelType.Items.Add("Level of Care");
			cmbLevelType.Items.Add("RUGS");
			cmbLevelType.Items.Add("Insurance Level");
			// The level initializer resets this from ni.LevelType. If xInsuranceID matches no
			// initializer, it stays at 0, Level of Care.
			cmbLevelType.SelectedIndex = 0;
			cmbAA.DataSource = dtYesNo;
			cmbAA.DisplayMember = "Description";
			cmbAA.ValueMember = "xYesNoID";

			// Values are -1 (blank), 0 (No CR Assessment) and 1 (Use CR Assessment). Save writes
			// SelectedValue to UseCRAssessment at every level.
			DataTable dtCR = new DataTable("xCR");
			dtCR.Columns.Add("xCRID", typeof(int));
			dtCR.Columns.Add("Description", typeof(string));
			dtCR.Rows.Add(new object[] {-1, ""});
			dtCR.Rows.Add(new object[] {0, "No CR Assessment"});
			dtCR.Rows.Add(new object[] {1, "Use CR Assessment"});
			cmbCRAssessment.DataSource = dtCR;
			cmbCRAssessment.DisplayMember = "Description";
			cmbCRAssessment.ValueMember = "xCRID";

			// Index 0 is the blank -1 entry; the org-unit row may replace it below.
			cmbCRAssessment.SelectedIndex = 0;
			// xRUGType and xMedicaidBillingType come from the DataSet GetInsurancesOne returns,
			// not from the cached copies added in the constructor.
			cmbRUGType.DataSource = ds.Tables["xRUGType"];
			cmbRUGType.DisplayMember = "Description";
			cmbRUGType.ValueMember = "xRUGTypeID";
			cmbMedicaidType.DataSource = ds.Tables["xMedicaidBillingType"];
			cmbMedicaidType.DisplayMember = "Name";
			cmbMedicaidType.ValueMember = "xMedicaidBillingTypeID";
			cmbMcrInsCode.DataSource = ds.Tables["xMedicareInsuranceCode"];
			cmbMcrInsCode.DisplayMember = "Description";
			cmbMcrInsCode.ValueMember = "xMedicareInsuranceCodeID";
			cmbMcrSrcCode.DataSource = ds.Tables["xMedicareSourceCode"];
			cmbMcrSrcCode.DisplayMember = "Description";
			cmbMcrSrcCode.ValueMember = "xMedicareSourceCodeID";
			// Save writes cmbTitle's SelectedValue to the contact's xSalutationID.
			cmbTitle.DataSource = ds.Tables["xSalutation"];
			cmbTitle.DisplayMember = "Description";
			cmbTitle.ValueMember = "xSalutationID";

			// The keys are set here because Rows.Find and Rows.Contains below need them. The phone
			// and address xref keys are (contact, type), so a contact has at most one number per
			// phone type and one address per address type. XREFSummarizationGroupOrgUnit is keyed
			// by group id alone, so any row for a group marks it checked.
			ds.Tables["Insurance"].PrimaryKey = new DataColumn[] {ds.Tables["Insurance"].Columns["InsuranceID"]};
			ds.Tables["InsuranceContact"].PrimaryKey = new DataColumn[] {ds.Tables["InsuranceContact"].Columns["InsuranceID"]};
			ds.Tables["XREFInsuranceContactPhoneNumber"].PrimaryKey = new DataColumn[]
			{
				ds.Tables["XREFInsuranceContactPhoneNumber"].Columns["InsuranceContactID"],
				ds.Tables["XREFInsuranceContactPhoneNumber"].Columns["xPhoneNumberID"]
			};
			ds.Tables["XREFInsuranceContactAddress"].PrimaryKey = new DataColumn[]
			{
				ds.Tables["XREFInsuranceContactAddress"].Columns["InsuranceContactID"],
				ds.Tables["XREFInsuranceContactAddress"].Columns["xAddressID"]
			};
			ds.Tables["XREFInsuranceOrgUnit"].PrimaryKey = new DataColumn[] {ds.Tables["XREFInsuranceOrgUnit"].Columns["OrgUnitID"]};
			ds.Tables["XREFSummarizationGroupOrgUnit"].PrimaryKey = new DataColumn[] {ds.Tables["XREFSummarizationGroupOrgUnit"].Columns["SummarizationGroupID"]};

			// The members are set before DataSource so the combo binds once with the right
			// columns.
			cmbState.DisplayMember = "ShortDesc";
			cmbState.ValueMember = "xStateID";
			cmbState.DataSource = ds.Tables["xState"];

			cmbLC.DisplayMember = "Description";
			cmbLC.ValueMember = "xLevelOfCareID";
			// cmbLC starts on levels of care. InitializeSubPlanUI rebinds it to xInsuranceLevel
			// when the sub-plan's LevelType is 2.
			cmbLC.DataSource = ds.Tables["xLevelOfCare"];

			cmbClaimForm.DisplayMember = "Description";
			cmbClaimForm.ValueMember = "xClaimFormID";
			cmbClaimForm.DataSource = ds.Tables["xClaimForm"];

			cmbAddressType.DisplayMember = "Description";
			cmbAddressType.ValueMember = "xAddressID";
			// The order of the address types fixes the row order of dtAddressTemp below.
			cmbAddressType.DataSource = ds.Tables["xAddress"];

			cmbPhone1.DisplayMember = "Description";
			cmbPhone1.ValueMember = "xPhoneNumberID";
			cmbPhone1.DataSource = ds.Tables["xPhoneNumber"];

			// Every phone combo after the first gets its own BindingContext. All five bind to the
			// same xPhoneNumber table and would otherwise share one CurrencyManager, so choosing a
			// type in one combo would change all five.
			cmbPhone2.BindingContext = new BindingContext();
			cmbPhone2.DisplayMember = "Description";
			cmbPhone2.ValueMember = "xPhoneNumberID";
			cmbPhone2.DataSource = ds.Tables["xPhoneNumber"];

			cmbPhone3.BindingContext = new BindingContext();
			cmbPhone3.DisplayMember = "Description";
			cmbPhone3.ValueMember = "xPhoneNumberID";
			cmbPhone3.DataSource = ds.Tables["xPhoneNumber"];

			cmbPhone4.BindingContext = new BindingContext();
			cmbPhone4.DisplayMember = "Description";
			cmbPhone4.ValueMember = "xPhoneNumberID";
			cmbPhone4.DataSource = ds.Tables["xPhoneNumber"];

			cmbPhone5.BindingContext = new BindingContext();
			cmbPhone5.DisplayMember = "Description";
			cmbPhone5.ValueMember = "xPhoneNumberID";
			cmbPhone5.DataSource = ds.Tables["xPhoneNumber"];
			// dtAddressTemp holds one editable row per address type, keyed by xAddressID and
			// filled with blanks. The address boxes bind to it, and the current row follows
			// cmbAddressType. Rows are added in xAddress order, so the combo's SelectedIndex
			// doubles as the CurrencyManager position. On save the rows are merged back into
			// XREFInsuranceContactAddress.
			this.dtAddressTemp = ds.Tables["XREFInsuranceContactAddress"].Clone();
			// Keyed by xAddressID, so the load loops can Find the buffer row for each stored
			// address type.
			dtAddressTemp.PrimaryKey = new DataColumn[] {this.dtAddressTemp.Columns["xAddressID"]};
			foreach (DataRow drTempRow in ds.Tables["xAddress"].Rows)
			{
				DataRow newRow = dtAddressTemp.NewRow();
				// Save ignores this column and takes the contact id from the saved contact row drC
				// instead.
				newRow["InsuranceContactID"] = 0;
				newRow["xAddressID"] = drTempRow["xAddressID"];
				newRow["Address1"] = "";
				newRow["Address2"] = "";
				newRow["City"] = "";
				newRow["xStateID"] = 0;
				newRow["ZIP"] = "";
				dtAddressTemp.Rows.Add(newRow);
			}
			// Binding to the table itself goes through the form's CurrencyManager for
			// dtAddressTemp. The address handlers reposition that same manager through
			// this.BindingContext.
			txtAddress1.DataBindings.Add("Text", dtAddressTemp, "Address1");
			txtAddress2.DataBindings.Add("Text", dtAddressTemp, "Address2");
			txtCity.DataBindings.Add("Text", dtAddressTemp, "City");
			cmbState.DataBindings.Add("SelectedValue", dtAddressTemp, "xStateID");
			txtZIP.DataBindings.Add("Text", dtAddressTemp, "ZIP");
			// Seeds iprevAddressIndex from the xAddressID of the selected first entry. When that
			// id is 0, the first commit in the address type handler skips the ZIP check.
			this.iprevAddressIndex = (int) cmbAddressType.SelectedValue;

			DataRow drInsuranceFound = ds.Tables["Insurance"].Rows.Find(CurrentInsuranceNode.InsuranceID);
			// InsuranceContact is keyed by InsuranceID, so a node has at most one contact row.
			DataRow drInsuranceContactFound = ds.Tables["InsuranceContact"].Rows.Find(CurrentInsuranceNode.InsuranceID);
			DataRow[] drAddressesFound = new DataRow[0];
			DataRow[] drPhoneNumbersFound = new DataRow[0];
			// Addresses and phones are found only through a contact row; with no contact both
			// arrays stay empty and the loops below do nothing.
			if (drInsuranceContactFound != null)
			{
				// The filter is built from the id's text, e.g. "InsuranceContactID = 42".
				drAddressesFound = ds.Tables["XREFInsuranceContactAddress"].Select("InsuranceContactID = " + drInsuranceContactFound["InsuranceContactID"]);
				drPhoneNumbersFound = ds.Tables["XREFInsuranceContactPhoneNumber"].Select("InsuranceContactID = " +
				                                                                          drInsuranceContactFound["InsuranceContactID"]);	
			}
			// XREFInsuranceOrgUnit is keyed by OrgUnitID alone, so this finds the current org
			// unit's row, if there is one.
			DataRow drOrgUnitFound = ds.Tables["XREFInsuranceOrgUnit"].Rows.Find(((SecurityContext) Cache.GetCacheObject("SecurityContext")).
			                                                                     	OrgUnitID);
			// UseCRAssessment is per org unit; a failed cast, for example on DBNull, leaves the
			// blank entry selected.
			if (drOrgUnitFound != null)
				try
				{
					this.cmbCRAssessment.SelectedValue = (int) drOrgUnitFound["UseCRAssessment"];
				}
				catch
				{}
			// The fourth argument is the group id as text. Save and IsValid treat the items
			// returned by GetChecked as these ids.
			foreach (DataRow dr in ds.Tables["SummarizationGroup"].Rows)
			{
				lstSummarizationGroups.AddItem(dr["Name"].ToString(), false,
				                               ds.Tables["XREFSummarizationGroupOrgUnit"].Rows.Contains(dr["SummarizationGroupID"]) ? true : false,
				                               dr["SummarizationGroupID"].ToString(), "");
			}
			// Tag holds the GL chart account id and Text the account number; save reads the id
			// from Tag. With no insurance row, the designer default "0.00" and empty GL boxes
			// remain.
			if (drInsuranceFound != null)
			{
				// Convert.ToDecimal throws on DBNull. This line has no try, so a null
				// SequestrationPercent makes the constructor throw.
				txtSequestration.Text = Convert.ToDecimal(drInsuranceFound["SequestrationPercent"]).ToString();
				txtSequestrationGLAccount.Tag = drInsuranceFound["SequestrationxGLChartAccountsID"].ToString();
				txtSequestrationGLAccount.Text = drInsuranceFound["SequestrationAccountNumber"].ToString();
				txtMPPRGLAccount.Text = drInsuranceFound["MPPRGLAccountNumber"].ToString();
				txtMPPRGLAccount.Tag = drInsuranceFound["MPPRxGLChartAccountsID"].ToString();
			}
			// Any other xInsuranceID runs no level initializer, so the controls keep their
			// designer and constructor states.
			switch (this.xInsuranceID)
			{
				case (int) MasterPayor.Medicare:
					InitializePayorUI(ni, drInsuranceFound);
					break;
				case (int) MasterPayor.Commercial:
					InitializePlanUI(ni, drInsuranceFound, ref drInsuranceContactFound, ref drAddressesFound, ref drPhoneNumbersFound);
					break;
				case (int) MasterPayor.PrivatePay:
					InitializeSubPlanUI(ni, drInsuranceFound, ref drInsuranceContactFound, ref drAddressesFound, ref drPhoneNumbersFound);
					break;
			}

			// Each field has its own try so a missing row or column does not stop the rest. If
			// drInsuranceContactFound is null, all contact fields stay blank.
			if (!this.IsAddNew)
			{
				try
				{
					this.txtInsName.Text = drInsuranceFound["Name"].ToString();
				}
				catch
				{
				}
				// LevelType 2 means cmbLC was rebound to insurance levels, so the stored
				// xInsuranceLevelID is selected rather than xLevelOfCareID.
				if (ni.LevelType == 2)
					try
					{
						this.cmbLC.SelectedValue = drInsuranceFound["xInsuranceLevelID"];
					}
					catch
					{
					}
				else
				{
					try
					{
						this.cmbLC.SelectedValue = drInsuranceFound["xLevelOfCareID"];
					}
					catch
					{
					}
				}
				try
				{
					// The stored value selects Yes (1), No (0) or the blank -1 entry; a DBNull
					// matches none of them.
					this.cmbAA.SelectedValue = drInsuranceFound["AcceptAssignment"];
				}
				catch
				{
				}
				try
				{
					this.txtFirstName.Text = drInsuranceContactFound["FirstName"].ToString();
				}
				catch
				{
				}
				try
				{
					this.txtLastName.Text = drInsuranceContactFound["LastName"].ToString();
				}
				catch
				{
				}
				try
				{
					this.txtMI.Text = drInsuranceContactFound["MiddleName"].ToString();
				}
				catch
				{
				}
				try
				{
					this.txtTitle.Text = drInsuranceContactFound["Title"].ToString();
				}
				catch
				{
				}
				try
				{
					this.cmbTitle.SelectedValue = drInsuranceContactFound["xSalutationID"];
				}
				catch
				{
				}
				try
				{
					this.txtNotes.Text = drInsuranceFound["Notes"].ToString();
				}
				catch
				{
				}
				// Each stored address is copied into the buffer row for its type and tagged with
				// the contact id.
				foreach (DataRow drAddress in drAddressesFound)
				{
					DataRow drTempAddress1 = this.dtAddressTemp.Rows.Find(drAddress["xAddressID"]);
					drTempAddress1["InsuranceContactID"] = drInsuranceContactFound["InsuranceContactID"];
					drTempAddress1["Address1"] = drAddress["Address1"];
					drTempAddress1["Address2"] = drAddress["Address2"];
					drTempAddress1["City"] = drAddress["City"];
					drTempAddress1["xStateID"] = drAddress["xStateID"];
					drTempAddress1["ZIP"] = drAddress["ZIP"];
				}
				// Phones fill the five slots in the order Select returns them. Extra rows are not
				// shown; with fewer rows, the index error is caught and later slots keep their
				// first entry.
				try
				{
					this.cmbPhone1.SelectedValue = drPhoneNumbersFound[0]["xPhoneNumberID"];
					this.txtPhone1.Text = drPhoneNumbersFound[0]["Number"].ToString();
				}
				catch
				{
				}
				try
				{
					this.cmbPhone2.SelectedValue = drPhoneNumbersFound[1]["xPhoneNumberID"];
					this.txtPhone2.Text = drPhoneNumbersFound[1]["Number"].ToString();
				}
				catch
				{
				}
				try
				{
					this.cmbPhone3.SelectedValue = drPhoneNumbersFound[2]["xPhoneNumberID"];
					this.txtPhone3.Text = drPhoneNumbersFound[2]["Number"].ToString();
				}
				catch
				{
				}
				try
				{
					this.cmbPhone4.SelectedValue = drPhoneNumbersFound[3]["xPhoneNumberID"];
					this.txtPhone4.Text = drPhoneNumbersFound[3]["Number"].ToString();
				}
				catch
				{
				}
				try
				{
					this.cmbPhone5.SelectedValue = drPhoneNumbersFound[4]["xPhoneNumberID"];
					this.txtPhone5.Text = drPhoneNumbersFound[4]["Number"].ToString();
				}
				catch
				{
				}

				// Shows the first address type with Address1 filled; if none is filled, the
				// position stays 0.
				CurrencyManager cmTaddress = (CurrencyManager) this.BindingContext[this.dtAddressTemp];
				cmTaddress.Position = 0;
				int iCount = 0;
				foreach (DataRow drT in this.dtAddressTemp.Rows)
				{
					if (drT["Address1"].ToString() != "")
					{
						// The combo is moved as well, so it names the type whose fields are shown.
						this.cmbAddressType.SelectedValue = drT["xAddressID"];
						cmTaddress.Position = iCount;
						break;
					}
					iCount = iCount + 1;
				}
			}
		}

		/// <summary>
		/// Sets up a sub-plan. Most billing fields are read-only and copied from the plan or payor,
		/// the revenue code is shown with its chooser button, and Level Type decides the
		/// level-of-care list and whether Administrative appears. When adding, it can also copy the
		/// plan's contact into the controls.
		/// </summary>
		private void InitializeSubPlanUI(NodeInsurance ni, DataRow drInsuranceFound, ref DataRow drInsuranceContactFound, ref DataRow[] drAddressesFound, ref DataRow[] drPhoneNumbersFound)
		{
			// Sequestration is hidden when the ancestor is id 1 or a child of 1; InitializePayorUI
			// uses the same test and shows the Medicaid type there.
			if (((NodeInsurance) ni.Parent.Parent).ParentID == 1 || ((NodeInsurance) ni.Parent.Parent).InsuranceID == 1)
			{
				txtSequestration.Visible = false;
				lblSequestration1.Visible = false;
				lblSeqPercent.Visible = false;
				lblSeqGL.Visible = false;
				txtSequestrationGLAccount.Visible = false;
				btnSequestrationGLSelect.Visible = false;
				btnServiceGroupOverrides.Visible = false;
			}

			// Both branches test that the payor's id is 10: when adding, ni.Parent is the payor;
			// when editing, ni.Parent is the plan, whose ParentID is the payor.
			if ((IsAddNew && ((NodeInsurance) ni.Parent).InsuranceID == 10) || (!IsAddNew && ((NodeInsurance) ni.Parent).ParentID == 10))
			{
				lblMPPRGLAcct.Visible = true;
				txtMPPRGLAccount.Visible = true;
				btnMPPRGLSelect.Visible = true;
			}
			else
			{
				lblMPPRGLAcct.Visible = false;
				txtMPPRGLAccount.Visible = false;
				btnMPPRGLSelect.Visible = false;
			}

			// Accept Assignment cannot be changed at this level, but save still writes whatever
			// value cmbAA holds.
			this.cmbAA.Enabled = false;
			this.lblAA.Enabled = false;
			// The Administrative flag applies only to LevelType 0.
			this.cmbLevelType.SelectedIndex = ni.LevelType;
			if (ni.LevelType == 0)
			    chkAdministrative.Visible = chkAdministrative.Enabled = true;
			else
				chkAdministrative.Visible = chkAdministrative.Enabled = false;
			// Administrative is read from the node even when the box is hidden, and save writes
			// the box's state back.
			chkAdministrative.Checked = ni.Administrative == 1;
			chkHoldCoinsurance.Checked = ni.HoldCoinsurance == 1;
			txtFormularyPlan.Visible = false;
			btnClearFormulary.Visible = false;
			btnFormularyPlan.Visible = false;
			lblFormularyPlan.Visible = false;
			this.txtProviderNumber.ReadOnly = true;
			this.txtCarrierCode.ReadOnly = true;
			this.txtBillingName.ReadOnly = true;
			this.cmbBillDischargeDate.Enabled = false;
			this.cmbClaimForm.Enabled = false;
			this.lblClaimForm.Enabled = false;
			this.lblMcrInsCode.Enabled = false;
			this.cmbMcrInsCode.Enabled = false;
			this.lblMcrSrcCode.Enabled = false;
			this.cmbMcrSrcCode.Enabled = false;
			this.lblInvoiceCode.Enabled = false;
			this.txtInvoiceCode.ReadOnly = true;
			this.txtInvoiceCode.TabStop = false;
			// Only the sub-plan level shows the revenue code; the plan and payor initializers hide
			// it.
			this.lblRevenue.Visible = true;
			this.txtRevenue.Visible = true;
			this.btnRevenue.Visible = true;
			this.cmbCRAssessment.Enabled = false;
			this.chkHoldCoinsurance.Enabled = false;
			this.txtServiceLocationCode.ReadOnly = true;
			this.txtServiceLocationCode.TabStop = false;
			this.txtSequestration.ReadOnly = true;
			this.txtSequestration.TabStop = false;
			this.btnSequestrationGLSelect.Enabled = true;
			this.btnCollections.Visible = false;
			// DataSource is cleared first so the new ValueMember is not applied to the
			// xLevelOfCare table, which has no xInsuranceLevelID column. After this, cmbLC values
			// are insurance-level ids, which is why InitializeUI reads xInsuranceLevelID when
			// LevelType is 2.
			if (ni.LevelType == 2)
			{
				cmbLC.DataSource = null;
				cmbLC.DisplayMember = "Description";
				cmbLC.ValueMember = "xInsuranceLevelID";
				cmbLC.DataSource = ds.Tables["xInsuranceLevel"];
			}
			// Row 0 of xREFSubplanOrgUnit holds this org unit's revenue code. With no row, Rows[0]
			// throws and the fields reset to empty text and id 0. lblRevenueCodeID is a hidden
			// label that carries the id.
			try
			{
				this.txtRevenue.Text = this.ds.Tables["xREFSubplanOrgUnit"].Rows[0]["CodeDesc"].ToString();
				this.lblRevenueCodeID.Text = this.ds.Tables["xREFSubplanOrgUnit"].Rows[0]["xRevenueCodeID"].ToString();
			}
			catch
			{
				this.txtRevenue.Text = "";
				this.lblRevenueCodeID.Text = "0";
			}
			this.lstSummarizationGroups.Enabled = false;
			try
			{
				// When adding, ni is the plan, so these lines preselect the plan's claim form,
				// Medicare codes and invoice code.
				this.cmbClaimForm.SelectedValue = ni.xClaimFormID;
			}
			catch
			{
			}
			try
			{
				this.cmbMcrSrcCode.SelectedValue = ni.xMedicareSourceID;
			}
			catch
			{
			}
			try
			{
				this.cmbMcrInsCode.SelectedValue = ni.xMedicareInsuranceID;
			}
			catch
			{
			}
			try
			{
				this.txtInvoiceCode.Text = ni.InvoiceCode;
			}
			catch
			{
			}
			// When adding, ni is the plan the new sub-plan goes under; when editing, ni is the
			// sub-plan itself. So the payor is ni.Parent in the first branch and ni.Parent.Parent
			// in the second.
			if (IsAddNew)
			{
				this.txtProviderNumber.Text = ((NodeInsurance) ni.Parent).ProviderNumber;
				this.txtCarrierCode.Text = ((NodeInsurance) ni.Parent).CarrierCode;
				// Billing name and plan id come from ni itself, which is the plan when adding.
				this.txtBillingName.Text = ni.BillingName;
				this.txtPlanID.Text = ni.PlanIDNumber;
				this.txtServiceLocationCode.Text = ((NodeInsurance) ni.Parent).ServiceLocationCode;
				// BillDischargeDate is stored as -1 to 4, and the combo index is value + 1 because
				// index 0 is the blank entry. For example, stored 0 shows "No" and stored -1 shows
				// blank. Save subtracts 1 again.
				this.cmbBillDischargeDate.SelectedIndex = ((NodeInsurance) ni.Parent).BillDischargeDate + 1;
				txtSequestration.Text = ((NodeInsurance) ni.Parent).SequestrationPercent.ToString();
			}
			else
			{
				this.txtProviderNumber.Text = ((NodeInsurance) ni.Parent.Parent).ProviderNumber;
				this.txtCarrierCode.Text = ((NodeInsurance) ni.Parent.Parent).CarrierCode;
				this.txtBillingName.Text = ((NodeInsurance) ni.Parent).BillingName;
				this.txtServiceLocationCode.Text = ((NodeInsurance) ni.Parent.Parent).ServiceLocationCode;
				this.cmbBillDischargeDate.SelectedIndex = ((NodeInsurance) ni.Parent.Parent).BillDischargeDate + 1;
				txtSequestration.Text = ((NodeInsurance) ni.Parent.Parent).SequestrationPercent.ToString();
				// Editing replaces isPartB with the payor's flag. When adding, it keeps the plan's
				// own value, set in the constructor.
				isPartB = ((NodeInsurance) ni.Parent.Parent).PartB;
				// A sub-plan without its own PlanIDNumber shows the plan's number. Save writes
				// whatever txtPlanID shows, so an untouched field stores that inherited number on
				// the sub-plan.
				if (drInsuranceFound["PlanIDNumber"] == DBNull.Value)
					txtPlanID.Text = ((NodeInsurance) ni.Parent).PlanIDNumber;
				else
					this.txtPlanID.Text = ni.PlanIDNumber;
			}

			// The plan's contact is read into a separate DataSet and copied only into the controls
			// and dtAddressTemp. Save then inserts it as new rows under the new contact. The ref
			// parameters pass the rows back, but InitializeUI fills contact fields only when
			// editing, so this block is what displays them.
			if (IsAddNew && (DialogResult.Yes ==
			                 MessageBox.Show("Use the same contact information as the plan?", "Use same contact information?",
			                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
			{
				Maintenance m = new Maintenance();
				DataSet dsT = m.GetInsurancesOne(ni.InsuranceID,
					((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, 
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsT.Tables["InsuranceContact"].PrimaryKey = new DataColumn[] { dsT.Tables["InsuranceContact"].Columns["InsuranceID"] };
				// CurrentInsuranceNode is ni here, so the Find uses the plan's id against dsT.
				drInsuranceContactFound = dsT.Tables["InsuranceContact"].Rows.Find(CurrentInsuranceNode.InsuranceID);
				if (drInsuranceContactFound != null)
				{
					drAddressesFound = dsT.Tables["XREFInsuranceContactAddress"].Select("InsuranceContactID = " + drInsuranceContactFound["InsuranceContactID"]);
					drPhoneNumbersFound = dsT.Tables["XREFInsuranceContactPhoneNumber"].Select("InsuranceContactID = " + drInsuranceContactFound["InsuranceContactID"]);
				}
				// If the plan has no contact row, drInsuranceContactFound is null and each try
				// below fails quietly, leaving the fields blank.
				try
				{
					this.txtFirstName.Text = drInsuranceContactFound["FirstName"].ToString();
				}
				catch { }
				try
				{
					this.txtLastName.Text = drInsuranceContactFound["LastName"].ToString();
				}
				catch { }
				try
				{
					this.txtMI.Text = drInsuranceContactFound["MiddleName"].ToString();
				}
				catch { }
				try
				{
					this.txtTitle.Text = drInsuranceContactFound["Title"].ToString();
				}
				catch { }
				try
				{
					this.cmbTitle.SelectedValue = drInsuranceContactFound["xSalutationID"];
				}
				catch { }
				// When the plan has no contact, this loop runs over the arrays InitializeUI built.
				foreach (DataRow dr in drAddressesFound)
				{
					// These buffer rows keep InsuranceContactID 0, because save takes the contact
					// id from drC rather than from this column.
					DataRow drFound = dtAddressTemp.Rows.Find(dr["xAddressID"]);
					drFound["Address1"] = dr["Address1"];
					drFound["Address2"] = dr["Address2"];
					drFound["City"] = dr["City"];
					drFound["xStateID"] = dr["xStateID"];
					drFound["ZIP"] = dr["ZIP"];
				}
				try
				{
					this.cmbPhone1.SelectedValue = drPhoneNumbersFound[0]["xPhoneNumberID"];
					this.txtPhone1.Text = drPhoneNumbersFound[0]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone2.SelectedValue = drPhoneNumbersFound[1]["xPhoneNumberID"];
					this.txtPhone2.Text = drPhoneNumbersFound[1]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone3.SelectedValue = drPhoneNumbersFound[2]["xPhoneNumberID"];
					this.txtPhone3.Text = drPhoneNumbersFound[2]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone4.SelectedValue = drPhoneNumbersFound[3]["xPhoneNumberID"];
					this.txtPhone4.Text = drPhoneNumbersFound[3]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone5.SelectedValue = drPhoneNumbersFound[4]["xPhoneNumberID"];
					this.txtPhone5.Text = drPhoneNumbersFound[4]["Number"].ToString();
				}
				catch { }
				// Uses the same first-filled-address positioning as the end of InitializeUI.
				CurrencyManager cmTaddress = (CurrencyManager)this.BindingContext[this.dtAddressTemp];
				cmTaddress.Position = 0;
				int iCount = 0;
				foreach (DataRow drT in dtAddressTemp.Rows)
				{
					if (drT["Address1"].ToString() != "")
					{
						cmbAddressType.SelectedValue = drT["xAddressID"];
						cmTaddress.Position = iCount;
						break;
					}
					iCount++;
				}

			}
		}

		/// <summary>
		/// A plan shows formulary fields and takes its billing fields, read-only, from the payor.
		/// When adding, ni is the payor; when editing, it is ni.Parent.
		/// </summary>
		private void InitializePlanUI(NodeInsurance ni, DataRow drInsuranceFound, ref DataRow drInsuranceContactFound, ref DataRow[] drAddressesFound, ref DataRow[] drPhoneNumbersFound)
		{
			// Level of Care and Accept Assignment are fixed at plan level.
			this.cmbLC.Enabled = false;
			this.cmbAA.Enabled = false;
			this.lblLC.Enabled = false;
			this.lblAA.Enabled = false;
			this.lblRevenue.Visible = false;
			this.txtRevenue.Visible = false;
			this.btnRevenue.Visible = false;
			this.txtFormularyPlan.Visible = true;
			this.btnClearFormulary.Visible = true;
			this.btnFormularyPlan.Visible = true;
			this.lblFormularyPlan.Visible = true;
			// The combo stays disabled from the constructor, so a plan shows its level type
			// without letting the user change it.
			this.cmbLevelType.SelectedIndex = ni.LevelType;
			this.chkHoldCoinsurance.Checked = ni.HoldCoinsurance == 1;
			this.cmbBillDischargeDate.Enabled = false;
			this.txtProviderNumber.ReadOnly = true;
			this.txtProviderNumber.TabStop = false;
			this.txtCarrierCode.ReadOnly = true;
			this.txtCarrierCode.TabStop = false;
			this.lblMcrInsCode.Enabled = false;
			this.cmbMcrInsCode.Enabled = false;
			this.lblMcrSrcCode.Enabled = false;
			this.cmbMcrSrcCode.Enabled = false;
			this.lblInvoiceCode.Enabled = false;
			this.txtInvoiceCode.ReadOnly = true;
			this.txtInvoiceCode.TabStop = false;
			this.chkHoldCoinsurance.Enabled = false;
			lblDrugPlanOnly.Visible = true;
			chkDrugPlanOnly.Visible = true;
			btnLOCMapping.Visible = false;
			this.txtServiceLocationCode.ReadOnly = true;
			this.txtServiceLocationCode.TabStop = false;
			this.txtSequestration.ReadOnly = true;
			this.txtSequestration.TabStop = false;
			this.btnSequestrationGLSelect.Enabled = true;
			this.btnCollections.Visible = false;
			chkAdministrative.Visible = false; 
			if (IsAddNew)
			{
				// A new plan's Drug Plan Only box is editable; an existing plan shows its stored
				// flag read-only.
				chkDrugPlanOnly.Enabled = true;
				chkDrugPlanOnly.Checked = false;
				// Adding under id 13 starts with Drug Plan Only checked.
				if (ni.InsuranceID == 13)
					chkDrugPlanOnly.Checked = true;
				// The MPPR GL fields are shown only when the payor id is 10. When adding, ni is
				// the payor; when editing, ni.ParentID names the payor.
				if (ni.InsuranceID != 10)
				{
					lblMPPRGLAcct.Visible = false;
					txtMPPRGLAccount.Visible = false;
					btnMPPRGLSelect.Visible = false;
				}
			}
			else
			{
				chkDrugPlanOnly.Checked = false;
				chkDrugPlanOnly.Enabled = false;
				try
				{
					// A DBNull or non-int value throws inside the try and leaves the box
					// unchecked.
					chkDrugPlanOnly.Checked = (int)drInsuranceFound["DrugPlanOnly"] == 1;
				}
				catch { }
				if (ni.ParentID != 10)
				{
					lblMPPRGLAcct.Visible = false;
					txtMPPRGLAccount.Visible = false;
					btnMPPRGLSelect.Visible = false;
				}
			}
			// The formulary button is enabled only for a drug-only plan where EnableOrders or
			// AccountLinked is 1; chkDrugPlanOnly_CheckedChanged applies the same rule.
			if (chkDrugPlanOnly.Checked)
				if (((SecurityContext) Cache.GetCacheObject("SecurityContext")).EnableOrders == 1 ||
				    ((SecurityContext) Cache.GetCacheObject("SecurityContext")).AccountLinked == 1)
					btnFormularyPlan.Enabled = true;
			// Same hiding rule as InitializeSubPlanUI, one level up. ni.Parent is the node above
			// the payor when adding and the payor itself when editing.
			if (((NodeInsurance) ni.Parent).ParentID == 1 || ((NodeInsurance)ni.Parent).InsuranceID == 1)
			{
				txtSequestration.Visible = false;
				lblSequestration1.Visible = false;
				lblSeqPercent.Visible = false;
				lblSeqGL.Visible = false;
				txtSequestrationGLAccount.Visible = false;
				btnSequestrationGLSelect.Visible = false;
				btnServiceGroupOverrides.Visible = false;
			}

			if (IsAddNew)
			{
				this.txtProviderNumber.Text = ni.ProviderNumber;
				this.txtServiceLocationCode.Text = ni.ServiceLocationCode;
				this.cmbBillDischargeDate.SelectedIndex = ni.BillDischargeDate + 1;
				txtSequestration.Text = ni.SequestrationPercent.ToString();
				this.txtCarrierCode.Text = ni.CarrierCode;
			}
			else
			{
				this.txtProviderNumber.Text = ((NodeInsurance) ni.Parent).ProviderNumber;
				this.txtServiceLocationCode.Text = ((NodeInsurance) ni.Parent).ServiceLocationCode;
				this.cmbBillDischargeDate.SelectedIndex = ((NodeInsurance) ni.Parent).BillDischargeDate + 1;
				txtSequestration.Text = ((NodeInsurance) ni.Parent).SequestrationPercent.ToString();
				isPartB = ((NodeInsurance) ni.Parent).PartB;
				this.txtCarrierCode.Text = ((NodeInsurance) ni.Parent).CarrierCode;
			}
			// FormularyPlanID stays 0 when the row or value is missing; IsValid treats 0 as no
			// plan.
			try
			{
				this.FormularyPlanID = (int) drInsuranceFound["FormularyPlanID"];
				this.txtFormularyPlan.Text = drInsuranceFound["FormularyPlan"].ToString();
			}
			catch
			{}
			try
			{
				this.cmbMcrSrcCode.SelectedValue = ni.xMedicareSourceID;
			}
			catch
			{
			}
			try
			{
				this.cmbMcrInsCode.SelectedValue = ni.xMedicareInsuranceID;
			}
			catch
			{
			}
			try
			{
				this.txtInvoiceCode.Text = ni.InvoiceCode;
			}
			catch
			{
			}
			// Plan ID and billing name come from ni, so a new plan starts with the payor's values.
			this.txtPlanID.Text = ni.PlanIDNumber;
			// xClaimFormID is set before the combo selection so cmbClaimForm_SelectedIndexChanged
			// sees the stored form as unchanged and enables Claim Parameters; reversing the two
			// lines leaves the button disabled.
			this.xClaimFormID = ni.xClaimFormID;
			this.cmbClaimForm.SelectedValue = this.xClaimFormID;
			this.txtBillingName.Text = ni.BillingName;
			// When adding, this shows ni.Text, the payor's tree text. When editing, InitializeUI
			// later overwrites it with the stored Name.
			this.txtInsName.Text = ni.Text;

			// Summarization groups are editable only at payor level, where IsValid checks them for
			// duplicate services.
			this.lstSummarizationGroups.Enabled = false;
			if (IsAddNew && (DialogResult.Yes ==
			                 MessageBox.Show("Use the same contact information as the payor?", "Use same contact information?",
			                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
			{
				Maintenance m = new Maintenance();
				DataSet dsT = m.GetInsurancesOne(ni.InsuranceID,
												 ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
												 ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsT.Tables["InsuranceContact"].PrimaryKey = new DataColumn[] { dsT.Tables["InsuranceContact"].Columns["InsuranceID"] };
				drInsuranceContactFound = dsT.Tables["InsuranceContact"].Rows.Find(CurrentInsuranceNode.InsuranceID);
				if (drInsuranceContactFound != null)
				{
					drAddressesFound = dsT.Tables["XREFInsuranceContactAddress"].Select("InsuranceContactID = " + drInsuranceContactFound["InsuranceContactID"]);
					drPhoneNumbersFound = dsT.Tables["XREFInsuranceContactPhoneNumber"].Select("InsuranceContactID = " + drInsuranceContactFound["InsuranceContactID"]);
				}
				try
				{
					this.txtFirstName.Text = drInsuranceContactFound["FirstName"].ToString();
				}
				catch { }
				try
				{
					this.txtLastName.Text = drInsuranceContactFound["LastName"].ToString();
				}
				catch { }
				try
				{
					this.txtMI.Text = drInsuranceContactFound["MiddleName"].ToString();
				}
				catch { }
				try
				{
					this.txtTitle.Text = drInsuranceContactFound["Title"].ToString();
				}
				catch { }
				try
				{
					this.cmbTitle.SelectedValue = drInsuranceContactFound["xSalutationID"];
				}
				catch { }
				foreach(DataRow dr in drAddressesFound)
				{
					DataRow drFound = dtAddressTemp.Rows.Find(dr["xAddressID"]);
					drFound["Address1"] = dr["Address1"];
					drFound["Address2"] = dr["Address2"];
					drFound["City"] = dr["City"];
					drFound["xStateID"] = dr["xStateID"];
					drFound["ZIP"] = dr["ZIP"];
				}
				try
				{
					// Here the id is parsed to int before matching, whereas the sub-plan copy
					// passes the raw column value.
					this.cmbPhone1.SelectedValue = int.Parse(drPhoneNumbersFound[0]["xPhoneNumberID"].ToString());
					this.txtPhone1.Text = drPhoneNumbersFound[0]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone2.SelectedValue = int.Parse(drPhoneNumbersFound[1]["xPhoneNumberID"].ToString());
					this.txtPhone2.Text = drPhoneNumbersFound[1]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone3.SelectedValue = int.Parse(drPhoneNumbersFound[2]["xPhoneNumberID"].ToString());
					this.txtPhone3.Text = drPhoneNumbersFound[2]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone4.SelectedValue = int.Parse(drPhoneNumbersFound[3]["xPhoneNumberID"].ToString());
					this.txtPhone4.Text = drPhoneNumbersFound[3]["Number"].ToString();
				}
				catch { }
				try
				{
					this.cmbPhone5.SelectedValue = int.Parse(drPhoneNumbersFound[4]["xPhoneNumberID"].ToString());
					this.txtPhone5.Text = drPhoneNumbersFound[4]["Number"].ToString();
				}
				catch { }
				CurrencyManager cmTaddress = (CurrencyManager)this.BindingContext[this.dtAddressTemp];
				cmTaddress.Position = 0;
				int iCount = 0;
				foreach (DataRow drT in dtAddressTemp.Rows)
				{
					if (drT["Address1"].ToString() != "")
					{
						cmbAddressType.SelectedValue = drT["xAddressID"];
						cmTaddress.Position = iCount;
						break;
					}
					iCount++;
				}

			}
		}

		/// <summary>
		/// Sets up a payor. Billing fields, claim form, Medicare codes, invoice code,
		/// sequestration, hold coinsurance and summarization groups are editable. Part B, Advantage
		/// Plan, Managed Care and the Medicaid type appear depending on whether the node is, or
		/// sits under, id 3 or id 1. Values come from ni and, when editing, from drInsuranceFound.
		/// </summary>
		private void InitializePayorUI(NodeInsurance ni, DataRow drInsuranceFound)
		{
			// Part B and Advantage Plan are shown only for children of 3. Managed Care is shown
			// for 3, 1 and their children.
			if (ni.ParentID == 3)
			{
				chkPartB.Visible = true;
				chkAdvantagePlan.Visible = true;
			}
			if (ni.ParentID == 3 || ni.ParentID == 1 || ni.InsuranceID == 3 || ni.InsuranceID == 1)
				chkManagedCare.Visible = true;
			if (ni.InsuranceID != 10)
			{
				btnMPPRGLSelect.Visible = false;
				txtMPPRGLAccount.Visible = false;
				lblMPPRGLAcct.Visible = false;
			}
			// Id 1 and its children show the Medicaid type and hide sequestration, collections and
			// the service-group overrides.
			if (ni.ParentID == 1 || ni.InsuranceID == 1)
			{
				cmbMedicaidType.Visible = true;
				lblMedicaidType.Visible = true;
				//hide sequestration.
				txtSequestration.Visible = false;
				lblSequestration1.Visible = false;
				lblSeqPercent.Visible = false;
				lblSeqGL.Visible = false;
				txtSequestrationGLAccount.Visible = false;
				btnSequestrationGLSelect.Visible = false;
				btnCollections.Visible = false;
				btnServiceGroupOverrides.Visible = false;
				if (IsAddNew)
				{

					// xMedicaidBillingTypeID 0 means the dialog was not opened from a billing-type
					// node, so the user picks one. Otherwise the combo stays disabled with that
					// type selected.
					if (xMedicaidBillingTypeID == 0)
						cmbMedicaidType.Enabled = true;
					else
						cmbMedicaidType.SelectedValue = xMedicaidBillingTypeID;
				}
				else
				{
					// Editing preselects the stored type. The combo stays disabled from the
					// constructor, so the type cannot be changed afterwards.
					cmbMedicaidType.SelectedValue = (int)drInsuranceFound["xMedicaidBillingTypeID"];
				}
			}
			// When adding, the level type is chosen by the user and stays at index 0 until
			// changed.
			if (IsAddNew)
				this.cmbLevelType.Enabled = true;
			else
			{
				
				// The RUG type is shown only for LevelType 1 (RUGS) under parent 3 or 1. Under
				// parent 1 it is moved to the formulary plan's spot, because cmbMedicaidType sits
				// at the same designer location as cmbRUGType.
				if ((ni.ParentID == 3 && ni.LevelType == 1) || ((ni.ParentID == 1) && (ni.LevelType == 1)))
				{
					this.cmbRUGType.Visible = true;
					this.lblRUGType.Visible = true;
					if (ni.ParentID == 1 && (ni.LevelType == 1))
					{
						cmbRUGType.Location = new Point(txtFormularyPlan.Location.X, txtFormularyPlan.Location.Y);
						lblRUGType.Location = new Point(lblFormularyPlan.Location.X, lblFormularyPlan.Location.Y);
					}
					try
					{
						this.cmbRUGType.SelectedValue =(int) drInsuranceFound["xRUGTypeID"];
					}
					catch { }
				}
				this.cmbLevelType.SelectedIndex = ni.LevelType;
			}

			try
			{
				// ManagedCareFlag and AdvantagePlanFlag are read even when their boxes are hidden,
				// and save writes the box states back.
				this.chkManagedCare.Checked = ((int) drInsuranceFound["ManagedCareFlag"] == 1);
			}
			catch
			{
			}
			try
			{
				this.chkAdvantagePlan.Checked = ((int) drInsuranceFound["AdvantagePlanFlag"] == 1);
			}
			catch { }

			try
			{
				// When adding, drInsuranceFound is null, so this throws inside the try and the
				// combo keeps its current selection.
				this.cmbBillDischargeDate.SelectedIndex = (int)drInsuranceFound["BillDischargeDate"] + 1;
			}
			catch
			{ }
			chkPartB.Checked = (ni.PartB == 1);
			chkHoldCoinsurance.Checked = (ni.HoldCoinsurance == 1);
			this.cmbLC.Enabled = false;
			this.cmbAA.Enabled = false;
			// Bill Date of Discharge is editable only at payor level; plans and sub-plans show the
			// payor's value read-only.
			this.cmbBillDischargeDate.Enabled = true;
			this.lblClaimForm.Enabled = true;
			this.cmbClaimForm.Enabled = true;
			this.lblLC.Enabled = false;
			this.lblAA.Enabled = false;
			// Plan ID is read-only here; plan and sub-plan levels leave it editable.
			this.lblPlanID.Enabled = false;
			this.txtPlanID.ReadOnly = true;
			this.txtPlanID.TabStop = false;
			this.lblMcrInsCode.Enabled = true;
			this.cmbMcrInsCode.Enabled = true;
			this.lblMcrSrcCode.Enabled = true;
			this.cmbMcrSrcCode.Enabled = true;
			this.lblInvoiceCode.Enabled = true;
			this.txtInvoiceCode.ReadOnly = false;
			this.lblRevenue.Visible = false;
			this.txtRevenue.Visible = false;
			this.btnRevenue.Visible = false;
			this.lblDrugPlanOnly.Visible = false;
			this.chkDrugPlanOnly.Visible = false;
			// Medicaid types 5 and 13 show the mapping button with different captions; the
			// selected value is passed to frmStateLOCMapping.
			if ((int)cmbMedicaidType.SelectedValue == 5)
			{
				btnLOCMapping.Visible = true;
				btnLOCMapping.Text = "Map LoC";
			}
			if ((int)cmbMedicaidType.SelectedValue == 13)
			{
				btnLOCMapping.Visible = true;
				btnLOCMapping.Text = "Map MMQ";
			}
			txtFormularyPlan.Visible = false;
			btnFormularyPlan.Visible = false;
			btnClearFormulary.Visible = false;
			lblFormularyPlan.Visible = false;
			txtInvoiceCode.TabStop = true;
			txtProviderNumber.MaxLength = 20;
			chkHoldCoinsurance.Enabled = true;
			chkAdministrative.Visible = false;
			// These values come from ni: the payor being edited, or, when adding, the node the new
			// payor is added under.
			this.txtProviderNumber.Text = ni.ProviderNumber;
			this.txtServiceLocationCode.Text = ni.ServiceLocationCode;
			txtCarrierCode.MaxLength = 20;
			this.txtCarrierCode.Text = ni.CarrierCode;
			this.txtBillingName.Text = ni.BillingName;
			// xClaimFormID is set before the selection for the same reason as in InitializePlanUI,
			// so Claim Parameters starts enabled for the stored form.
			this.xClaimFormID = ni.xClaimFormID;
			this.cmbClaimForm.SelectedValue = this.xClaimFormID;
			try
			{
				this.cmbMcrSrcCode.SelectedValue = ni.xMedicareSourceID;
			}
			catch
			{
			}
			try
			{
				this.cmbMcrInsCode.SelectedValue = ni.xMedicareInsuranceID;
			}
			catch
			{
			}
			try
			{
				this.txtInvoiceCode.Text = ni.InvoiceCode;
			}
			catch
			{
			}
			// This is the only level that enables the summarization list, matching the
			// duplicate-service check in IsValid's payor branch.
			this.lstSummarizationGroups.Enabled = true;
			this.txtSequestration.ReadOnly = false;
			this.txtSequestration.TabStop = true;
			this.btnSequestrationGLSelect.Enabled = true;
			// Collections is shown only here. btnCollections_Click passes ids taken from the
			// node's own xInsuranceID.
			this.btnCollections.Visible = true;
		}

		#endregion
		#region Events

		/// <summary>
		/// Closing discards ds; nothing has been sent, because only Save calls SetInsurancesAll.
		/// </summary>
		private void btnCancel_OnClick(object sender, EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("Are you sure that you want to discard your changes?", "Lose Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
			{
				this.Close();
			}
		}

		/// <summary>
		/// The order is: validate, reject a duplicate sibling name, write the insurance and contact
		/// rows, then summarization groups, sub-plan revenue, addresses and phones, then close and
		/// send.
		/// </summary>
		private void btnUpdate_OnClick(object sender, EventArgs e)
		{
			if (IsValid())
			{
				// dr is the insurance row and drC the contact row, and drD holds each new
				// summarization row. The address and phone steps need drC's InsuranceContactID.
				DataRow dr;
				DataRow drC;
				
				DataRow drD;
				if (this.IsAddNew)
				{
					foreach (DataRow drIns in dsFull.Tables["Insurance"].Rows)
					{
						// A duplicate is a case-insensitive name match among rows with the same
						// ParentID in dsFull; editing excludes the row itself.
						if (((int)drIns["ParentID"] == CurrentInsuranceNode.InsuranceID) && (string.Compare(txtInsName.Text, drIns["Name"].ToString(), true) == 0))
						{
							MessageBox.Show("You can not enter a duplicate Insurance.");
							return;
						}
					}
					// The new row's id is the caller's NextInsuranceID, and its parent is the node
					// the dialog was opened on.
					dr = ds.Tables["Insurance"].NewRow();
					dr["InsuranceID"] = NextInsuranceID;
					dr["ParentID"] = CurrentInsuranceNode.InsuranceID;
					dr["Name"] = txtInsName.Text;
					dr["Notes"] = txtNotes.Text;
					dr["xID"] = xInsuranceID;
					dr["BillingName"] = txtBillingName.Text;
					dr["ProviderNumber"] = txtProviderNumber.Text;
					dr["CarrierCode"] = txtCarrierCode.Text;
					dr["InvoiceCode"] = txtInvoiceCode.Text;
					// Written from the combo at every level, even where it is disabled.
					dr["UseCRAssessment"] = cmbCRAssessment.SelectedValue;
					dr["PartB"] = chkPartB.Checked ? 1 : 0;
					dr["FormularyPlanID"] = FormularyPlanID;
					dr["FormularyPlan"] = txtFormularyPlan.Text;
					// Stores the Level Type index: 0 Level of Care, 1 RUGS, 2 Insurance Level.
					dr["SubplanLevelType"] = cmbLevelType.SelectedIndex;
					dr["HoldCoinsurance"] = chkHoldCoinsurance.Checked ? 1 : 0;
					// The Medicaid type is stored only when the node is id 1 or a child of 1;
					// otherwise it is 0.
					dr["xMedicaidBillingTypeID"] = (CurrentInsuranceNode.InsuranceID == 1 || CurrentInsuranceNode.ParentID == 1) ? cmbMedicaidType.SelectedValue : 0;
					dr["ManagedCareFlag"] = chkManagedCare.Checked ? 1 : 0;
					dr["AdvantagePlanFlag"] = chkAdvantagePlan.Checked ? 1 : 0;
					dr["Administrative"] = chkAdministrative.Checked ? 1 : 0;
					// An empty plan id is stored as DBNull rather than an empty string.
					if (txtPlanID.Text == "")
						dr["PlanIDNumber"] = DBNull.Value;
					else
						dr["PlanIDNumber"] = txtPlanID.Text;
					// SelectedValue is null when nothing is selected, and a DataRow accepts DBNull
					// but not null. The catch writes the fallback instead.
					try
					{
						dr["xClaimFormID"] = cmbClaimForm.SelectedValue;
					}
					catch
					{
						dr["xClaimFormID"] = 0;
					}
					try
					{
						dr["xLevelOfCareID"] = cmbLC.SelectedValue;
					}
					catch
					{
						dr["xLevelOfCareID"] = DBNull.Value;
					}
					try
					{
						dr["AcceptAssignment"] = cmbAA.SelectedValue;
					}
					catch
					{
						dr["AcceptAssignment"] = DBNull.Value;
					}
					try
					{
						dr["xMedicareInsuranceCodeID"] = cmbMcrInsCode.SelectedValue;
					}
					catch
					{
						dr["xMedicareInsuranceCodeID"] = DBNull.Value;
					}
					try
					{
						dr["xMedicareSourceCodeID"] = cmbMcrSrcCode.SelectedValue;
					}
					catch
					{
						dr["xMedicareSourceCodeID"] = DBNull.Value;
					}
					dr["OrgUnitID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
					dr["DrugPlanOnly"] = chkDrugPlanOnly.Checked ? 1 : 0;
					dr["ServiceLocationCode"] = txtServiceLocationCode.Text;
					// Subtracting 1 restores the stored range. For example, index 3 (Yes) stores 2
					// and the blank index 0 stores -1.
					dr["BillDischargeDate"] = cmbBillDischargeDate.SelectedIndex - 1;
					int iTemp;
					// A missing or non-numeric Tag stores 0 as the GL account id.
					if (txtSequestrationGLAccount.Tag == null || !int.TryParse(txtSequestrationGLAccount.Tag.ToString(), out iTemp))
						iTemp = 0;
					dr["SequestrationxGLChartAccountsID"] = iTemp;
					// InvariantCulture makes '.' the decimal separator whatever the user's locale,
					// matching txtSequestration_KeyPress, which lets only '.' through.
					dr["SequestrationPercent"] = Convert.ToDecimal(txtSequestration.Text, System.Globalization.CultureInfo.InvariantCulture);
					if (txtMPPRGLAccount.Tag == null || !int.TryParse(txtMPPRGLAccount.Tag.ToString(), out iTemp))
						iTemp = 0;
					dr["MPPRxGLChartAccountsID"] = iTemp;
					// Rows.Add gives the row state Added, so GetChanges includes it.
					ds.Tables["Insurance"].Rows.Add(dr);
					drC = ds.Tables["InsuranceContact"].NewRow();
					// A new contact carries InsuranceContactID -1, and the address and phone rows
					// written below copy that value as their InsuranceContactID.
					drC["InsuranceContactID"] = -1;
					drC["FirstName"] = this.txtFirstName.Text;
					drC["LastName"] = this.txtLastName.Text;
					drC["Title"] = this.txtTitle.Text;
					drC["MiddleName"] = this.txtMI.Text;
					// The contact is linked to the new insurance through NextInsuranceID.
					drC["InsuranceID"] = NextInsuranceID;
					drC["xSalutationID"] = this.cmbTitle.SelectedValue;
					ds.Tables["InsuranceContact"].Rows.Add(drC);
				}
				else //Edit insurance
				{
					// Editing finds the loaded row by the node's id. The duplicate check below
					// compares siblings through this row's ParentID and skips the row's own
					// InsuranceID.
					dr = ds.Tables["Insurance"].Rows.Find(CurrentInsuranceNode.InsuranceID);
					foreach (DataRow drIns in dsFull.Tables["Insurance"].Rows)
					{
						if (((int)drIns["ParentID"] == (int)dr["ParentID"]) && (string.Compare(txtInsName.Text, drIns["Name"].ToString(), true) == 0) && ((int)drIns["InsuranceID"] != (int)dr["InsuranceID"]))
						{
							MessageBox.Show("You can not enter a duplicate Insurance.");
							return;
						}
					}
					dr["UseCRAssessment"] = cmbCRAssessment.SelectedValue;
					dr["Name"] = txtInsName.Text;
					dr["Notes"] = txtNotes.Text;
					dr["xID"] = xInsuranceID;
					dr["BillingName"] = txtBillingName.Text;
					dr["ProviderNumber"] = txtProviderNumber.Text;
					dr["CarrierCode"] = txtCarrierCode.Text;
					dr["InvoiceCode"] = txtInvoiceCode.Text;
					dr["PartB"] = chkPartB.Checked ? 1 : 0;
					dr["FormularyPlanID"] = FormularyPlanID;
					dr["FormularyPlan"] = txtFormularyPlan.Text;
					dr["SubplanLevelType"] = this.cmbLevelType.SelectedIndex;
					dr["HoldCoinsurance"] = this.chkHoldCoinsurance.Checked ? 1 : 0;
					// The RUG type is written only on the edit path, from whatever cmbRUGType
					// holds, whether or not it is visible.
					dr["xRUGTypeID"] = (int) cmbRUGType.SelectedValue;
					dr["xMedicaidBillingTypeID"] = (CurrentInsuranceNode.InsuranceID == 1 || CurrentInsuranceNode.ParentID == 1) ? cmbMedicaidType.SelectedValue : 0;
					dr["ManagedCareFlag"] = chkManagedCare.Checked ? 1 : 0;
					dr["AdvantagePlanFlag"] = chkAdvantagePlan.Checked ? 1 : 0;
					dr["DrugPlanOnly"] = chkDrugPlanOnly.Checked ? 1 : 0;
					dr["ServiceLocationCode"] = txtServiceLocationCode.Text;
					dr["BillDischargeDate"] = cmbBillDischargeDate.SelectedIndex - 1;
					int iTemp;
					if (txtSequestrationGLAccount.Tag == null || !int.TryParse(txtSequestrationGLAccount.Tag.ToString(), out iTemp))
						iTemp = 0;
					dr["SequestrationxGLChartAccountsID"] = iTemp;
					dr["SequestrationPercent"] = Convert.ToDecimal(txtSequestration.Text, System.Globalization.CultureInfo.InvariantCulture);
					if (txtMPPRGLAccount.Tag == null || !int.TryParse(txtMPPRGLAccount.Tag.ToString(), out iTemp))
						iTemp = 0;
					dr["MPPRxGLChartAccountsID"] = iTemp;
					dr["Administrative"] = chkAdministrative.Checked ? 1 : 0;
					if (txtPlanID.Text == "")
						dr["PlanIDNumber"] = DBNull.Value;
					else
						dr["PlanIDNumber"] = txtPlanID.Text;
					try
					{
						dr["xClaimFormID"] = cmbClaimForm.SelectedValue;
					}
					catch
					{
						dr["xClaimFormID"] = 0;
					}
					try
					{
						dr["xLevelOfCareID"] = cmbLC.SelectedValue;
					}
					catch
					{
						dr["xLevelOfCareID"] = DBNull.Value;
					}
					try
					{
						dr["AcceptAssignment"] = cmbAA.SelectedValue;
					}
					catch
					{
						dr["AcceptAssignment"] = DBNull.Value;
					}
					try
					{
						dr["xMedicareInsuranceCodeID"] = cmbMcrInsCode.SelectedValue;
					}
					catch
					{
						dr["xMedicareInsuranceCodeID"] = DBNull.Value;
					}
					try
					{
						dr["xMedicareSourceCodeID"] = cmbMcrSrcCode.SelectedValue;
					}
					catch
					{
						dr["xMedicareSourceCodeID"] = DBNull.Value;
					}
					dr["OrgUnitID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;

					// If the node already has a contact, it is updated; otherwise one is created
					// with id -1.
					drC = ds.Tables["InsuranceContact"].Rows.Find(CurrentInsuranceNode.InsuranceID);
					if (drC != null)
					{
						drC["FirstName"] = txtFirstName.Text;
						drC["LastName"] = txtLastName.Text;
						drC["Title"] = txtTitle.Text;
						drC["MiddleName"] = txtMI.Text;
						drC["xSalutationID"] = cmbTitle.SelectedValue;
					}
					else
					{
						drC = ds.Tables["InsuranceContact"].NewRow();
						drC["FirstName"] = txtFirstName.Text;
						drC["LastName"] = txtLastName.Text;
						drC["Title"] = txtTitle.Text;
						drC["MiddleName"] = txtMI.Text;
						drC["InsuranceID"] = CurrentInsuranceNode.InsuranceID;
						drC["InsuranceContactID"] = -1;
						drC["xSalutationID"] = cmbTitle.SelectedValue;
						ds.Tables["InsuranceContact"].Rows.Add(drC);
					}
				}
				// Summarization groups are rewritten: every existing xref row is deleted and the
				// checked ones are added again.
				foreach (DataRow drT in this.ds.Tables["XREFSummarizationGroupOrgUnit"].Rows)
				{
					// Delete only marks loaded rows as Deleted, so the collection is not altered
					// while it is enumerated.
					drT.Delete();
				}
				// GetChecked reads the list's current checks, so the user's choices replace the
				// stored set.
				ArrayList alSummarizationGroupIDs = lstSummarizationGroups.GetChecked();
				for (int i = 0; i < alSummarizationGroupIDs.Count; i++)
				{
					drD = ds.Tables["XREFSummarizationGroupOrgUnit"].NewRow();
					// Only the group id is set; the new row's other columns keep their defaults.
					drD["SummarizationGroupID"] = Convert.ToInt32(alSummarizationGroupIDs[i]);
					ds.Tables["XREFSummarizationGroupOrgUnit"].Rows.Add(drD);
				}
				// Sub-plan level only: one xREFSubplanOrgUnit row per sub-plan. It is created on
				// first save and otherwise row 0 is updated. Empty revenue text stores id 0.
				if (xInsuranceID == 4)
				{
					// A count of 0 means no revenue link was loaded for this sub-plan, so a new
					// row is created for the current org unit.
					if (ds.Tables["xREFSubplanOrgUnit"].Rows.Count == 0)
					{
						DataRow drNew = ds.Tables["xREFSubplanOrgUnit"].NewRow();
						// dr is the row written above, so SubplanID is NextInsuranceID when adding
						// and the node's id when editing.
						drNew["SubplanID"] = (int) dr["InsuranceID"];
						drNew["OrgUnitID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
						if (txtRevenue.Text.Length == 0)
						{
							drNew["xRevenueCodeID"] = 0;
						}
						else
						{
							drNew["xRevenueCodeID"] = int.Parse(lblRevenueCodeID.Text.ToString());
						}
						ds.Tables["xREFSubplanOrgUnit"].Rows.Add(drNew);
					}
					else
					{
						// Only row 0 is updated; its SubplanID and OrgUnitID stay as loaded.
						if (txtRevenue.Text.Length == 0)
						{
							ds.Tables["xREFSubplanOrgUnit"].Rows[0]["xRevenueCodeID"] = 0;
						}
						else
						{
							ds.Tables["xREFSubplanOrgUnit"].Rows[0]["xRevenueCodeID"] = int.Parse(lblRevenueCodeID.Text.ToString());
						}

					}
				}

				// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
				// neither the ZIP check nor the reposition runs.
				cmbAddressType.SelectedIndex = 0;
				DataRow drContactAddress;
				foreach (DataRow dr1 in this.dtAddressTemp.Rows)
				{
					// Address type id 0 is never written.
					if (int.Parse(dr1["xAddressID"].ToString()) != 0)
					{
						// Each row is looked up by (contact, type). If no row exists, one is
						// inserted only when both Address1 and ZIP are filled. If a row exists, it
						// is deleted when both are emptied and updated otherwise. An address with
						// Address1 but no ZIP is therefore not inserted.
						drContactAddress = ds.Tables["XREFInsuranceContactAddress"].Rows.Find(new object[] { drC["InsuranceContactID"], dr1["xAddressID"] });
						if (drContactAddress == null)
						{
							// For example, Address1 "12 Main St" with an empty ZIP adds nothing,
							// while both fields filled adds a row.
							if (dr1["Address1"].ToString().Length > 0 && dr1["ZIP"].ToString().Length > 0)
							{
								drContactAddress = ds.Tables["XREFInsuranceContactAddress"].NewRow();
								drContactAddress["Address1"] = dr1["Address1"].ToString();
								drContactAddress["Address2"] = dr1["Address2"].ToString();
								drContactAddress["City"] = dr1["City"].ToString();
								drContactAddress["xStateID"] = int.Parse(dr1["xStateID"].ToString());
								drContactAddress["ZIP"] = dr1["ZIP"].ToString();
								drContactAddress["xAddressID"] = int.Parse(dr1["xAddressID"].ToString());
								drContactAddress["InsuranceContactID"] = drC["InsuranceContactID"];
								ds.Tables["XREFInsuranceContactAddress"].Rows.Add(drContactAddress);
							}
						}
						else
						{
							// For example, clearing Address1 but keeping the ZIP updates the row
							// with an empty Address1 instead of deleting it.
							if (dr1["Address1"].ToString().Length == 0 && dr1["ZIP"].ToString().Length == 0)
							{
								// Deleting marks the row Deleted, so GetChanges carries the
								// deletion.
								drContactAddress.Delete();
							}
							else
							{
								drContactAddress["Address1"] = dr1["Address1"].ToString();
								drContactAddress["Address2"] = dr1["Address2"].ToString();
								drContactAddress["City"] = dr1["City"].ToString();
								drContactAddress["xStateID"] = int.Parse(dr1["xStateID"].ToString());
								drContactAddress["ZIP"] = dr1["ZIP"].ToString();
							}
						}
					}
				}
				DataRow drContactNumber;
				
				// A slot is saved only when a type other than the first entry is chosen and a
				// number is typed. An existing (contact, type) row gets the new number; otherwise
				// a row is added.
				if (cmbPhone1.SelectedIndex != 0 && txtPhone1.Text.Length > 0)
				{
					drContactNumber =
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Find(new object[] {drC["InsuranceContactID"], cmbPhone1.SelectedValue});
					if (drContactNumber == null)
					{
						drContactNumber = ds.Tables["XREFInsuranceContactPhoneNumber"].NewRow();
						drContactNumber["InsuranceContactID"] = drC["InsuranceContactID"];
						drContactNumber["xPhoneNumberID"] = cmbPhone1.SelectedValue;
						drContactNumber["Number"] = txtPhone1.Text;
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Add(drContactNumber);
					}
					else
					{
						// Only Number changes on an existing row; its type is part of the key and
						// stays the same.
						drContactNumber["Number"] = txtPhone1.Text;
					}
				}
				if (cmbPhone2.SelectedIndex != 0 && txtPhone2.Text.Length > 0)
				{
					drContactNumber =
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Find(new object[] {drC["InsuranceContactID"], cmbPhone2.SelectedValue});
					if (drContactNumber == null)
					{
						drContactNumber = ds.Tables["XREFInsuranceContactPhoneNumber"].NewRow();
						drContactNumber["InsuranceContactID"] = drC["InsuranceContactID"];
						drContactNumber["xPhoneNumberID"] = cmbPhone2.SelectedValue;
						drContactNumber["Number"] = txtPhone2.Text;
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Add(drContactNumber);
					}
					else
					{
						drContactNumber["Number"] = txtPhone2.Text;
					}
				}
				if (cmbPhone3.SelectedIndex != 0 && txtPhone3.Text.Length > 0)
				{
					drContactNumber =
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Find(new object[] {drC["InsuranceContactID"], cmbPhone3.SelectedValue});
					if (drContactNumber == null)
					{
						drContactNumber = ds.Tables["XREFInsuranceContactPhoneNumber"].NewRow();
						drContactNumber["InsuranceContactID"] = drC["InsuranceContactID"];
						drContactNumber["xPhoneNumberID"] = cmbPhone3.SelectedValue;
						drContactNumber["Number"] = txtPhone3.Text;
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Add(drContactNumber);
					}
					else
					{
						drContactNumber["Number"] = txtPhone3.Text;
					}
				}
				if (cmbPhone4.SelectedIndex != 0 && txtPhone4.Text.Length > 0)
				{
					drContactNumber =
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Find(new object[] { drC["InsuranceContactID"], cmbPhone4.SelectedValue });
					if (drContactNumber == null)
					{
						drContactNumber = ds.Tables["XREFInsuranceContactPhoneNumber"].NewRow();
						drContactNumber["InsuranceContactID"] = drC["InsuranceContactID"];
						drContactNumber["xPhoneNumberID"] = cmbPhone4.SelectedValue;
						drContactNumber["Number"] = txtPhone4.Text;
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Add(drContactNumber);
					}
					else
					{
						drContactNumber["Number"] = txtPhone4.Text;
					}
				}
				if (cmbPhone5.SelectedIndex != 0 && txtPhone5.Text.Length > 0)
				{
					drContactNumber =
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Find(new object[] { drC["InsuranceContactID"], cmbPhone5.SelectedValue });
					if (drContactNumber == null)
					{
						drContactNumber = ds.Tables["XREFInsuranceContactPhoneNumber"].NewRow();
						drContactNumber["InsuranceContactID"] = drC["InsuranceContactID"];
						drContactNumber["xPhoneNumberID"] = cmbPhone5.SelectedValue;
						drContactNumber["Number"] = txtPhone5.Text;
						ds.Tables["XREFInsuranceContactPhoneNumber"].Rows.Add(drContactNumber);
					}
					else
					{
						drContactNumber["Number"] = txtPhone5.Text;
					}
				}
				// Afterwards, any phone row of this contact whose type is not chosen in one of the
				// five combos is deleted.
				foreach (DataRow drRemove in ds.Tables["XREFInsuranceContactPhoneNumber"].Select("InsuranceContactID = " + drC["InsuranceContactID"]))
				{
					// Matching is by text, so a row survives if any combo shows its type, even a
					// combo whose slot was not saved because it had no number.
					if (!drRemove["xPhoneNumberID"].ToString().Equals(cmbPhone1.SelectedValue.ToString())
						&& !drRemove["xPhoneNumberID"].ToString().Equals(cmbPhone2.SelectedValue.ToString())
						&& !drRemove["xPhoneNumberID"].ToString().Equals(cmbPhone3.SelectedValue.ToString())
						&& !drRemove["xPhoneNumberID"].ToString().Equals(cmbPhone4.SelectedValue.ToString())
						&& !drRemove["xPhoneNumberID"].ToString().Equals(cmbPhone5.SelectedValue.ToString()))
					{
						drRemove.Delete();
					}
				}

				// The dialog closes before SetInsurancesAll runs, so a server failure is shown in
				// frmUnityError after the dialog is gone.
				this.Close();
				try
				{
					// GetChanges sends only added, modified and deleted rows; the server is not
					// called when nothing changed.
					if (ds.HasChanges())
					{
						Maintenance m = new Maintenance();
						// sContext is the context cached in the constructor.
						m.SetInsurancesAll(this.ds.GetChanges(),
							sContext.GenerateKey());
					}
				}
				catch (Exception f)
				{
					frmUnityError frmError = new frmUnityError();
					frmError.Initialize(f);
					frmError.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Before switching address type, the ZIP of the row being left is checked, except when the
		/// previous index is 0. An invalid ZIP reverts the selection; a valid one is reformatted.
		/// Moving the CurrencyManager then shows the new type's row in the bound boxes.
		/// </summary>
		private void cmbAddressType_OnSelectionChangeCommitted(object sender, EventArgs e)
		{
			if (this.iprevAddressIndex != 0)
			{
				// The ZIP checked is the one bound to the row still shown, that is, the type being
				// left.
				if (!Format.CheckZIP(this.txtZIP.Text))
				{
					MessageBox.Show("Invalid ZIP");
					// Reverting uses the previous index, and the return leaves the CurrencyManager
					// on the old row.
					this.cmbAddressType.SelectedIndex = this.iprevAddressIndex;
					return;
				}
				this.txtZIP.Text = Format.TextZIP(this.txtZIP.Text);
			}
			((CurrencyManager) this.BindingContext[this.dtAddressTemp]).Position = this.cmbAddressType.SelectedIndex;
			this.iprevAddressIndex = cmbAddressType.SelectedIndex;
		}

		/// <summary>
		/// Every failed rule adds a line to one message, shown once at the end.
		/// </summary>
		private bool IsValid()
		{
			bool retVal = true;
			string strError = "";
			// The name may not contain &, <, >, ' or ".
			string strRegEx = "&|<|>|'|\"";
			// IsMatch finds any occurrence, so a name like O'Neil fails.
			if (Regex.IsMatch(txtInsName.Text, strRegEx))
			{
				strError += "You are not allowed to use the following characters in the Name: \n \t&, <, >, \" or '\n";
				retVal = false;
			}
			if (this.txtInsName.Text.Length == 0)
			{
				retVal = false;
				strError += "Name Required\n";
			}
			// Provider, invoice, claim form, Medicare code and sequestration checks apply only at
			// payor level (2).
			switch (xInsuranceID)
			{
				case (int) MasterPayor.Medicare:
					if (this.txtProviderNumber.Text.Length == 0)
					{
						retVal = false;
						strError += "Provider Number Required\n";
					}
					// Under parent 2 the provider number must be exactly 6 characters, e.g.
					// "123456".
					if ((CurrentInsuranceNode.ParentID == 2) && (this.txtProviderNumber.Text.Length != 6))
					{
						retVal = false;
						strError += "Provider Number is not valid, must be 6 characters in length\n";
					}
					// The text is trimmed first, so "A " fails with length 1.
					if (this.txtInvoiceCode.Text.Trim().Length != 2)
					{
						retVal = false;
						strError += "2 Character Invoice Code Required\n";
					}
					// Index 0, the first row, counts as no claim form chosen; "< 1" for the
					// Medicare codes also catches -1.
					if (this.cmbClaimForm.SelectedIndex == 0)
					{
						retVal = false;
						strError += "Claim Form Type Required\n";
					}
					if (this.cmbMcrInsCode.SelectedIndex < 1)
					{
						retVal = false;
						strError += "Medicare Insurance Code Required\n";
					}
					if (this.cmbMcrSrcCode.SelectedIndex < 1)
					{
						retVal = false;
						strError += "Medicare Source Code Required\n";
					}
					// SelectedIndex -1 means no type chosen; this is checked only when the node's
					// own id is 1.
					if (CurrentInsuranceNode.InsuranceID == 1 && cmbMedicaidType.SelectedIndex < 0)
					{
						retVal = false;
						strError += "Medicaid Type required\n";
					}
					// Trim makes a name of only spaces count as empty.
					if (this.txtBillingName.Text.Trim().Length == 0)
					{
						retVal = false;
						strError += "Billing Name Required\n";
					}
					// The checked ids are sent as XML. For groups 4 and 7 it reads
					// <summarizationgroups><summarizationgroup><SummarizationGroupID>4</SummarizationGroupID></summarizationgroup>…7…</summarizationgroups>.
					// A negative result means the groups share a service.
					String strXML = "<summarizationgroups>";
					ArrayList al = this.lstSummarizationGroups.GetChecked();

					for (int i = 0; i < al.Count; i++)
					{
						strXML += "<summarizationgroup><SummarizationGroupID>" +
						          al[i].ToString() + "</SummarizationGroupID></summarizationgroup>";
					}

					strXML += "</summarizationgroups>";

					// Validation calls the server here, at payor level only.
					if (new Maintenance().SummarizationGroups_CheckDuplicateService(strXML,
						((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0)
					{
						retVal = false;
						strError += "Cannot select summarization groups with duplicate services\n";
					}

					// One to three digits, optionally '.' and one or two digits. "2", "2.5" and
					// "100.00" pass; "2.", ".5" and "1000" fail. MaxLength 6 fits "100.00".
					strRegEx = "^[0-9]{1,3}([.][0-9]{1,2})?$";
					if (!Regex.IsMatch(txtSequestration.Text, strRegEx))
					{
						strError += "Sequestration Percent is invalid.\n";
						retVal = false;
					}
					break;
			}
			// A drug-only plan needs a formulary plan; a checked box with FormularyPlanID 0 fails.
			if (xInsuranceID == (int) MasterPayor.Commercial)
			{
					if (chkDrugPlanOnly.Checked && FormularyPlanID == 0)
					{
						retVal = false;
						strError += "Formulary plan must be selected for a drug plan insurance\n";
					}
			}
			else
			{
				if (xInsuranceID == (int) MasterPayor.PrivatePay)
				{
					// Empty text means no level was chosen.
					if (this.cmbLC.Text == "")
					{
						retVal = false;
						strError += "Level of Care Required\n";
					}
				}
			}
			// Only the address type currently shown is checked and reformatted here.
			if (!Format.CheckZIP(this.txtZIP.Text))
			{
				strError += "Invalid ZIP Code.\n";
				retVal = false;
			}
			else
				this.txtZIP.Text = Format.TextZIP(this.txtZIP.Text);

			// Index 0 of a phone combo is the first xPhoneNumber entry, which is treated as no
			// type chosen.
			if (this.txtPhone1.Text.Length > 0 && this.cmbPhone1.SelectedIndex == 0)
			{
				retVal = false;
				strError += "Phone Number 1 Type Required\n";
			}
			// A slot whose type text is Email skips the phone format check.
			if (this.cmbPhone1.Text != "Email" && !Format.CheckPhone(this.txtPhone1.Text))
			{
				retVal = false;
				strError += "Invalid Phone Number 1\n";
			}
			if (this.txtPhone2.Text.Length > 0 && this.cmbPhone2.SelectedIndex == 0)
			{
				retVal = false;
				strError += "Phone Number 2 Type Required\n";
			}
			if (this.cmbPhone2.Text != "Email" && !Format.CheckPhone(this.txtPhone2.Text))
			{
				retVal = false;
				strError += "Invalid Phone Number 2\n";
			}
			if (this.txtPhone3.Text.Length > 0 && this.cmbPhone3.SelectedIndex == 0)
			{
				retVal = false;
				strError += "Phone Number 3 Type Required\n";
			}
			if (this.cmbPhone3.Text != "Email" && !Format.CheckPhone(this.txtPhone3.Text))
			{
				retVal = false;
				strError += "Invalid Phone Number 3\n";
			}
			if (txtPhone4.Text.Length > 0 && this.cmbPhone4.SelectedIndex == 0)
			{
				retVal = false;
				strError += "Phone Number 4 Type Required\n";
			}
			if (this.cmbPhone4.Text != "Email" && !Format.CheckPhone(this.txtPhone4.Text))
			{
				retVal = false;
				strError += "Invalid Phone Number 4\n";
			}
			if (txtPhone5.Text.Length > 0 && this.cmbPhone5.SelectedIndex == 0)
			{
				retVal = false;
				strError += "Phone Number 5 Type Required\n";
			}
			if (cmbPhone5.Text != "Email" && !Format.CheckPhone(txtPhone5.Text))
			{
				retVal = false;
				strError += "Invalid Phone Number 5\n";
			}
			if (!retVal)
			{
				// The message lists every failed rule, one per line, in the order checked.
				MessageBox.Show(strError, "Error: Insurance");
			}
			return retVal;
		}

		
		protected void txtNotes_OnEnter(object sender, EventArgs e)
		{
			// Sets the selection length to 0, so the note text is not left selected on entry.
			this.txtNotes.SelectionLength = 0;
		}

		/// <summary>
		/// If another combo in grpPhone shows the same non-empty type, the combo being left is
		/// reset to its first entry.
		/// </summary>
		private void cmbPhone_Leave(object sender, EventArgs e)
		{
			// you can't have duplicate phone number types
			foreach (Control c in grpPhone.Controls)
			{
				// grpPhone also holds the text boxes; the as-cast skips them.
				ComboBox temp = c as ComboBox;
				// The comparison is by displayed text. For example, if two combos both show Fax,
				// the one being left is reset to index 0.
				if (temp != null && !String.IsNullOrEmpty(temp.Text) && temp != (ComboBox) sender && temp.Text == ((ComboBox) sender).Text)
				{
					MessageBox.Show(((ComboBox) sender).Text + " has already been entered.  Please enter a different number.");
					((ComboBox) sender).SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Only valid numbers are reformatted; invalid text is left for IsValid to report.
		/// </summary>
		private void txtPhone_OnLeave(object sender, EventArgs e)
		{
			if (Format.CheckPhone(((TextBox) sender).Text))
			{
				((TextBox) sender).Text = Format.TextPhone(((TextBox) sender).Text);
			}
		}

		/// <summary>
		/// Reformats a valid ZIP on leaving; invalid text is left for the address type handler and
		/// IsValid to report.
		/// </summary>
		private void txtZIP_OnLeave(object sender, EventArgs e)
		{
			if (Format.CheckZIP(((TextBox) sender).Text))
			{
				((TextBox) sender).Text = Format.TextZIP(((TextBox) sender).Text);
			}
		}
		private void btnRevenue_Click(object sender, EventArgs e)
		{
			// Passes this form to FormServiceCodeChoose and shows it modally; this handler does
			// not change the revenue fields itself.
			FormServiceCodeChoose frmServiceCodeChoose = new FormServiceCodeChoose(this);
			frmServiceCodeChoose.StartPosition = FormStartPosition.CenterParent;
			frmServiceCodeChoose.ShowDialog(this);
		}
	
		/// <summary>
		/// The formulary fields change only when the chooser returns OK.
		/// </summary>
		private void btnFormularyPlan_Click(object sender, EventArgs e)
		{
			frmSelectFormularyPlan frmSelectFormularyPlan1 = new frmSelectFormularyPlan();
			frmSelectFormularyPlan1.Initialize();
			frmSelectFormularyPlan1.StartPosition = FormStartPosition.CenterParent;
			frmSelectFormularyPlan1.ShowDialog(this);
			if (frmSelectFormularyPlan1.DialogResult == DialogResult.OK)
			{
				int formularyPlanID = frmSelectFormularyPlan1.FormularyPlanID;
				string formularyPlan = frmSelectFormularyPlan1.FormularyPlan;
				this.txtFormularyPlan.Text = formularyPlan;
				this.FormularyPlanID = formularyPlanID;
			}
		}

		/// <summary>
		/// Only a Yes answer clears the fields, after which save writes FormularyPlanID 0 and empty
		/// text.
		/// </summary>
		private void btnClearFormulary_Click(object sender, EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("Are you sure you want to clear the formulary plan information?", 
				"Clear Formulary?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
						{
							this.FormularyPlanID = 0;
							txtFormularyPlan.Text = "";
						}
		}

		/// <summary>
		/// This handler is wired to Click, not CheckedChanged, so setting Checked in
		/// InitializePlanUI does not run it. Only a user click clears or enables the formulary
		/// fields.
		/// </summary>
		private void chkDrugPlanOnly_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking clears the formulary at once, without asking for confirmation.
			if (!this.chkDrugPlanOnly.Checked)
			{
				
				this.txtFormularyPlan.Text = "";
				this.FormularyPlanID = 0;
				// Clear is disabled too. Checking the box again re-enables Clear, but re-enables
				// the chooser only when EnableOrders or AccountLinked is 1.
				this.btnFormularyPlan.Enabled = false;
				btnClearFormulary.Enabled = false;
			}
			else
			{
				
				if (((SecurityContext) Cache.GetCacheObject("SecurityContext")).EnableOrders == 1 ||
				    ((SecurityContext) Cache.GetCacheObject("SecurityContext")).AccountLinked == 1)
					btnFormularyPlan.Enabled = true;
				btnClearFormulary.Enabled = true;
			}
		}
		/// <summary>
		/// Claim Parameters is enabled only while the chosen form equals the one stored on the
		/// node, because btnClaimParameters_Click loads overrides for
		/// CurrentInsuranceNode.xClaimFormID. Picking another form disables it until that form is
		/// saved. The handler is also wired to Click, and the button is shown only when the form's
		/// UseSummaryBilling is 1.
		/// </summary>
		private void cmbClaimForm_SelectedIndexChanged(object sender, EventArgs e)
		{
			// -1 means no selection, in which case the button's state is left unchanged.
			if (this.cmbClaimForm.SelectedIndex > -1)
			{
				DataRowView drv = (DataRowView) this.cmbClaimForm.SelectedItem;
				if (Convert.ToInt32(drv["xClaimFormID"]) == this.xClaimFormID)
				{
					this.btnClaimParameters.Enabled = true;
				}
				else
				{
					this.btnClaimParameters.Enabled = false;
				}
				// UseSummaryBilling is read from the selected xClaimForm row, so that table must
				// have this column.
				if (Convert.ToInt32(drv["UseSummaryBilling"]) == 1)
				{
					this.btnClaimParameters.Visible = true; 
				}
				else
				{
					this.btnClaimParameters.Visible = false;
				}
			}
		}
		/// <summary>
		/// At payor level (2) the node's own id is used, at plan level (3) its parent; otherwise 0.
		/// The dialog opens only if FormOK is true after Initialize.
		/// </summary>
		private void btnClaimParameters_Click(object sender, EventArgs e)
		{
			FormClaimParameterOverrides frmOverrides = new FormClaimParameterOverrides();
			//figure out insuranceID
			int insuranceID = 0;
			if (CurrentInsuranceNode.xInsuranceID == 2)
			{
				insuranceID = CurrentInsuranceNode.InsuranceID;
			}
			if (CurrentInsuranceNode.xInsuranceID == 3)
			{
				insuranceID = CurrentInsuranceNode.ParentID;
			}
			// The node's stored claim form is passed, not the combo's current selection.
			frmOverrides.Initialize(insuranceID, CurrentInsuranceNode.xClaimFormID, CurrentInsuranceNode.xInsuranceID);
			frmOverrides.Visible = false;
			if (frmOverrides.FormOK)
				frmOverrides.ShowDialog(this);
		}

		/// <summary>
		/// Ignored during loading. When adding, choosing a type sets Bill Date of Discharge from
		/// that type's BillDischargeExpired, plus 1 for the blank entry.
		/// </summary>
		private void cmbMedicaidType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!inInit && cmbMedicaidType.SelectedIndex > -1)
			{
				// The chosen id is kept on both paths, but Bill Date of Discharge is updated only
				// when adding.
				xMedicaidBillingTypeID = (int) cmbMedicaidType.SelectedValue;
				if (this.IsAddNew)
				{
					// Adding 1 maps the type's value onto the combo. For example,
					// BillDischargeExpired 1 gives index 2, Expired Only.
					DataRow[] drs = ds.Tables["xMedicaidBillingType"].Select("XMedicaidBillingTypeID = " + xMedicaidBillingTypeID);
					if (drs.Length > 0)
						cmbBillDischargeDate.SelectedIndex = (int)drs[0]["BillDischargeExpired"] + 1;
				}
			}
		}

		/// <summary>
		/// The node's payor and that payor's parent are passed; at other levels both are 0.
		/// </summary>
		private void btnCollections_Click(object sender, EventArgs e)
		{
			int iParentID = 0;
			int i2ndParentID = 0;
			if (CurrentInsuranceNode.xInsuranceID == 2)
			{
				iParentID = CurrentInsuranceNode.InsuranceID;
				i2ndParentID = CurrentInsuranceNode.ParentID;
			}
			if (CurrentInsuranceNode.xInsuranceID == 3)
			{
				iParentID = CurrentInsuranceNode.ParentID;
				// At plan level, the second id is the payor's parent, read from the tree node.
				i2ndParentID = ((NodeInsurance) CurrentInsuranceNode.Parent).ParentID;
			}
			frmCollectionOverrides frmTemp = new frmCollectionOverrides() {Visible = false};
			frmTemp.Initialize(iParentID, i2ndParentID);
			frmTemp.ShowDialog(this.Parent);
		}

		private void btnLOCMapping_Click(object sender, EventArgs e)
		{
			frmStateLOCMapping f = new frmStateLOCMapping() {Visible = false};
			f.Initialize((int) cmbMedicaidType.SelectedValue);
			f.ShowDialog(this);
		}

		/// <summary>
		/// Opening one panel collapses the others, so only one is expanded at a time.
		/// </summary>
		private void rcpContact_Expanded(object sender, EventArgs e)
		{
			if (rcpSummarization.IsExpanded)
				rcpSummarization.IsExpanded = false;
			if (rcpNotes.IsExpanded)
				rcpNotes.IsExpanded = false;
		}

		private void rcpSummarization_Expanded(object sender, EventArgs e)
		{
			if (rcpContact.IsExpanded)
				rcpContact.IsExpanded = false;
			if (rcpNotes.IsExpanded)
				rcpNotes.IsExpanded = false;
		}

		private void rcpNotes_Expanded(object sender, EventArgs e)
		{
			if (rcpContact.IsExpanded)
				rcpContact.IsExpanded = false;
			if (rcpSummarization.IsExpanded)
				rcpSummarization.IsExpanded = false;
		}

		/// <summary>
		/// Collapses all three lower panels.
		/// </summary>
		private void rcpInsuranceInfo_Expanded(object sender, EventArgs e)
		{
			if (rcpContact.IsExpanded)
				rcpContact.IsExpanded = false;
			if (rcpNotes.IsExpanded)
				rcpNotes.IsExpanded = false;
			if (rcpSummarization.IsExpanded)
				rcpSummarization.IsExpanded = false;
		}

		private void btnSequestrationGLSelect_Click(object sender, EventArgs e)
		{
			// Both GL buttons share SelectGLAccount, which writes the result back into the box it
			// is given.
			SelectGLAccount(txtSequestrationGLAccount);
		}
		private void btnMPPRGLSelect_Click(object sender, EventArgs e)
		{
			SelectGLAccount(txtMPPRGLAccount);
		}
		/// <summary>
		/// The GL list is loaded once per dialog and reused. The wait cursor is restored in finally
		/// even if the load throws. The picker preselects the id in Tag, or 0 when Tag is missing
		/// or not numeric.
		/// </summary>
		private void SelectGLAccount(TextBox target)
		{
			if (dsGL == null)
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					Maintenance m = new Maintenance();
					dsGL = m.GLAdminSelect(sContext.OrgUnitID, sContext.GenerateKey());
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
			int xGLChartAccountsID;
			// For example, Tag "17" preselects 17, while a Tag that is null or "abc" preselects 0.
			if (target.Tag == null || !int.TryParse(target.Tag.ToString(), out xGLChartAccountsID))
				xGLChartAccountsID = 0;
			frmAccountSelect frmAccountSelect1 = new frmAccountSelect();
			frmAccountSelect1.Initialize(dsGL, xGLChartAccountsID);
			frmAccountSelect1.Visible = false;
			frmAccountSelect1.StartPosition = FormStartPosition.CenterParent;
			frmAccountSelect1.ShowDialog(this.ParentForm);
			if (frmAccountSelect1.DialogResult == DialogResult.OK)
			{
				// On OK, the box shows the account number and Tag holds the id; save later parses
				// Tag with int.TryParse.
				target.Text = frmAccountSelect1.AccountNumber;
				target.Tag = frmAccountSelect1.xGLChartAccountsID;
			}
		}

		private void btnServiceGroupOverrides_Click(object sender, EventArgs e)
		{
			frmInsuranceEditServiceGroupGL f = new frmInsuranceEditServiceGroupGL();
			// isPartB is the payor's PartB when a plan or sub-plan is being edited, as set by
			// those initializers; otherwise it is the node's own flag.
			f.Initialize(CurrentInsuranceNode.InsuranceID, isPartB);
			f.Visible = false;
			f.ShowDialog(this);
		}

		/// <summary>
		/// Allows digits, control keys and a single '.'. Pasted text does not go through KeyPress,
		/// so the regex in IsValid is the final check.
		/// </summary>
		private void txtSequestration_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Swallows any key other than a control key, a digit or '.'.
			if(!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
				e.Handled = true;
			// Blocks a second '.'; for example, typing '.' into "2.5" does nothing.
			if(e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
				e.Handled = true;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates and lays out the controls and wires their handlers; the main constructor loads
		/// data afterwards. chkDrugPlanOnly's handler is on Click, and cmbClaimForm's handler is on
		/// both SelectedIndexChanged and Click. The phone combos and boxes use Leave, and
		/// cmbAddressType uses SelectionChangeCommitted. cmbBillDischargeDate gets six items with
		/// the blank one first, and txtSequestration starts at "0.00" with MaxLength 6.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInsuranceEdit));
			this.lblFacilitySpecific = new System.Windows.Forms.Label();
			this.rcpContact = new Telerik.WinControls.UI.RadCollapsiblePanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtMI = new System.Windows.Forms.TextBox();
			this.lblMI = new System.Windows.Forms.Label();
			this.cmbTitle = new Velreto.Client.Common.CustomComboBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.lblContactFName = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblJobTitle = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.lblContactLName = new System.Windows.Forms.Label();
			this.grpAddress = new System.Windows.Forms.GroupBox();
			this.txtZIP = new System.Windows.Forms.TextBox();
			this.cmbState = new Velreto.Client.Common.CustomComboBox();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.cmbAddressType = new Velreto.Client.Common.CustomComboBox();
			this.lblState = new System.Windows.Forms.Label();
			this.lblZIP = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.lblAddressType = new System.Windows.Forms.Label();
			this.grpPhone = new System.Windows.Forms.GroupBox();
			this.txtPhone5 = new System.Windows.Forms.TextBox();
			this.txtPhone4 = new System.Windows.Forms.TextBox();
			this.txtPhone3 = new System.Windows.Forms.TextBox();
			this.txtPhone2 = new System.Windows.Forms.TextBox();
			this.txtPhone1 = new System.Windows.Forms.TextBox();
			this.cmbPhone5 = new Velreto.Client.Common.CustomComboBox();
			this.cmbPhone4 = new Velreto.Client.Common.CustomComboBox();
			this.cmbPhone3 = new Velreto.Client.Common.CustomComboBox();
			this.cmbPhone2 = new Velreto.Client.Common.CustomComboBox();
			this.cmbPhone1 = new Velreto.Client.Common.CustomComboBox();
			this.rcpSummarization = new Telerik.WinControls.UI.RadCollapsiblePanel();
			this.lstSummarizationGroups = new Velreto.Client.Common.CheckBoxList();
			this.rcpNotes = new Telerik.WinControls.UI.RadCollapsiblePanel();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.grpIns = new System.Windows.Forms.GroupBox();
			this.txtSequestration = new System.Windows.Forms.TextBox();
			this.btnServiceGroupOverrides = new Velreto.Client.Common.VelretoButton();
			this.btnMPPRGLSelect = new Velreto.Client.Common.VelretoButton();
			this.txtMPPRGLAccount = new System.Windows.Forms.TextBox();
			this.lblMPPRGLAcct = new System.Windows.Forms.Label();
			this.chkAdministrative = new System.Windows.Forms.CheckBox();
			this.chkAdvantagePlan = new System.Windows.Forms.CheckBox();
			this.btnLOCMapping = new Velreto.Client.Common.VelretoButton();
			this.btnCollections = new Velreto.Client.Common.VelretoButton();
			this.btnSequestrationGLSelect = new Velreto.Client.Common.VelretoButton();
			this.txtSequestrationGLAccount = new System.Windows.Forms.TextBox();
			this.lblSeqGL = new System.Windows.Forms.Label();
			this.lblSeqPercent = new System.Windows.Forms.Label();
			this.lblSequestration1 = new System.Windows.Forms.Label();
			this.lblBillDischargeDate = new System.Windows.Forms.Label();
			this.cmbBillDischargeDate = new Velreto.Client.Common.CustomComboBox();
			this.txtServiceLocationCode = new System.Windows.Forms.TextBox();
			this.lblServiceLocationCode = new System.Windows.Forms.Label();
			this.btnClaimParameters = new Velreto.Client.Common.VelretoButton();
			this.chkDrugPlanOnly = new System.Windows.Forms.CheckBox();
			this.lblDrugPlanOnly = new System.Windows.Forms.Label();
			this.txtCarrierCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkManagedCare = new System.Windows.Forms.CheckBox();
			this.cmbMedicaidType = new Velreto.Client.Common.CustomComboBox();
			this.lblMedicaidType = new System.Windows.Forms.Label();
			this.chkHoldCoinsurance = new System.Windows.Forms.CheckBox();
			this.lblRUGType = new System.Windows.Forms.Label();
			this.cmbRUGType = new Velreto.Client.Common.CustomComboBox();
			this.btnClearFormulary = new Velreto.Client.Common.VelretoButton();
			this.cmbLevelType = new Velreto.Client.Common.CustomComboBox();
			this.btnFormularyPlan = new Velreto.Client.Common.VelretoButton();
			this.txtFormularyPlan = new System.Windows.Forms.TextBox();
			this.cmbCRAssessment = new Velreto.Client.Common.CustomComboBox();
			this.btnRevenue = new Velreto.Client.Common.VelretoButton();
			this.txtRevenue = new System.Windows.Forms.TextBox();
			this.txtInvoiceCode = new System.Windows.Forms.TextBox();
			this.cmbMcrSrcCode = new Velreto.Client.Common.CustomComboBox();
			this.cmbMcrInsCode = new Velreto.Client.Common.CustomComboBox();
			this.txtPlanID = new System.Windows.Forms.TextBox();
			this.txtInsName = new System.Windows.Forms.TextBox();
			this.cmbAA = new Velreto.Client.Common.CustomComboBox();
			this.cmbLC = new Velreto.Client.Common.CustomComboBox();
			this.cmbClaimForm = new Velreto.Client.Common.CustomComboBox();
			this.txtProviderNumber = new System.Windows.Forms.TextBox();
			this.txtBillingName = new System.Windows.Forms.TextBox();
			this.chkPartB = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblFormularyPlan = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblRevenue = new System.Windows.Forms.Label();
			this.lblInvoiceCode = new System.Windows.Forms.Label();
			this.lblMcrSrcCode = new System.Windows.Forms.Label();
			this.lblMcrInsCode = new System.Windows.Forms.Label();
			this.lblAA = new System.Windows.Forms.Label();
			this.lblLC = new System.Windows.Forms.Label();
			this.lblClaimForm = new System.Windows.Forms.Label();
			this.lblProviderNumber = new System.Windows.Forms.Label();
			this.lblBillingName = new System.Windows.Forms.Label();
			this.lblPlanID = new System.Windows.Forms.Label();
			this.lblInsName = new System.Windows.Forms.Label();
			this.lblRevenueCodeID = new System.Windows.Forms.Label();
			this.btnUpdate = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.rcpContact)).BeginInit();
			this.rcpContact.PanelContainer.SuspendLayout();
			this.rcpContact.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpAddress.SuspendLayout();
			this.grpPhone.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rcpSummarization)).BeginInit();
			this.rcpSummarization.PanelContainer.SuspendLayout();
			this.rcpSummarization.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rcpNotes)).BeginInit();
			this.rcpNotes.PanelContainer.SuspendLayout();
			this.rcpNotes.SuspendLayout();
			this.grpIns.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFacilitySpecific
			// 
			this.lblFacilitySpecific.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblFacilitySpecific.Location = new System.Drawing.Point(10, 515);
			this.lblFacilitySpecific.Name = "lblFacilitySpecific";
			this.lblFacilitySpecific.Size = new System.Drawing.Size(208, 16);
			this.lblFacilitySpecific.TabIndex = 6;
			this.lblFacilitySpecific.Text = "* Facility Specific";
			// 
			// rcpContact
			// 
			this.rcpContact.AnimationInterval = 0;
			this.rcpContact.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rcpContact.ExpandDirection = Telerik.WinControls.UI.RadDirection.Up;
			this.rcpContact.HeaderText = "Contact Information";
			this.rcpContact.IsExpanded = false;
			this.rcpContact.Location = new System.Drawing.Point(5, 423);
			this.rcpContact.Name = "rcpContact";
			this.rcpContact.OwnerBoundsCache = new System.Drawing.Rectangle(5, 423, 581, 432);
			this.rcpContact.PanelContainer.Controls.Add(this.groupBox1);
			this.rcpContact.PanelContainer.Controls.Add(this.grpAddress);
			this.rcpContact.PanelContainer.Controls.Add(this.grpPhone);
			this.rcpContact.PanelContainer.Size = new System.Drawing.Size(0, 0);
			this.rcpContact.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 423, 150, 200);
			this.rcpContact.Size = new System.Drawing.Size(581, 21);
			this.rcpContact.TabIndex = 9;
			this.rcpContact.Text = "radCollapsiblePanel1";
			this.rcpContact.Expanded += new System.EventHandler(this.rcpContact_Expanded);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtMI);
			this.groupBox1.Controls.Add(this.lblMI);
			this.groupBox1.Controls.Add(this.cmbTitle);
			this.groupBox1.Controls.Add(this.lblTitle);
			this.groupBox1.Controls.Add(this.txtFirstName);
			this.groupBox1.Controls.Add(this.lblContactFName);
			this.groupBox1.Controls.Add(this.txtTitle);
			this.groupBox1.Controls.Add(this.lblJobTitle);
			this.groupBox1.Controls.Add(this.txtLastName);
			this.groupBox1.Controls.Add(this.lblContactLName);
			this.groupBox1.Location = new System.Drawing.Point(9, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(542, 73);
			this.groupBox1.TabIndex = 42;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Contact";
			// 
			// txtMI
			// 
			this.txtMI.Location = new System.Drawing.Point(467, 19);
			this.txtMI.MaxLength = 1;
			this.txtMI.Name = "txtMI";
			this.txtMI.Size = new System.Drawing.Size(32, 20);
			this.txtMI.TabIndex = 2;
			// 
			// lblMI
			// 
			this.lblMI.AutoSize = true;
			this.lblMI.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMI.Location = new System.Drawing.Point(442, 22);
			this.lblMI.Name = "lblMI";
			this.lblMI.Size = new System.Drawing.Size(19, 13);
			this.lblMI.TabIndex = 26;
			this.lblMI.Text = "MI";
			// 
			// cmbTitle
			// 
			this.cmbTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbTitle.ItemHeight = 16;
			this.cmbTitle.Location = new System.Drawing.Point(69, 41);
			this.cmbTitle.Name = "cmbTitle";
			this.cmbTitle.Size = new System.Drawing.Size(72, 22);
			this.cmbTitle.TabIndex = 3;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblTitle.Location = new System.Drawing.Point(6, 48);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(27, 13);
			this.lblTitle.TabIndex = 24;
			this.lblTitle.Text = "Title";
			// 
			// txtFirstName
			// 
			this.txtFirstName.Location = new System.Drawing.Point(294, 19);
			this.txtFirstName.MaxLength = 20;
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(129, 20);
			this.txtFirstName.TabIndex = 1;
			// 
			// lblContactFName
			// 
			this.lblContactFName.AutoSize = true;
			this.lblContactFName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblContactFName.Location = new System.Drawing.Point(230, 22);
			this.lblContactFName.Name = "lblContactFName";
			this.lblContactFName.Size = new System.Drawing.Size(58, 13);
			this.lblContactFName.TabIndex = 22;
			this.lblContactFName.Text = "First Name";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(294, 45);
			this.txtTitle.MaxLength = 15;
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(147, 20);
			this.txtTitle.TabIndex = 4;
			// 
			// lblJobTitle
			// 
			this.lblJobTitle.AutoSize = true;
			this.lblJobTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblJobTitle.Location = new System.Drawing.Point(231, 48);
			this.lblJobTitle.Name = "lblJobTitle";
			this.lblJobTitle.Size = new System.Drawing.Size(47, 13);
			this.lblJobTitle.TabIndex = 20;
			this.lblJobTitle.Text = "Job Title";
			// 
			// txtLastName
			// 
			this.txtLastName.Location = new System.Drawing.Point(69, 19);
			this.txtLastName.MaxLength = 30;
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(147, 20);
			this.txtLastName.TabIndex = 0;
			// 
			// lblContactLName
			// 
			this.lblContactLName.AutoSize = true;
			this.lblContactLName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblContactLName.Location = new System.Drawing.Point(6, 22);
			this.lblContactLName.Name = "lblContactLName";
			this.lblContactLName.Size = new System.Drawing.Size(57, 13);
			this.lblContactLName.TabIndex = 18;
			this.lblContactLName.Text = "Last Name";
			// 
			// grpAddress
			// 
			this.grpAddress.Controls.Add(this.txtZIP);
			this.grpAddress.Controls.Add(this.cmbState);
			this.grpAddress.Controls.Add(this.txtCity);
			this.grpAddress.Controls.Add(this.txtAddress2);
			this.grpAddress.Controls.Add(this.txtAddress1);
			this.grpAddress.Controls.Add(this.cmbAddressType);
			this.grpAddress.Controls.Add(this.lblState);
			this.grpAddress.Controls.Add(this.lblZIP);
			this.grpAddress.Controls.Add(this.lblCity);
			this.grpAddress.Controls.Add(this.lblAddress2);
			this.grpAddress.Controls.Add(this.lblAddress1);
			this.grpAddress.Controls.Add(this.lblAddressType);
			this.grpAddress.Location = new System.Drawing.Point(8, 77);
			this.grpAddress.Name = "grpAddress";
			this.grpAddress.Size = new System.Drawing.Size(260, 147);
			this.grpAddress.TabIndex = 0;
			this.grpAddress.TabStop = false;
			this.grpAddress.Text = "Address";
			// 
			// txtZIP
			// 
			this.txtZIP.Location = new System.Drawing.Point(154, 119);
			this.txtZIP.MaxLength = 10;
			this.txtZIP.Name = "txtZIP";
			this.txtZIP.Size = new System.Drawing.Size(96, 20);
			this.txtZIP.TabIndex = 5;
			// 
			// cmbState
			// 
			this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbState.ItemHeight = 16;
			this.cmbState.Location = new System.Drawing.Point(65, 119);
			this.cmbState.Name = "cmbState";
			this.cmbState.Size = new System.Drawing.Size(59, 22);
			this.cmbState.TabIndex = 4;
			// 
			// txtCity
			// 
			this.txtCity.Location = new System.Drawing.Point(66, 95);
			this.txtCity.MaxLength = 40;
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(184, 20);
			this.txtCity.TabIndex = 3;
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(66, 71);
			this.txtAddress2.MaxLength = 40;
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(184, 20);
			this.txtAddress2.TabIndex = 2;
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(66, 47);
			this.txtAddress1.MaxLength = 40;
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(184, 20);
			this.txtAddress1.TabIndex = 1;
			// 
			// cmbAddressType
			// 
			this.cmbAddressType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAddressType.ItemHeight = 17;
			this.cmbAddressType.Location = new System.Drawing.Point(67, 19);
			this.cmbAddressType.Name = "cmbAddressType";
			this.cmbAddressType.Size = new System.Drawing.Size(184, 23);
			this.cmbAddressType.TabIndex = 0;
			this.cmbAddressType.SelectionChangeCommitted += new System.EventHandler(this.cmbAddressType_OnSelectionChangeCommitted);
			// 
			// lblState
			// 
			this.lblState.AutoSize = true;
			this.lblState.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblState.Location = new System.Drawing.Point(10, 124);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(33, 13);
			this.lblState.TabIndex = 4;
			this.lblState.Text = "State";
			// 
			// lblZIP
			// 
			this.lblZIP.AutoSize = true;
			this.lblZIP.Location = new System.Drawing.Point(130, 122);
			this.lblZIP.Name = "lblZIP";
			this.lblZIP.Size = new System.Drawing.Size(22, 13);
			this.lblZIP.TabIndex = 50;
			this.lblZIP.Text = "ZIP";
			// 
			// lblCity
			// 
			this.lblCity.AutoSize = true;
			this.lblCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblCity.Location = new System.Drawing.Point(10, 98);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(26, 13);
			this.lblCity.TabIndex = 46;
			this.lblCity.Text = "City";
			// 
			// lblAddress2
			// 
			this.lblAddress2.AutoSize = true;
			this.lblAddress2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblAddress2.Location = new System.Drawing.Point(10, 74);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(55, 13);
			this.lblAddress2.TabIndex = 44;
			this.lblAddress2.Text = "Address 2";
			// 
			// lblAddress1
			// 
			this.lblAddress1.AutoSize = true;
			this.lblAddress1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblAddress1.Location = new System.Drawing.Point(10, 50);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(55, 13);
			this.lblAddress1.TabIndex = 42;
			this.lblAddress1.Text = "Address 1";
			// 
			// lblAddressType
			// 
			this.lblAddressType.AutoSize = true;
			this.lblAddressType.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblAddressType.Location = new System.Drawing.Point(11, 22);
			this.lblAddressType.Name = "lblAddressType";
			this.lblAddressType.Size = new System.Drawing.Size(31, 13);
			this.lblAddressType.TabIndex = 40;
			this.lblAddressType.Text = "Type";
			// 
			// grpPhone
			// 
			this.grpPhone.Controls.Add(this.txtPhone5);
			this.grpPhone.Controls.Add(this.txtPhone4);
			this.grpPhone.Controls.Add(this.txtPhone3);
			this.grpPhone.Controls.Add(this.txtPhone2);
			this.grpPhone.Controls.Add(this.txtPhone1);
			this.grpPhone.Controls.Add(this.cmbPhone5);
			this.grpPhone.Controls.Add(this.cmbPhone4);
			this.grpPhone.Controls.Add(this.cmbPhone3);
			this.grpPhone.Controls.Add(this.cmbPhone2);
			this.grpPhone.Controls.Add(this.cmbPhone1);
			this.grpPhone.Location = new System.Drawing.Point(274, 77);
			this.grpPhone.Name = "grpPhone";
			this.grpPhone.Size = new System.Drawing.Size(277, 147);
			this.grpPhone.TabIndex = 40;
			this.grpPhone.TabStop = false;
			this.grpPhone.Text = "Phone";
			// 
			// txtPhone5
			// 
			this.txtPhone5.Location = new System.Drawing.Point(104, 121);
			this.txtPhone5.MaxLength = 50;
			this.txtPhone5.Name = "txtPhone5";
			this.txtPhone5.Size = new System.Drawing.Size(160, 20);
			this.txtPhone5.TabIndex = 10;
			this.txtPhone5.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// txtPhone4
			// 
			this.txtPhone4.Location = new System.Drawing.Point(104, 95);
			this.txtPhone4.MaxLength = 50;
			this.txtPhone4.Name = "txtPhone4";
			this.txtPhone4.Size = new System.Drawing.Size(160, 20);
			this.txtPhone4.TabIndex = 8;
			this.txtPhone4.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// txtPhone3
			// 
			this.txtPhone3.Location = new System.Drawing.Point(104, 71);
			this.txtPhone3.MaxLength = 50;
			this.txtPhone3.Name = "txtPhone3";
			this.txtPhone3.Size = new System.Drawing.Size(160, 20);
			this.txtPhone3.TabIndex = 5;
			this.txtPhone3.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// txtPhone2
			// 
			this.txtPhone2.Location = new System.Drawing.Point(104, 45);
			this.txtPhone2.MaxLength = 50;
			this.txtPhone2.Name = "txtPhone2";
			this.txtPhone2.Size = new System.Drawing.Size(160, 20);
			this.txtPhone2.TabIndex = 3;
			this.txtPhone2.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// txtPhone1
			// 
			this.txtPhone1.Location = new System.Drawing.Point(104, 18);
			this.txtPhone1.MaxLength = 50;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(160, 20);
			this.txtPhone1.TabIndex = 1;
			this.txtPhone1.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone5
			// 
			this.cmbPhone5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPhone5.ItemHeight = 16;
			this.cmbPhone5.Location = new System.Drawing.Point(10, 121);
			this.cmbPhone5.Name = "cmbPhone5";
			this.cmbPhone5.Size = new System.Drawing.Size(88, 22);
			this.cmbPhone5.TabIndex = 9;
			this.cmbPhone5.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// cmbPhone4
			// 
			this.cmbPhone4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPhone4.ItemHeight = 16;
			this.cmbPhone4.Location = new System.Drawing.Point(10, 95);
			this.cmbPhone4.Name = "cmbPhone4";
			this.cmbPhone4.Size = new System.Drawing.Size(88, 22);
			this.cmbPhone4.TabIndex = 7;
			this.cmbPhone4.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// cmbPhone3
			// 
			this.cmbPhone3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPhone3.ItemHeight = 16;
			this.cmbPhone3.Location = new System.Drawing.Point(10, 71);
			this.cmbPhone3.Name = "cmbPhone3";
			this.cmbPhone3.Size = new System.Drawing.Size(88, 22);
			this.cmbPhone3.TabIndex = 4;
			this.cmbPhone3.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// cmbPhone2
			// 
			this.cmbPhone2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPhone2.ItemHeight = 16;
			this.cmbPhone2.Location = new System.Drawing.Point(10, 45);
			this.cmbPhone2.Name = "cmbPhone2";
			this.cmbPhone2.Size = new System.Drawing.Size(88, 22);
			this.cmbPhone2.TabIndex = 2;
			this.cmbPhone2.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// cmbPhone1
			// 
			this.cmbPhone1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPhone1.ItemHeight = 16;
			this.cmbPhone1.Location = new System.Drawing.Point(10, 19);
			this.cmbPhone1.Name = "cmbPhone1";
			this.cmbPhone1.Size = new System.Drawing.Size(88, 22);
			this.cmbPhone1.TabIndex = 0;
			this.cmbPhone1.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// rcpSummarization
			// 
			this.rcpSummarization.AnimationInterval = 0;
			this.rcpSummarization.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rcpSummarization.ExpandDirection = Telerik.WinControls.UI.RadDirection.Up;
			this.rcpSummarization.HeaderText = "* Summarization Groups";
			this.rcpSummarization.IsExpanded = false;
			this.rcpSummarization.Location = new System.Drawing.Point(5, 450);
			this.rcpSummarization.Name = "rcpSummarization";
			this.rcpSummarization.OwnerBoundsCache = new System.Drawing.Rectangle(5, 450, 581, 459);
			this.rcpSummarization.PanelContainer.Controls.Add(this.lstSummarizationGroups);
			this.rcpSummarization.PanelContainer.Size = new System.Drawing.Size(0, 0);
			this.rcpSummarization.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 450, 150, 200);
			this.rcpSummarization.Size = new System.Drawing.Size(581, 21);
			this.rcpSummarization.TabIndex = 10;
			this.rcpSummarization.Text = "radCollapsiblePanel1";
			this.rcpSummarization.Expanded += new System.EventHandler(this.rcpSummarization_Expanded);
			// 
			// lstSummarizationGroups
			// 
			this.lstSummarizationGroups.AutoScroll = true;
			this.lstSummarizationGroups.BackColor = System.Drawing.SystemColors.Window;
			this.lstSummarizationGroups.EnableInside = true;
			this.lstSummarizationGroups.HasChanged = false;
			this.lstSummarizationGroups.LabelSize = 3;
			this.lstSummarizationGroups.ListType = Velreto.Client.Common.CheckBoxListType.Standard;
			this.lstSummarizationGroups.Location = new System.Drawing.Point(3, 3);
			this.lstSummarizationGroups.Name = "lstSummarizationGroups";
			this.lstSummarizationGroups.Size = new System.Drawing.Size(571, 410);
			this.lstSummarizationGroups.TabIndex = 2;
			// 
			// rcpNotes
			// 
			this.rcpNotes.AnimationInterval = 0;
			this.rcpNotes.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rcpNotes.ExpandDirection = Telerik.WinControls.UI.RadDirection.Up;
			this.rcpNotes.HeaderText = "Notes";
			this.rcpNotes.IsExpanded = false;
			this.rcpNotes.Location = new System.Drawing.Point(5, 477);
			this.rcpNotes.Name = "rcpNotes";
			this.rcpNotes.OwnerBoundsCache = new System.Drawing.Rectangle(5, 477, 581, 486);
			this.rcpNotes.PanelContainer.Controls.Add(this.txtNotes);
			this.rcpNotes.PanelContainer.Size = new System.Drawing.Size(0, 0);
			this.rcpNotes.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 477, 150, 200);
			this.rcpNotes.Size = new System.Drawing.Size(581, 21);
			this.rcpNotes.TabIndex = 11;
			this.rcpNotes.Text = "radCollapsiblePanel1";
			this.rcpNotes.Expanded += new System.EventHandler(this.rcpNotes_Expanded);
			// 
			// txtNotes
			// 
			this.txtNotes.Location = new System.Drawing.Point(9, 6);
			this.txtNotes.MaxLength = 4000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(561, 447);
			this.txtNotes.TabIndex = 0;
			// 
			// grpIns
			// 
			this.grpIns.Controls.Add(this.txtSequestration);
			this.grpIns.Controls.Add(this.btnServiceGroupOverrides);
			this.grpIns.Controls.Add(this.btnMPPRGLSelect);
			this.grpIns.Controls.Add(this.txtMPPRGLAccount);
			this.grpIns.Controls.Add(this.lblMPPRGLAcct);
			this.grpIns.Controls.Add(this.chkAdministrative);
			this.grpIns.Controls.Add(this.chkAdvantagePlan);
			this.grpIns.Controls.Add(this.btnLOCMapping);
			this.grpIns.Controls.Add(this.btnCollections);
			this.grpIns.Controls.Add(this.btnSequestrationGLSelect);
			this.grpIns.Controls.Add(this.txtSequestrationGLAccount);
			this.grpIns.Controls.Add(this.lblSeqGL);
			this.grpIns.Controls.Add(this.lblSeqPercent);
			this.grpIns.Controls.Add(this.lblSequestration1);
			this.grpIns.Controls.Add(this.lblBillDischargeDate);
			this.grpIns.Controls.Add(this.cmbBillDischargeDate);
			this.grpIns.Controls.Add(this.txtServiceLocationCode);
			this.grpIns.Controls.Add(this.lblServiceLocationCode);
			this.grpIns.Controls.Add(this.btnClaimParameters);
			this.grpIns.Controls.Add(this.chkDrugPlanOnly);
			this.grpIns.Controls.Add(this.lblDrugPlanOnly);
			this.grpIns.Controls.Add(this.txtCarrierCode);
			this.grpIns.Controls.Add(this.label3);
			this.grpIns.Controls.Add(this.chkManagedCare);
			this.grpIns.Controls.Add(this.cmbMedicaidType);
			this.grpIns.Controls.Add(this.lblMedicaidType);
			this.grpIns.Controls.Add(this.chkHoldCoinsurance);
			this.grpIns.Controls.Add(this.lblRUGType);
			this.grpIns.Controls.Add(this.cmbRUGType);
			this.grpIns.Controls.Add(this.btnClearFormulary);
			this.grpIns.Controls.Add(this.cmbLevelType);
			this.grpIns.Controls.Add(this.btnFormularyPlan);
			this.grpIns.Controls.Add(this.txtFormularyPlan);
			this.grpIns.Controls.Add(this.cmbCRAssessment);
			this.grpIns.Controls.Add(this.btnRevenue);
			this.grpIns.Controls.Add(this.txtRevenue);
			this.grpIns.Controls.Add(this.txtInvoiceCode);
			this.grpIns.Controls.Add(this.cmbMcrSrcCode);
			this.grpIns.Controls.Add(this.cmbMcrInsCode);
			this.grpIns.Controls.Add(this.txtPlanID);
			this.grpIns.Controls.Add(this.txtInsName);
			this.grpIns.Controls.Add(this.cmbAA);
			this.grpIns.Controls.Add(this.cmbLC);
			this.grpIns.Controls.Add(this.cmbClaimForm);
			this.grpIns.Controls.Add(this.txtProviderNumber);
			this.grpIns.Controls.Add(this.txtBillingName);
			this.grpIns.Controls.Add(this.chkPartB);
			this.grpIns.Controls.Add(this.label2);
			this.grpIns.Controls.Add(this.lblFormularyPlan);
			this.grpIns.Controls.Add(this.label1);
			this.grpIns.Controls.Add(this.lblRevenue);
			this.grpIns.Controls.Add(this.lblInvoiceCode);
			this.grpIns.Controls.Add(this.lblMcrSrcCode);
			this.grpIns.Controls.Add(this.lblMcrInsCode);
			this.grpIns.Controls.Add(this.lblAA);
			this.grpIns.Controls.Add(this.lblLC);
			this.grpIns.Controls.Add(this.lblClaimForm);
			this.grpIns.Controls.Add(this.lblProviderNumber);
			this.grpIns.Controls.Add(this.lblBillingName);
			this.grpIns.Controls.Add(this.lblPlanID);
			this.grpIns.Controls.Add(this.lblInsName);
			this.grpIns.Controls.Add(this.lblRevenueCodeID);
			this.grpIns.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.grpIns.Location = new System.Drawing.Point(9, 12);
			this.grpIns.Name = "grpIns";
			this.grpIns.Size = new System.Drawing.Size(577, 385);
			this.grpIns.TabIndex = 13;
			this.grpIns.TabStop = false;
			this.grpIns.Text = "Insurance Information";
			// 
			// txtSequestration
			// 
			this.txtSequestration.Location = new System.Drawing.Point(101, 326);
			this.txtSequestration.MaxLength = 6;
			this.txtSequestration.Name = "txtSequestration";
			this.txtSequestration.Size = new System.Drawing.Size(60, 21);
			this.txtSequestration.TabIndex = 62;
			this.txtSequestration.Text = "0.00";
			// 
			// btnServiceGroupOverrides
			// 
			this.btnServiceGroupOverrides.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnServiceGroupOverrides.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnServiceGroupOverrides.Icon = "edit_16";
			this.btnServiceGroupOverrides.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnServiceGroupOverrides.Location = new System.Drawing.Point(7, 353);
			this.btnServiceGroupOverrides.Name = "btnServiceGroupOverrides";
			this.btnServiceGroupOverrides.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnServiceGroupOverrides.ReadOnlyDisabled = false;
			this.btnServiceGroupOverrides.Size = new System.Drawing.Size(210, 22);
			this.btnServiceGroupOverrides.TabIndex = 61;
			this.btnServiceGroupOverrides.Text = "* Service Group GL Accounts";
			this.btnServiceGroupOverrides.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnServiceGroupOverrides.UseVisualStyleBackColor = false;
			this.btnServiceGroupOverrides.Click += new System.EventHandler(this.btnServiceGroupOverrides_Click);
			// 
			// btnMPPRGLSelect
			// 
			this.btnMPPRGLSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnMPPRGLSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMPPRGLSelect.Icon = "";
			this.btnMPPRGLSelect.Location = new System.Drawing.Point(540, 353);
			this.btnMPPRGLSelect.Name = "btnMPPRGLSelect";
			this.btnMPPRGLSelect.ReadOnlyDisabled = false;
			this.btnMPPRGLSelect.Size = new System.Drawing.Size(31, 23);
			this.btnMPPRGLSelect.TabIndex = 59;
			this.btnMPPRGLSelect.Text = "...";
			this.btnMPPRGLSelect.UseVisualStyleBackColor = true;
			this.btnMPPRGLSelect.Click += new System.EventHandler(this.btnMPPRGLSelect_Click);
			// 
			// txtMPPRGLAccount
			// 
			this.txtMPPRGLAccount.Location = new System.Drawing.Point(370, 355);
			this.txtMPPRGLAccount.Name = "txtMPPRGLAccount";
			this.txtMPPRGLAccount.ReadOnly = true;
			this.txtMPPRGLAccount.Size = new System.Drawing.Size(164, 21);
			this.txtMPPRGLAccount.TabIndex = 58;
			// 
			// lblMPPRGLAcct
			// 
			this.lblMPPRGLAcct.AutoSize = true;
			this.lblMPPRGLAcct.Location = new System.Drawing.Point(264, 358);
			this.lblMPPRGLAcct.Name = "lblMPPRGLAcct";
			this.lblMPPRGLAcct.Size = new System.Drawing.Size(100, 13);
			this.lblMPPRGLAcct.TabIndex = 60;
			this.lblMPPRGLAcct.Text = "* MPPR GL Account";
			// 
			// chkAdministrative
			// 
			this.chkAdministrative.AutoSize = true;
			this.chkAdministrative.Location = new System.Drawing.Point(314, 261);
			this.chkAdministrative.Name = "chkAdministrative";
			this.chkAdministrative.Size = new System.Drawing.Size(94, 17);
			this.chkAdministrative.TabIndex = 57;
			this.chkAdministrative.Text = "Administrative";
			this.chkAdministrative.UseVisualStyleBackColor = true;
			// 
			// chkAdvantagePlan
			// 
			this.chkAdvantagePlan.AutoSize = true;
			this.chkAdvantagePlan.Location = new System.Drawing.Point(465, 270);
			this.chkAdvantagePlan.Name = "chkAdvantagePlan";
			this.chkAdvantagePlan.Size = new System.Drawing.Size(102, 17);
			this.chkAdvantagePlan.TabIndex = 56;
			this.chkAdvantagePlan.Text = "Advantage Plan";
			this.chkAdvantagePlan.UseVisualStyleBackColor = true;
			// 
			// btnLOCMapping
			// 
			this.btnLOCMapping.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnLOCMapping.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLOCMapping.Icon = "edit_16";
			this.btnLOCMapping.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLOCMapping.Location = new System.Drawing.Point(139, 266);
			this.btnLOCMapping.Name = "btnLOCMapping";
			this.btnLOCMapping.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnLOCMapping.ReadOnlyDisabled = false;
			this.btnLOCMapping.Size = new System.Drawing.Size(109, 22);
			this.btnLOCMapping.TabIndex = 27;
			this.btnLOCMapping.Text = "Map LoC";
			this.btnLOCMapping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnLOCMapping.UseVisualStyleBackColor = false;
			this.btnLOCMapping.Click += new System.EventHandler(this.btnLOCMapping_Click);
			// 
			// btnCollections
			// 
			this.btnCollections.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCollections.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCollections.Icon = "edit_16";
			this.btnCollections.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCollections.Location = new System.Drawing.Point(287, 79);
			this.btnCollections.Name = "btnCollections";
			this.btnCollections.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnCollections.ReadOnlyDisabled = false;
			this.btnCollections.Size = new System.Drawing.Size(133, 22);
			this.btnCollections.TabIndex = 11;
			this.btnCollections.Text = "Collections";
			this.btnCollections.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCollections.UseVisualStyleBackColor = false;
			this.btnCollections.Click += new System.EventHandler(this.btnCollections_Click);
			// 
			// btnSequestrationGLSelect
			// 
			this.btnSequestrationGLSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSequestrationGLSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSequestrationGLSelect.Icon = "";
			this.btnSequestrationGLSelect.Location = new System.Drawing.Point(540, 324);
			this.btnSequestrationGLSelect.Name = "btnSequestrationGLSelect";
			this.btnSequestrationGLSelect.ReadOnlyDisabled = false;
			this.btnSequestrationGLSelect.Size = new System.Drawing.Size(31, 23);
			this.btnSequestrationGLSelect.TabIndex = 37;
			this.btnSequestrationGLSelect.Text = "...";
			this.btnSequestrationGLSelect.UseVisualStyleBackColor = true;
			this.btnSequestrationGLSelect.Click += new System.EventHandler(this.btnSequestrationGLSelect_Click);
			// 
			// txtSequestrationGLAccount
			// 
			this.txtSequestrationGLAccount.Location = new System.Drawing.Point(370, 326);
			this.txtSequestrationGLAccount.Name = "txtSequestrationGLAccount";
			this.txtSequestrationGLAccount.ReadOnly = true;
			this.txtSequestrationGLAccount.Size = new System.Drawing.Size(164, 21);
			this.txtSequestrationGLAccount.TabIndex = 36;
			// 
			// lblSeqGL
			// 
			this.lblSeqGL.AutoSize = true;
			this.lblSeqGL.Location = new System.Drawing.Point(225, 329);
			this.lblSeqGL.Name = "lblSeqGL";
			this.lblSeqGL.Size = new System.Drawing.Size(140, 13);
			this.lblSeqGL.TabIndex = 51;
			this.lblSeqGL.Text = "* Sequestration GL Account";
			// 
			// lblSeqPercent
			// 
			this.lblSeqPercent.AutoSize = true;
			this.lblSeqPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSeqPercent.Location = new System.Drawing.Point(164, 329);
			this.lblSeqPercent.Name = "lblSeqPercent";
			this.lblSeqPercent.Size = new System.Drawing.Size(18, 13);
			this.lblSeqPercent.TabIndex = 35;
			this.lblSeqPercent.Text = "%";
			// 
			// lblSequestration1
			// 
			this.lblSequestration1.AutoSize = true;
			this.lblSequestration1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSequestration1.Location = new System.Drawing.Point(8, 329);
			this.lblSequestration1.Name = "lblSequestration1";
			this.lblSequestration1.Size = new System.Drawing.Size(74, 13);
			this.lblSequestration1.TabIndex = 55;
			this.lblSequestration1.Text = "Sequestration";
			// 
			// lblBillDischargeDate
			// 
			this.lblBillDischargeDate.AutoSize = true;
			this.lblBillDischargeDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBillDischargeDate.Location = new System.Drawing.Point(291, 298);
			this.lblBillDischargeDate.Name = "lblBillDischargeDate";
			this.lblBillDischargeDate.Size = new System.Drawing.Size(108, 13);
			this.lblBillDischargeDate.TabIndex = 32;
			this.lblBillDischargeDate.Text = "Bill Date of Discharge";
			// 
			// cmbBillDischargeDate
			// 
			this.cmbBillDischargeDate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbBillDischargeDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBillDischargeDate.FormattingEnabled = true;
			this.cmbBillDischargeDate.Items.AddRange(new object[] {
			"",
			"No",
			"Expired Only",
			"Yes",
			"Same Day Admit Only",
			"Expired/Same Day Admit"});
			this.cmbBillDischargeDate.Location = new System.Drawing.Point(404, 295);
			this.cmbBillDischargeDate.Name = "cmbBillDischargeDate";
			this.cmbBillDischargeDate.Size = new System.Drawing.Size(165, 22);
			this.cmbBillDischargeDate.TabIndex = 33;
			// 
			// txtServiceLocationCode
			// 
			this.txtServiceLocationCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtServiceLocationCode.Location = new System.Drawing.Point(133, 295);
			this.txtServiceLocationCode.MaxLength = 20;
			this.txtServiceLocationCode.Name = "txtServiceLocationCode";
			this.txtServiceLocationCode.Size = new System.Drawing.Size(131, 21);
			this.txtServiceLocationCode.TabIndex = 31;
			// 
			// lblServiceLocationCode
			// 
			this.lblServiceLocationCode.AutoSize = true;
			this.lblServiceLocationCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblServiceLocationCode.Location = new System.Drawing.Point(8, 298);
			this.lblServiceLocationCode.Name = "lblServiceLocationCode";
			this.lblServiceLocationCode.Size = new System.Drawing.Size(122, 13);
			this.lblServiceLocationCode.TabIndex = 54;
			this.lblServiceLocationCode.Text = "* Service Location Code";
			// 
			// btnClaimParameters
			// 
			this.btnClaimParameters.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClaimParameters.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClaimParameters.Icon = "edit_16";
			this.btnClaimParameters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClaimParameters.Location = new System.Drawing.Point(426, 79);
			this.btnClaimParameters.Name = "btnClaimParameters";
			this.btnClaimParameters.ReadOnlyDisabled = false;
			this.btnClaimParameters.Size = new System.Drawing.Size(133, 22);
			this.btnClaimParameters.TabIndex = 12;
			this.btnClaimParameters.Text = "Claim Parameters";
			this.btnClaimParameters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClaimParameters.UseVisualStyleBackColor = false;
			this.btnClaimParameters.Visible = false;
			this.btnClaimParameters.Click += new System.EventHandler(this.btnClaimParameters_Click);
			// 
			// chkDrugPlanOnly
			// 
			this.chkDrugPlanOnly.AutoSize = true;
			this.chkDrugPlanOnly.Location = new System.Drawing.Point(101, 239);
			this.chkDrugPlanOnly.Name = "chkDrugPlanOnly";
			this.chkDrugPlanOnly.Size = new System.Drawing.Size(15, 14);
			this.chkDrugPlanOnly.TabIndex = 21;
			this.chkDrugPlanOnly.UseVisualStyleBackColor = true;
			this.chkDrugPlanOnly.Click += new System.EventHandler(this.chkDrugPlanOnly_CheckedChanged);
			// 
			// lblDrugPlanOnly
			// 
			this.lblDrugPlanOnly.AutoSize = true;
			this.lblDrugPlanOnly.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblDrugPlanOnly.Location = new System.Drawing.Point(6, 240);
			this.lblDrugPlanOnly.Name = "lblDrugPlanOnly";
			this.lblDrugPlanOnly.Size = new System.Drawing.Size(83, 13);
			this.lblDrugPlanOnly.TabIndex = 51;
			this.lblDrugPlanOnly.Text = "Drug Plan Only?";
			// 
			// txtCarrierCode
			// 
			this.txtCarrierCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCarrierCode.Location = new System.Drawing.Point(101, 80);
			this.txtCarrierCode.MaxLength = 20;
			this.txtCarrierCode.Name = "txtCarrierCode";
			this.txtCarrierCode.Size = new System.Drawing.Size(163, 21);
			this.txtCarrierCode.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 13);
			this.label3.TabIndex = 42;
			this.label3.Text = "* Carrier Code";
			// 
			// chkManagedCare
			// 
			this.chkManagedCare.AutoSize = true;
			this.chkManagedCare.Location = new System.Drawing.Point(465, 238);
			this.chkManagedCare.Name = "chkManagedCare";
			this.chkManagedCare.Size = new System.Drawing.Size(96, 17);
			this.chkManagedCare.TabIndex = 25;
			this.chkManagedCare.Text = "Managed Care";
			this.chkManagedCare.UseVisualStyleBackColor = true;
			// 
			// cmbMedicaidType
			// 
			this.cmbMedicaidType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMedicaidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMedicaidType.Location = new System.Drawing.Point(101, 235);
			this.cmbMedicaidType.Name = "cmbMedicaidType";
			this.cmbMedicaidType.Size = new System.Drawing.Size(165, 22);
			this.cmbMedicaidType.TabIndex = 22;
			// 
			// lblMedicaidType
			// 
			this.lblMedicaidType.AutoSize = true;
			this.lblMedicaidType.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMedicaidType.Location = new System.Drawing.Point(8, 240);
			this.lblMedicaidType.Name = "lblMedicaidType";
			this.lblMedicaidType.Size = new System.Drawing.Size(75, 13);
			this.lblMedicaidType.TabIndex = 38;
			this.lblMedicaidType.Text = "Medicaid Type";
			// 
			// chkHoldCoinsurance
			// 
			this.chkHoldCoinsurance.AutoSize = true;
			this.chkHoldCoinsurance.Location = new System.Drawing.Point(314, 238);
			this.chkHoldCoinsurance.Name = "chkHoldCoinsurance";
			this.chkHoldCoinsurance.Size = new System.Drawing.Size(109, 17);
			this.chkHoldCoinsurance.TabIndex = 24;
			this.chkHoldCoinsurance.Text = "Hold Coinsurance";
			this.chkHoldCoinsurance.UseVisualStyleBackColor = true;
			// 
			// lblRUGType
			// 
			this.lblRUGType.AutoSize = true;
			this.lblRUGType.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblRUGType.Location = new System.Drawing.Point(8, 240);
			this.lblRUGType.Name = "lblRUGType";
			this.lblRUGType.Size = new System.Drawing.Size(55, 13);
			this.lblRUGType.TabIndex = 36;
			this.lblRUGType.Text = "RUG Type";
			// 
			// cmbRUGType
			// 
			this.cmbRUGType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbRUGType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRUGType.Location = new System.Drawing.Point(101, 235);
			this.cmbRUGType.Name = "cmbRUGType";
			this.cmbRUGType.Size = new System.Drawing.Size(165, 22);
			this.cmbRUGType.TabIndex = 35;
			// 
			// btnClearFormulary
			// 
			this.btnClearFormulary.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClearFormulary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClearFormulary.Icon = "del_16";
			this.btnClearFormulary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClearFormulary.Location = new System.Drawing.Point(343, 268);
			this.btnClearFormulary.Name = "btnClearFormulary";
			this.btnClearFormulary.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnClearFormulary.ReadOnlyDisabled = false;
			this.btnClearFormulary.Size = new System.Drawing.Size(80, 22);
			this.btnClearFormulary.TabIndex = 29;
			this.btnClearFormulary.Text = "Clear";
			this.btnClearFormulary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClearFormulary.UseVisualStyleBackColor = false;
			this.btnClearFormulary.Click += new System.EventHandler(this.btnClearFormulary_Click);
			// 
			// cmbLevelType
			// 
			this.cmbLevelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLevelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLevelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbLevelType.ItemHeight = 16;
			this.cmbLevelType.Location = new System.Drawing.Point(101, 139);
			this.cmbLevelType.Name = "cmbLevelType";
			this.cmbLevelType.Size = new System.Drawing.Size(163, 22);
			this.cmbLevelType.TabIndex = 15;
			// 
			// btnFormularyPlan
			// 
			this.btnFormularyPlan.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFormularyPlan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnFormularyPlan.Icon = "";
			this.btnFormularyPlan.Location = new System.Drawing.Point(306, 267);
			this.btnFormularyPlan.Name = "btnFormularyPlan";
			this.btnFormularyPlan.ReadOnlyDisabled = false;
			this.btnFormularyPlan.Size = new System.Drawing.Size(31, 23);
			this.btnFormularyPlan.TabIndex = 28;
			this.btnFormularyPlan.Text = "...";
			this.btnFormularyPlan.UseVisualStyleBackColor = true;
			this.btnFormularyPlan.Click += new System.EventHandler(this.btnFormularyPlan_Click);
			// 
			// txtFormularyPlan
			// 
			this.txtFormularyPlan.Location = new System.Drawing.Point(101, 268);
			this.txtFormularyPlan.Name = "txtFormularyPlan";
			this.txtFormularyPlan.ReadOnly = true;
			this.txtFormularyPlan.Size = new System.Drawing.Size(188, 21);
			this.txtFormularyPlan.TabIndex = 26;
			// 
			// cmbCRAssessment
			// 
			this.cmbCRAssessment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCRAssessment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCRAssessment.FormattingEnabled = true;
			this.cmbCRAssessment.Location = new System.Drawing.Point(376, 205);
			this.cmbCRAssessment.Name = "cmbCRAssessment";
			this.cmbCRAssessment.Size = new System.Drawing.Size(195, 22);
			this.cmbCRAssessment.TabIndex = 20;
			// 
			// btnRevenue
			// 
			this.btnRevenue.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnRevenue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRevenue.Icon = "";
			this.btnRevenue.Location = new System.Drawing.Point(214, 235);
			this.btnRevenue.Name = "btnRevenue";
			this.btnRevenue.ReadOnlyDisabled = false;
			this.btnRevenue.Size = new System.Drawing.Size(75, 23);
			this.btnRevenue.TabIndex = 23;
			this.btnRevenue.Text = "Select...";
			this.btnRevenue.UseVisualStyleBackColor = false;
			this.btnRevenue.Click += new System.EventHandler(this.btnRevenue_Click);
			// 
			// txtRevenue
			// 
			this.txtRevenue.Location = new System.Drawing.Point(101, 237);
			this.txtRevenue.MaxLength = 20;
			this.txtRevenue.Name = "txtRevenue";
			this.txtRevenue.ReadOnly = true;
			this.txtRevenue.Size = new System.Drawing.Size(107, 21);
			this.txtRevenue.TabIndex = 23;
			// 
			// txtInvoiceCode
			// 
			this.txtInvoiceCode.Location = new System.Drawing.Point(376, 172);
			this.txtInvoiceCode.MaxLength = 2;
			this.txtInvoiceCode.Name = "txtInvoiceCode";
			this.txtInvoiceCode.Size = new System.Drawing.Size(195, 21);
			this.txtInvoiceCode.TabIndex = 18;
			// 
			// cmbMcrSrcCode
			// 
			this.cmbMcrSrcCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMcrSrcCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMcrSrcCode.Location = new System.Drawing.Point(101, 205);
			this.cmbMcrSrcCode.Name = "cmbMcrSrcCode";
			this.cmbMcrSrcCode.Size = new System.Drawing.Size(165, 22);
			this.cmbMcrSrcCode.TabIndex = 19;
			// 
			// cmbMcrInsCode
			// 
			this.cmbMcrInsCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMcrInsCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMcrInsCode.Location = new System.Drawing.Point(376, 139);
			this.cmbMcrInsCode.Name = "cmbMcrInsCode";
			this.cmbMcrInsCode.Size = new System.Drawing.Size(195, 22);
			this.cmbMcrInsCode.TabIndex = 16;
			// 
			// txtPlanID
			// 
			this.txtPlanID.Location = new System.Drawing.Point(101, 108);
			this.txtPlanID.MaxLength = 20;
			this.txtPlanID.Name = "txtPlanID";
			this.txtPlanID.Size = new System.Drawing.Size(163, 21);
			this.txtPlanID.TabIndex = 13;
			// 
			// txtInsName
			// 
			this.txtInsName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtInsName.Location = new System.Drawing.Point(101, 19);
			this.txtInsName.MaxLength = 30;
			this.txtInsName.Name = "txtInsName";
			this.txtInsName.Size = new System.Drawing.Size(163, 21);
			this.txtInsName.TabIndex = 1;
			// 
			// cmbAA
			// 
			this.cmbAA.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbAA.ItemHeight = 16;
			this.cmbAA.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cmbAA.Location = new System.Drawing.Point(376, 108);
			this.cmbAA.Name = "cmbAA";
			this.cmbAA.Size = new System.Drawing.Size(195, 22);
			this.cmbAA.TabIndex = 14;
			// 
			// cmbLC
			// 
			this.cmbLC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbLC.ItemHeight = 16;
			this.cmbLC.Location = new System.Drawing.Point(101, 172);
			this.cmbLC.Name = "cmbLC";
			this.cmbLC.Size = new System.Drawing.Size(163, 22);
			this.cmbLC.TabIndex = 17;
			// 
			// cmbClaimForm
			// 
			this.cmbClaimForm.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClaimForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClaimForm.DropDownWidth = 168;
			this.cmbClaimForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbClaimForm.ItemHeight = 16;
			this.cmbClaimForm.Location = new System.Drawing.Point(378, 46);
			this.cmbClaimForm.Name = "cmbClaimForm";
			this.cmbClaimForm.Size = new System.Drawing.Size(193, 22);
			this.cmbClaimForm.TabIndex = 7;
			this.cmbClaimForm.SelectedIndexChanged += new System.EventHandler(this.cmbClaimForm_SelectedIndexChanged);
			this.cmbClaimForm.Click += new System.EventHandler(this.cmbClaimForm_SelectedIndexChanged);
			// 
			// txtProviderNumber
			// 
			this.txtProviderNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtProviderNumber.Location = new System.Drawing.Point(110, 50);
			this.txtProviderNumber.MaxLength = 20;
			this.txtProviderNumber.Name = "txtProviderNumber";
			this.txtProviderNumber.Size = new System.Drawing.Size(154, 21);
			this.txtProviderNumber.TabIndex = 5;
			// 
			// txtBillingName
			// 
			this.txtBillingName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBillingName.Location = new System.Drawing.Point(376, 19);
			this.txtBillingName.MaxLength = 25;
			this.txtBillingName.Name = "txtBillingName";
			this.txtBillingName.Size = new System.Drawing.Size(195, 21);
			this.txtBillingName.TabIndex = 3;
			// 
			// chkPartB
			// 
			this.chkPartB.AutoSize = true;
			this.chkPartB.Location = new System.Drawing.Point(314, 270);
			this.chkPartB.Name = "chkPartB";
			this.chkPartB.Size = new System.Drawing.Size(131, 17);
			this.chkPartB.TabIndex = 30;
			this.chkPartB.Text = "Use Part B Step Down";
			this.chkPartB.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 141);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 13);
			this.label2.TabIndex = 45;
			this.label2.Text = "Level Type";
			// 
			// lblFormularyPlan
			// 
			this.lblFormularyPlan.AutoSize = true;
			this.lblFormularyPlan.Location = new System.Drawing.Point(8, 271);
			this.lblFormularyPlan.Name = "lblFormularyPlan";
			this.lblFormularyPlan.Size = new System.Drawing.Size(78, 13);
			this.lblFormularyPlan.TabIndex = 53;
			this.lblFormularyPlan.Text = "Formulary Plan";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(273, 208);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 50;
			this.label1.Text = "* Use CR Assmt";
			// 
			// lblRevenue
			// 
			this.lblRevenue.AutoSize = true;
			this.lblRevenue.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblRevenue.Location = new System.Drawing.Point(8, 240);
			this.lblRevenue.Name = "lblRevenue";
			this.lblRevenue.Size = new System.Drawing.Size(84, 13);
			this.lblRevenue.TabIndex = 22;
			this.lblRevenue.Text = "*Revenue Code";
			// 
			// lblInvoiceCode
			// 
			this.lblInvoiceCode.AutoSize = true;
			this.lblInvoiceCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblInvoiceCode.Location = new System.Drawing.Point(272, 175);
			this.lblInvoiceCode.Name = "lblInvoiceCode";
			this.lblInvoiceCode.Size = new System.Drawing.Size(70, 13);
			this.lblInvoiceCode.TabIndex = 48;
			this.lblInvoiceCode.Text = "Invoice Code";
			// 
			// lblMcrSrcCode
			// 
			this.lblMcrSrcCode.AutoSize = true;
			this.lblMcrSrcCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMcrSrcCode.Location = new System.Drawing.Point(8, 208);
			this.lblMcrSrcCode.Name = "lblMcrSrcCode";
			this.lblMcrSrcCode.Size = new System.Drawing.Size(70, 13);
			this.lblMcrSrcCode.TabIndex = 49;
			this.lblMcrSrcCode.Text = "Mcr Src Code";
			// 
			// lblMcrInsCode
			// 
			this.lblMcrInsCode.AutoSize = true;
			this.lblMcrInsCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMcrInsCode.Location = new System.Drawing.Point(272, 141);
			this.lblMcrInsCode.Name = "lblMcrInsCode";
			this.lblMcrInsCode.Size = new System.Drawing.Size(70, 13);
			this.lblMcrInsCode.TabIndex = 46;
			this.lblMcrInsCode.Text = "Mcr Ins Code";
			// 
			// lblAA
			// 
			this.lblAA.AutoSize = true;
			this.lblAA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAA.Location = new System.Drawing.Point(272, 111);
			this.lblAA.Name = "lblAA";
			this.lblAA.Size = new System.Drawing.Size(98, 13);
			this.lblAA.TabIndex = 44;
			this.lblAA.Text = "Accept Assignment";
			// 
			// lblLC
			// 
			this.lblLC.AutoSize = true;
			this.lblLC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLC.Location = new System.Drawing.Point(8, 175);
			this.lblLC.Name = "lblLC";
			this.lblLC.Size = new System.Drawing.Size(73, 13);
			this.lblLC.TabIndex = 47;
			this.lblLC.Text = "Level Of Care";
			// 
			// lblClaimForm
			// 
			this.lblClaimForm.AutoSize = true;
			this.lblClaimForm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblClaimForm.Location = new System.Drawing.Point(272, 54);
			this.lblClaimForm.Name = "lblClaimForm";
			this.lblClaimForm.Size = new System.Drawing.Size(86, 13);
			this.lblClaimForm.TabIndex = 41;
			this.lblClaimForm.Text = "Claim Form Type";
			// 
			// lblProviderNumber
			// 
			this.lblProviderNumber.AutoSize = true;
			this.lblProviderNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProviderNumber.Location = new System.Drawing.Point(8, 53);
			this.lblProviderNumber.Name = "lblProviderNumber";
			this.lblProviderNumber.Size = new System.Drawing.Size(96, 13);
			this.lblProviderNumber.TabIndex = 40;
			this.lblProviderNumber.Text = "* Provider Number";
			// 
			// lblBillingName
			// 
			this.lblBillingName.AutoSize = true;
			this.lblBillingName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBillingName.Location = new System.Drawing.Point(272, 22);
			this.lblBillingName.Name = "lblBillingName";
			this.lblBillingName.Size = new System.Drawing.Size(63, 13);
			this.lblBillingName.TabIndex = 39;
			this.lblBillingName.Text = "Billing Name";
			// 
			// lblPlanID
			// 
			this.lblPlanID.AutoSize = true;
			this.lblPlanID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlanID.Location = new System.Drawing.Point(8, 111);
			this.lblPlanID.Name = "lblPlanID";
			this.lblPlanID.Size = new System.Drawing.Size(49, 13);
			this.lblPlanID.TabIndex = 43;
			this.lblPlanID.Text = "Plan ID#";
			// 
			// lblInsName
			// 
			this.lblInsName.AutoSize = true;
			this.lblInsName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInsName.Location = new System.Drawing.Point(8, 22);
			this.lblInsName.Name = "lblInsName";
			this.lblInsName.Size = new System.Drawing.Size(34, 13);
			this.lblInsName.TabIndex = 38;
			this.lblInsName.Text = "Name";
			// 
			// lblRevenueCodeID
			// 
			this.lblRevenueCodeID.AutoSize = true;
			this.lblRevenueCodeID.Location = new System.Drawing.Point(12, 248);
			this.lblRevenueCodeID.Name = "lblRevenueCodeID";
			this.lblRevenueCodeID.Size = new System.Drawing.Size(0, 13);
			this.lblRevenueCodeID.TabIndex = 52;
			this.lblRevenueCodeID.Visible = false;
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUpdate.Icon = "save_24";
			this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUpdate.Location = new System.Drawing.Point(405, 505);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnUpdate.ReadOnlyDisabled = false;
			this.btnUpdate.Size = new System.Drawing.Size(80, 32);
			this.btnUpdate.TabIndex = 7;
			this.btnUpdate.Text = "Save";
			this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_OnClick);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(491, 505);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(95, 32);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
			// 
			// FormInsuranceEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(592, 542);
			this.Controls.Add(this.rcpNotes);
			this.Controls.Add(this.rcpSummarization);
			this.Controls.Add(this.rcpContact);
			this.Controls.Add(this.lblFacilitySpecific);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpIns);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInsuranceEdit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.rcpContact.PanelContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rcpContact)).EndInit();
			this.rcpContact.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpAddress.ResumeLayout(false);
			this.grpAddress.PerformLayout();
			this.grpPhone.ResumeLayout(false);
			this.grpPhone.PerformLayout();
			this.rcpSummarization.PanelContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rcpSummarization)).EndInit();
			this.rcpSummarization.ResumeLayout(false);
			this.rcpNotes.PanelContainer.ResumeLayout(false);
			this.rcpNotes.PanelContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rcpNotes)).EndInit();
			this.rcpNotes.ResumeLayout(false);
			this.grpIns.ResumeLayout(false);
			this.grpIns.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the designer container when disposing; base.Dispose then releases the form and
		/// its child controls.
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
		#endregion
	}
}
