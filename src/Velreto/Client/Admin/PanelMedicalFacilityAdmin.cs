/*
 * A WinForms user control for viewing, editing and saving one medical facility: its name, type,
 * provider and license numbers, one address per address type, and up to five typed phone numbers.
 * Initialize(int) loads a facility from the server's Maintenance service into the local DataSet
 * ds, and Initialize() prepares blank rows for a new facility. Both read their lookup lists from
 * the parent PanelFacilityContact's ds, so the control must already sit inside that parent when
 * either runs. btnSave_Click checks the fields with IsValid, writes the form into ds tables and
 * sends ds.GetChanges() to SetFacilityContacts, raising eSave when the server returns a positive
 * ID. The editmode flag is set by SetReadOnly and cleared on save or confirmed cancel; it gates
 * cancelling and whether address fields unlock.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace Velreto.Client.Admin
{
	public class PanelMedicalFacilityAdmin:Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox grpMedicalFacilityInfo;
		private System.Windows.Forms.TextBox txtLicenseNumber;
		private System.Windows.Forms.Label lblLicenseNumber;
		private System.Windows.Forms.TextBox txtMcrProvNumber;
		private System.Windows.Forms.Label lblMcrProvNumber;
		private System.Windows.Forms.TextBox txtMcdProvNumber;
		private System.Windows.Forms.Label lblMcdProvNumber;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDescription;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.GroupBox grpPhone;
		private System.Windows.Forms.TextBox txtPhone5;
		private Velreto.Client.Common.CustomComboBox cmbPhone5;
		private System.Windows.Forms.TextBox txtPhone4;
		private Velreto.Client.Common.CustomComboBox cmbPhone4;
		private System.Windows.Forms.TextBox txtPhone2;
		private Velreto.Client.Common.CustomComboBox cmbPhone2;
		private System.Windows.Forms.TextBox txtPhone3;
		private Velreto.Client.Common.CustomComboBox cmbPhone3;
		private System.Windows.Forms.TextBox txtPhone1;
		private Velreto.Client.Common.CustomComboBox cmbPhone1;
		private System.Windows.Forms.GroupBox grpAddress;
		private Velreto.Client.Common.CustomComboBox cmbAddressType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtZIP;
		private System.Windows.Forms.Label lblZIP;
		private Velreto.Client.Common.CustomComboBox cmbState;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.GroupBox grpButtons;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Server Maintenance object, created anew on each load and each save.
		/// </summary>
		private Velreto.Server.Maintenance m;
		/// <summary>
		/// Facility ID sent with the save row; 0 for a new facility, replaced by the server's
		/// returned ID after a successful save.
		/// </summary>
		private int medicalfacilityid;
		/// <summary>
		/// Address-type index last committed by the user, used to restore the selection when the
		/// shown ZIP is invalid; while it is 0, the ZIP check on switching types is skipped.
		/// </summary>
		private int iprevAddressIndex;
		/// <summary>
		/// True while fields are editable; SetReadOnly sets it to the opposite of its flag, and
		/// save and confirmed cancel reset it to false.
		/// </summary>
		private bool editmode;
		/// <summary>
		/// Server IDs of the phone rows loaded into slots 1 to 5. A value of 0 means the slot held
		/// no stored number, so saving it creates a row instead of updating one; an emptied slot
		/// with an ID above 0 is queued in PhoneNumberDelete.
		/// </summary>
		private int PhoneNumberID1 = 0;
		private int PhoneNumberID2 = 0;
		private int PhoneNumberID3 = 0;
		private int PhoneNumberID4 = 0;
		private TextBox txtNationalProviderID;
		private Label label2;
		private int PhoneNumberID5 = 0;
		/// <summary>
		/// eSave is raised only after the server returns a positive ID; eCancel only after the user
		/// confirms discarding changes.
		/// </summary>
		public event System.EventHandler eSave;
		public event System.EventHandler eCancel;
		/// <summary>
		/// Working DataSet whose tables are built once in the constructor, filled by Initialize and
		/// the save handler, and passed to the server as the change set.
		/// </summary>
		private DataSet ds = new DataSet();

		public PanelMedicalFacilityAdmin()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// One row per address type, keyed by xAddressID; AddressID 0 marks a type with no
			// stored address.
			DataTable dtAddress = new DataTable("Address");
			dtAddress.Columns.Add("xAddressID",typeof(Int32));
			dtAddress.Columns.Add("AddressID",typeof(Int32));
			dtAddress.Columns.Add("Address1",typeof(string));
			dtAddress.Columns.Add("Address2",typeof(string));
			dtAddress.Columns.Add("City",typeof(string));
			dtAddress.Columns.Add("xStateID",typeof(Int32));
			dtAddress.Columns.Add("ZIP",typeof(string));
			ds.Tables.Add(dtAddress);

			// Filled only at save time; Description carries the formatted phone number text and
			// PhoneNumberID the stored ID, or 0 for a new number.
			DataTable dtPhoneNumber = new DataTable("PhoneNumber");
			dtPhoneNumber.Columns.Add("PhoneNumberID",typeof(Int32));
			dtPhoneNumber.Columns.Add("xPhoneNumberID",typeof(Int32));
			dtPhoneNumber.Columns.Add("Description");
			ds.Tables.Add(dtPhoneNumber);

			// Server IDs of phone numbers the user emptied, collected at save time.
			DataTable dtPhoneNumberDelete = new DataTable("PhoneNumberDelete");
			dtPhoneNumberDelete.Columns.Add("PhoneNumberID",typeof(Int32));
			ds.Tables.Add(dtPhoneNumberDelete);

			// Receives the facility's own fields as a single row per save.
			DataTable dtExternalOrgUnit = new DataTable("ExternalOrgUnit");
			dtExternalOrgUnit.Columns.Add("Name",typeof(string));
			dtExternalOrgUnit.Columns.Add("xExternalOrgUnitID",typeof(Int32));
			dtExternalOrgUnit.Columns.Add("Description",typeof(string));
			dtExternalOrgUnit.Columns.Add("MedicaidProviderNumber",typeof(string));
			dtExternalOrgUnit.Columns.Add("MedicareProviderNumber",typeof(string));
			dtExternalOrgUnit.Columns.Add("LicenseNumber",typeof(string));
			dtExternalOrgUnit.Columns.Add("OrgUnitID",typeof(int));
			dtExternalOrgUnit.Columns.Add("MedicalFacilityID", typeof(int));
			dtExternalOrgUnit.Columns.Add("NationalProviderID", typeof(string));
			ds.Tables.Add(dtExternalOrgUnit);

		}
		/// <summary>
		/// Set by Initialize(int), set to 0 by Initialize(), and copied into the ExternalOrgUnit
		/// row on save.
		/// </summary>
		public int MedicalFacilityID
		{
			get
			{
				return medicalfacilityid;
			}
			set
			{
				medicalfacilityid = value;
			}
		}
		/// <summary>
		/// Backed by the same editmode field that SetReadOnly, save and cancel overwrite.
		/// </summary>
		public bool EditMode
		{
			get
			{
				return editmode;
			}
			set
			{
				editmode = value;
			}
		}
		/// <summary>
		/// Shows the control and loads a facility for display; it always ends read-only with only
		/// the address-type list enabled, and returns true once it completes.
		/// </summary>
		public bool Initialize(int MedicalFacilityID)
		{
			Visible = true;
			//Clear any existing data
            
			ds.Clear();
			m = new Velreto.Server.Maintenance();

			this.MedicalFacilityID = MedicalFacilityID;
			// The returned set must contain MedicalFacility, Address and PhoneNumber tables, and
			// MedicalFacility must have at least one row, because row 0 is read without a check.
			DataSet updated = m.GetMedicalFacility(MedicalFacilityID,((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Keying the server's Address table on xAddressID lets Rows.Contains and Rows.Find
			// below look up the stored address for each address type.
			updated.Tables["Address"].PrimaryKey = new DataColumn[]{updated.Tables["Address"].Columns["xAddressID"]};

			//Display facility information
			DataTable facility = updated.Tables["MedicalFacility"];
			//Type
			cmbType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xExternalOrgUnit"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember = "xExternalOrgUnitID";
			// Set after DataSource and ValueMember so the value can be matched against the bound
			// list.
			cmbType.SelectedValue = facility.Rows[0]["xExternalOrgUnitID"];

			//State	
			cmbState.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xState"];
			cmbState.DisplayMember = "ShortDesc";
			cmbState.ValueMember = "xStateID";
			
			//Address Type
			cmbAddressType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xAddress"];
			cmbAddressType.DisplayMember = "Description";
			cmbAddressType.ValueMember = "xAddressID";

			//Phone 1
			cmbPhone1.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone1.DisplayMember = "Description";
			cmbPhone1.ValueMember = "xPhoneNumberID";
			// Each phone combo gets its own BindingContext because all five bind to the same
			// xPhoneNumber table; on the shared context they would share one CurrencyManager, and
			// choosing a type in one would change all five.
			cmbPhone1.BindingContext = new BindingContext();

			//Phone 2
			cmbPhone2.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone2.DisplayMember = "Description";
			cmbPhone2.ValueMember = "xPhoneNumberID";
			cmbPhone2.BindingContext = new BindingContext();
			
			//Phone 3
			cmbPhone3.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone3.DisplayMember = "Description";
			cmbPhone3.ValueMember = "xPhoneNumberID";
			cmbPhone3.BindingContext = new BindingContext();

			//Phone 4
			cmbPhone4.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone4.DisplayMember = "Description";
			cmbPhone4.ValueMember = "xPhoneNumberID";
			cmbPhone4.BindingContext = new BindingContext();
		
			//Phone 5
			cmbPhone5.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone5.DisplayMember = "Description";
			cmbPhone5.ValueMember = "xPhoneNumberID";
			cmbPhone5.BindingContext = new BindingContext();


			txtName.Text = facility.Rows[0]["Name"].ToString();
			txtDescription.Text = facility.Rows[0]["Description"].ToString();
			txtMcdProvNumber.Text = facility.Rows[0]["MedicaidProviderNumber"].ToString();
			txtMcrProvNumber.Text = facility.Rows[0]["MedicareProviderNumber"].ToString();
			txtLicenseNumber.Text = facility.Rows[0]["LicenseNumber"].ToString();
            txtNationalProviderID.Text = facility.Rows[0]["NationalProviderID"].ToString();
			
			// Builds ds Address with one row per entry in the parent's xAddress list, in that
			// list's order. A type the server has is copied; any other type gets a blank row with
			// AddressID 0 and xStateID 0. The order must match cmbAddressType's items, because the
			// combo's index is used as the row position. Example: xAddress lists types A, B, C and
			// the server holds only B, giving rows blank A, stored B, blank C.
			foreach (DataRow component in((PanelFacilityContact)Parent).ds.Tables["xAddress"].Rows) 
			{
				if(updated.Tables["Address"].Rows.Contains(new object[]{component["xAddressID"]}))
				{
					DataRow dr = updated.Tables["Address"].Rows.Find(new object[]{component["xAddressID"]});
					DataRow ndr = ds.Tables["Address"].NewRow();
					ndr["xAddressID"] = dr["xAddressID"];
					ndr["AddressID"] = dr["AddressID"];
					ndr["Address1"] = dr["Address1"];
					ndr["Address2"] = dr["Address2"];
					ndr["City"] = dr["City"];
					ndr["xStateID"] = dr["xStateID"];
					ndr["ZIP"] = dr["ZIP"];
					ds.Tables["Address"].Rows.Add(ndr);	
				}
				else
				{
					DataRow ndr = ds.Tables["Address"].NewRow();
					ndr["xAddressID"] = component["xAddressID"];
					ndr["AddressID"] = 0;
					ndr["Address1"] = "";
					ndr["Address2"] = "";
					ndr["City"] = "";
					ndr["xStateID"] = 0;
					ndr["ZIP"] = "";
					ds.Tables["Address"].Rows.Add(ndr);	
				}
			}
			DataTable dtAddress = ds.Tables["Address"];

			// Adding a second binding for the same property throws, so the five address bindings
			// from an earlier call are removed first; this assumes all five were added together
			// and each holds exactly one binding.
			if(txtAddress1.DataBindings.Count > 0)
			{
				txtAddress1.DataBindings.RemoveAt(0);
				txtAddress2.DataBindings.RemoveAt(0);
				txtCity.DataBindings.RemoveAt(0);
				cmbState.DataBindings.RemoveAt(0);
				txtZIP.DataBindings.RemoveAt(0);
			}

			txtAddress1.DataBindings.Add("Text",dtAddress,"Address1");
			txtAddress2.DataBindings.Add("Text",dtAddress,"Address2");
			txtCity.DataBindings.Add("Text",dtAddress,"City");
			cmbState.DataBindings.Add("SelectedValue",dtAddress,"xStateID");
			txtZIP.DataBindings.Add("Text",dtAddress,"ZIP");

			//Main Addresses
			CurrencyManager cm = (CurrencyManager)BindingContext[ds.Tables["Address"]];
			cm.Position = 0;
			bool found = false;
			int count = 0;

			// Shows the first address type whose Address1 is filled. In the A, B, C example, A is
			// skipped (count becomes 1), B matches, and both the combo and the bound row move to
			// index 1. A programmatic change does not raise SelectionChangeCommitted, so
			// iprevAddressIndex is left unchanged.
			foreach (DataRow component in ds.Tables["Address"].Rows) 
			{
				if(component["Address1"].ToString() != "")
				{
					cmbAddressType.SelectedValue = (int)component["xAddressID"];
					cm.Position = count;
					found = true;
					break;
				}
				count++;
			}
			if(!found)
			{
				// With no filled address, the list is reset to its first item and the selection is
				// then cleared. An index of -1 makes SetAddressType lock the address fields.
				cmbAddressType.BindingContext[cmbAddressType.DataSource].Position = 0;
				cmbAddressType.SelectedIndex = -1;
			}
			
			//Phone 1
			try
			{
				// Slot n shows row n-1 of the server's PhoneNumber table in the order returned.
				// When fewer rows exist, the indexer throws and the catch blanks the slot and sets
				// its ID to 0. Rows after the fifth are not shown.
				cmbPhone1.SelectedValue = updated.Tables["PhoneNumber"].Rows[0]["xPhoneNumberID"];
				txtPhone1.Text = updated.Tables["PhoneNumber"].Rows[0]["Number"].ToString();
				PhoneNumberID1 = (Int32)updated.Tables["PhoneNumber"].Rows[0]["PhoneNumberID"];
			}
			catch
			{
				txtPhone1.Text = "";
				PhoneNumberID1 = 0;
			}
			//Phone 2
			try
			{
				cmbPhone2.SelectedValue = updated.Tables["PhoneNumber"].Rows[1]["xPhoneNumberID"];
				txtPhone2.Text = updated.Tables["PhoneNumber"].Rows[1]["Number"].ToString();
				PhoneNumberID2 = (Int32)updated.Tables["PhoneNumber"].Rows[1]["PhoneNumberID"];
			}
			catch
			{
				txtPhone2.Text = "";
				PhoneNumberID2 = 0;
			}
			//Phone 3
			try
			{
				cmbPhone3.SelectedValue = updated.Tables["PhoneNumber"].Rows[2]["xPhoneNumberID"];
				txtPhone3.Text = updated.Tables["PhoneNumber"].Rows[2]["Number"].ToString();
				PhoneNumberID3 = (Int32)updated.Tables["PhoneNumber"].Rows[2]["PhoneNumberID"];
			}
			catch
			{
				txtPhone3.Text = "";
				PhoneNumberID3 = 0;
			}
			//Phone 4
			try
			{
				cmbPhone4.SelectedValue = updated.Tables["PhoneNumber"].Rows[3]["xPhoneNumberID"];
				txtPhone4.Text = updated.Tables["PhoneNumber"].Rows[3]["Number"].ToString();
				PhoneNumberID4 = (Int32)updated.Tables["PhoneNumber"].Rows[3]["PhoneNumberID"];
			}
			catch
			{
				txtPhone4.Text = "";
				PhoneNumberID4 = 0;
			}
			//Phone 5
			try
			{
				cmbPhone5.SelectedValue = updated.Tables["PhoneNumber"].Rows[4]["xPhoneNumberID"];
				txtPhone5.Text = updated.Tables["PhoneNumber"].Rows[4]["Number"].ToString();
				PhoneNumberID5 = (Int32)updated.Tables["PhoneNumber"].Rows[4]["PhoneNumberID"];
			}
			catch
			{
				txtPhone5.Text = "";
				PhoneNumberID5 = 0;
			}

			// The facility opens read-only. SetReadOnly also disables every CustomComboBox, so the
			// address-type list is re-enabled to let the user browse addresses.
			SetReadOnly(this.Controls,true);
			cmbAddressType.Enabled = true;
            return true;
        }
		/// <summary>
		/// Prepares the form for a new facility: it resets the IDs, rebinds the lookup lists and
		/// creates blank address rows. It leaves Visible, m and the read-only state as they were.
		/// </summary>
		public bool Initialize()
		{
			//Clear any existing data
			ds.Clear();
			MedicalFacilityID = 0;
			// All five slots start with no stored number, so nothing can be queued for phone
			// deletion on the first save.
			PhoneNumberID1 = PhoneNumberID2 = PhoneNumberID3 = PhoneNumberID4 = PhoneNumberID5 = 0;

			//Type
			cmbType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xExternalOrgUnit"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember = "xExternalOrgUnitID";
			
			//State	
			cmbState.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xState"];
			cmbState.DisplayMember = "ShortDesc";
			cmbState.ValueMember = "xStateID";
			
			//Address Type
			cmbAddressType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xAddress"];
			cmbAddressType.DisplayMember = "Description";
			cmbAddressType.ValueMember = "xAddressID";

			//Phone 1
			cmbPhone1.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone1.DisplayMember = "Description";
			cmbPhone1.ValueMember = "xPhoneNumberID";
			cmbPhone1.BindingContext = new BindingContext();

			//Phone 2
			cmbPhone2.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone2.DisplayMember = "Description";
			cmbPhone2.ValueMember = "xPhoneNumberID";
			cmbPhone2.BindingContext = new BindingContext();
			
			//Phone 3
			cmbPhone3.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone3.DisplayMember = "Description";
			cmbPhone3.ValueMember = "xPhoneNumberID";
			cmbPhone3.BindingContext = new BindingContext();

			//Phone 4
			cmbPhone4.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone4.DisplayMember = "Description";
			cmbPhone4.ValueMember = "xPhoneNumberID";
			cmbPhone4.BindingContext = new BindingContext();
		
			//Phone 5
			cmbPhone5.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone5.DisplayMember = "Description";
			cmbPhone5.ValueMember = "xPhoneNumberID";
			cmbPhone5.BindingContext = new BindingContext();
		
			// One blank row per address type, in the same order as cmbAddressType's items, as in
			// the load path.
			foreach (DataRow component in ((PanelFacilityContact)Parent).ds.Tables["xAddress"].Rows) 
			{
				DataRow ndr = ds.Tables["Address"].NewRow();
				ndr["xAddressID"] = component["xAddressID"];
				ndr["AddressID"] = 0;
				ndr["Address1"] = "";
				ndr["Address2"] = "";
				ndr["City"] = "";
				ndr["xStateID"] = 0;
				ndr["ZIP"] = "";
				ds.Tables["Address"].Rows.Add(ndr);	
			}
			DataTable dtAddress = ds.Tables["Address"];

			if(txtAddress1.DataBindings.Count > 0)
			{
				txtAddress1.DataBindings.RemoveAt(0);
				txtAddress2.DataBindings.RemoveAt(0);
				txtCity.DataBindings.RemoveAt(0);
				cmbState.DataBindings.RemoveAt(0);
				txtZIP.DataBindings.RemoveAt(0);
			}

			txtAddress1.DataBindings.Add("Text",dtAddress,"Address1");
			txtAddress2.DataBindings.Add("Text",dtAddress,"Address2");
			txtCity.DataBindings.Add("Text",dtAddress,"City");
			cmbState.DataBindings.Add("SelectedValue",dtAddress,"xStateID");
			txtZIP.DataBindings.Add("Text",dtAddress,"ZIP");
			
			CurrencyManager cm = (CurrencyManager)BindingContext[ds.Tables["Address"]];
			cm.Position = 0;

			// Index 0 selects the first entries. SetAddressType unlocks address fields only for an
			// index above 0, so the first type's fields stay read-only here.
			cmbAddressType.SelectedIndex = 0;
			cmbType.SelectedIndex = 0;

			// Marks the blank Address rows Unchanged, so GetChanges at save time leaves out
			// address types the user never edited.
			ds.AcceptChanges();
            return true;
        }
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
			this.grpMedicalFacilityInfo = new System.Windows.Forms.GroupBox();
			this.txtNationalProviderID = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtLicenseNumber = new System.Windows.Forms.TextBox();
			this.lblLicenseNumber = new System.Windows.Forms.Label();
			this.txtMcrProvNumber = new System.Windows.Forms.TextBox();
			this.lblMcrProvNumber = new System.Windows.Forms.Label();
			this.txtMcdProvNumber = new System.Windows.Forms.TextBox();
			this.lblMcdProvNumber = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.grpPhone = new System.Windows.Forms.GroupBox();
			this.txtPhone5 = new System.Windows.Forms.TextBox();
			this.cmbPhone5 = new Velreto.Client.Common.CustomComboBox();
			this.txtPhone4 = new System.Windows.Forms.TextBox();
			this.cmbPhone4 = new Velreto.Client.Common.CustomComboBox();
			this.txtPhone2 = new System.Windows.Forms.TextBox();
			this.cmbPhone2 = new Velreto.Client.Common.CustomComboBox();
			this.txtPhone3 = new System.Windows.Forms.TextBox();
			this.cmbPhone3 = new Velreto.Client.Common.CustomComboBox();
			this.txtPhone1 = new System.Windows.Forms.TextBox();
			this.cmbPhone1 = new Velreto.Client.Common.CustomComboBox();
			this.grpAddress = new System.Windows.Forms.GroupBox();
			this.cmbAddressType = new Velreto.Client.Common.CustomComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtZIP = new System.Windows.Forms.TextBox();
			this.lblZIP = new System.Windows.Forms.Label();
			this.cmbState = new Velreto.Client.Common.CustomComboBox();
			this.lblState = new System.Windows.Forms.Label();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.lblCity = new System.Windows.Forms.Label();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.grpButtons = new System.Windows.Forms.GroupBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpMedicalFacilityInfo.SuspendLayout();
			this.grpPhone.SuspendLayout();
			this.grpAddress.SuspendLayout();
			this.grpButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpMedicalFacilityInfo
			// 
			this.grpMedicalFacilityInfo.Controls.Add(this.txtNationalProviderID);
			this.grpMedicalFacilityInfo.Controls.Add(this.txtName);
			this.grpMedicalFacilityInfo.Controls.Add(this.lblName);
			this.grpMedicalFacilityInfo.Controls.Add(this.txtLicenseNumber);
			this.grpMedicalFacilityInfo.Controls.Add(this.lblLicenseNumber);
			this.grpMedicalFacilityInfo.Controls.Add(this.txtMcrProvNumber);
			this.grpMedicalFacilityInfo.Controls.Add(this.lblMcrProvNumber);
			this.grpMedicalFacilityInfo.Controls.Add(this.txtMcdProvNumber);
			this.grpMedicalFacilityInfo.Controls.Add(this.lblMcdProvNumber);
			this.grpMedicalFacilityInfo.Controls.Add(this.txtDescription);
			this.grpMedicalFacilityInfo.Controls.Add(this.lblDescription);
			this.grpMedicalFacilityInfo.Controls.Add(this.cmbType);
			this.grpMedicalFacilityInfo.Controls.Add(this.lblType);
			this.grpMedicalFacilityInfo.Controls.Add(this.label2);
			this.grpMedicalFacilityInfo.Location = new System.Drawing.Point(4, 0);
			this.grpMedicalFacilityInfo.Name = "grpMedicalFacilityInfo";
			this.grpMedicalFacilityInfo.Size = new System.Drawing.Size(764, 192);
			this.grpMedicalFacilityInfo.TabIndex = 0;
			this.grpMedicalFacilityInfo.TabStop = false;
			this.grpMedicalFacilityInfo.Text = "Facility Information";
			// 
			// txtNationalProviderID
			// 
			this.txtNationalProviderID.Location = new System.Drawing.Point(608, 152);
			this.txtNationalProviderID.MaxLength = 10;
			this.txtNationalProviderID.Name = "txtNationalProviderID";
			this.txtNationalProviderID.Size = new System.Drawing.Size(96, 20);
			this.txtNationalProviderID.TabIndex = 13;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(8, 32);
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(696, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(5, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(128, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name";
			// 
			// txtLicenseNumber
			// 
			this.txtLicenseNumber.Location = new System.Drawing.Point(457, 152);
			this.txtLicenseNumber.MaxLength = 15;
			this.txtLicenseNumber.Name = "txtLicenseNumber";
			this.txtLicenseNumber.Size = new System.Drawing.Size(96, 20);
			this.txtLicenseNumber.TabIndex = 11;
			// 
			// lblLicenseNumber
			// 
			this.lblLicenseNumber.Location = new System.Drawing.Point(454, 136);
			this.lblLicenseNumber.Name = "lblLicenseNumber";
			this.lblLicenseNumber.Size = new System.Drawing.Size(96, 16);
			this.lblLicenseNumber.TabIndex = 10;
			this.lblLicenseNumber.Text = "License Number";
			// 
			// txtMcrProvNumber
			// 
			this.txtMcrProvNumber.Location = new System.Drawing.Point(238, 152);
			this.txtMcrProvNumber.MaxLength = 6;
			this.txtMcrProvNumber.Name = "txtMcrProvNumber";
			this.txtMcrProvNumber.Size = new System.Drawing.Size(168, 20);
			this.txtMcrProvNumber.TabIndex = 9;
			// 
			// lblMcrProvNumber
			// 
			this.lblMcrProvNumber.Location = new System.Drawing.Point(235, 136);
			this.lblMcrProvNumber.Name = "lblMcrProvNumber";
			this.lblMcrProvNumber.Size = new System.Drawing.Size(112, 16);
			this.lblMcrProvNumber.TabIndex = 8;
			this.lblMcrProvNumber.Text = "Medicare Provider #";
			// 
			// txtMcdProvNumber
			// 
			this.txtMcdProvNumber.Location = new System.Drawing.Point(8, 152);
			this.txtMcdProvNumber.MaxLength = 9;
			this.txtMcdProvNumber.Name = "txtMcdProvNumber";
			this.txtMcdProvNumber.Size = new System.Drawing.Size(176, 20);
			this.txtMcdProvNumber.TabIndex = 7;
			// 
			// lblMcdProvNumber
			// 
			this.lblMcdProvNumber.Location = new System.Drawing.Point(5, 136);
			this.lblMcdProvNumber.Name = "lblMcdProvNumber";
			this.lblMcdProvNumber.Size = new System.Drawing.Size(104, 16);
			this.lblMcdProvNumber.TabIndex = 6;
			this.lblMcdProvNumber.Text = "Medicaid Provider #";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(288, 88);
			this.txtDescription.MaxLength = 100;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(416, 20);
			this.txtDescription.TabIndex = 5;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(285, 72);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(104, 16);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description";
			// 
			// cmbType
			// 
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(8, 88);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(144, 21);
			this.cmbType.TabIndex = 3;
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(5, 72);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(40, 16);
			this.lblType.TabIndex = 2;
			this.lblType.Text = "Type";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(605, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 16);
			this.label2.TabIndex = 12;
			this.label2.Text = "National Provider #";
			// 
			// grpPhone
			// 
			this.grpPhone.Controls.Add(this.txtPhone5);
			this.grpPhone.Controls.Add(this.cmbPhone5);
			this.grpPhone.Controls.Add(this.txtPhone4);
			this.grpPhone.Controls.Add(this.cmbPhone4);
			this.grpPhone.Controls.Add(this.txtPhone2);
			this.grpPhone.Controls.Add(this.cmbPhone2);
			this.grpPhone.Controls.Add(this.txtPhone3);
			this.grpPhone.Controls.Add(this.cmbPhone3);
			this.grpPhone.Controls.Add(this.txtPhone1);
			this.grpPhone.Controls.Add(this.cmbPhone1);
			this.grpPhone.Location = new System.Drawing.Point(312, 192);
			this.grpPhone.Name = "grpPhone";
			this.grpPhone.Size = new System.Drawing.Size(256, 184);
			this.grpPhone.TabIndex = 2;
			this.grpPhone.TabStop = false;
			this.grpPhone.Text = "Phone";
			// 
			// txtPhone5
			// 
			this.txtPhone5.AccessibleName = "Phone";
			this.txtPhone5.Location = new System.Drawing.Point(112, 149);
			this.txtPhone5.MaxLength = 50;
			this.txtPhone5.Name = "txtPhone5";
			this.txtPhone5.Size = new System.Drawing.Size(103, 20);
			this.txtPhone5.TabIndex = 9;
			this.txtPhone5.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone5
			// 
			this.cmbPhone5.AccessibleName = "Phone";
			this.cmbPhone5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone5.Location = new System.Drawing.Point(48, 149);
			this.cmbPhone5.Name = "cmbPhone5";
			this.cmbPhone5.Size = new System.Drawing.Size(61, 21);
			this.cmbPhone5.TabIndex = 8;
			this.cmbPhone5.SelectedIndexChanged += new System.EventHandler(this.cmbPhone5_SelectedIndexChanged);
			this.cmbPhone5.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone4
			// 
			this.txtPhone4.AccessibleName = "Phone";
			this.txtPhone4.Location = new System.Drawing.Point(112, 116);
			this.txtPhone4.MaxLength = 50;
			this.txtPhone4.Name = "txtPhone4";
			this.txtPhone4.Size = new System.Drawing.Size(103, 20);
			this.txtPhone4.TabIndex = 7;
			this.txtPhone4.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone4
			// 
			this.cmbPhone4.AccessibleName = "Phone";
			this.cmbPhone4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone4.Location = new System.Drawing.Point(48, 116);
			this.cmbPhone4.Name = "cmbPhone4";
			this.cmbPhone4.Size = new System.Drawing.Size(61, 21);
			this.cmbPhone4.TabIndex = 6;
			this.cmbPhone4.SelectedIndexChanged += new System.EventHandler(this.cmbPhone4_SelectedIndexChanged);
			this.cmbPhone4.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone2
			// 
			this.txtPhone2.AccessibleName = "Phone";
			this.txtPhone2.Location = new System.Drawing.Point(112, 50);
			this.txtPhone2.MaxLength = 50;
			this.txtPhone2.Name = "txtPhone2";
			this.txtPhone2.Size = new System.Drawing.Size(103, 20);
			this.txtPhone2.TabIndex = 3;
			this.txtPhone2.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone2
			// 
			this.cmbPhone2.AccessibleName = "Phone";
			this.cmbPhone2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone2.Location = new System.Drawing.Point(48, 50);
			this.cmbPhone2.Name = "cmbPhone2";
			this.cmbPhone2.Size = new System.Drawing.Size(61, 21);
			this.cmbPhone2.TabIndex = 2;
			this.cmbPhone2.SelectedIndexChanged += new System.EventHandler(this.cmbPhone2_SelectedIndexChanged);
			this.cmbPhone2.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone3
			// 
			this.txtPhone3.AccessibleName = "Phone";
			this.txtPhone3.Location = new System.Drawing.Point(112, 83);
			this.txtPhone3.MaxLength = 50;
			this.txtPhone3.Name = "txtPhone3";
			this.txtPhone3.Size = new System.Drawing.Size(103, 20);
			this.txtPhone3.TabIndex = 5;
			this.txtPhone3.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone3
			// 
			this.cmbPhone3.AccessibleName = "Phone";
			this.cmbPhone3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone3.Location = new System.Drawing.Point(48, 83);
			this.cmbPhone3.Name = "cmbPhone3";
			this.cmbPhone3.Size = new System.Drawing.Size(61, 21);
			this.cmbPhone3.TabIndex = 4;
			this.cmbPhone3.SelectedIndexChanged += new System.EventHandler(this.cmbPhone3_SelectedIndexChanged);
			this.cmbPhone3.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone1
			// 
			this.txtPhone1.AccessibleName = "Phone";
			this.txtPhone1.Location = new System.Drawing.Point(112, 17);
			this.txtPhone1.MaxLength = 50;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(103, 20);
			this.txtPhone1.TabIndex = 1;
			this.txtPhone1.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone1
			// 
			this.cmbPhone1.AccessibleName = "Phone";
			this.cmbPhone1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone1.Location = new System.Drawing.Point(48, 17);
			this.cmbPhone1.Name = "cmbPhone1";
			this.cmbPhone1.Size = new System.Drawing.Size(61, 21);
			this.cmbPhone1.TabIndex = 0;
			this.cmbPhone1.SelectedIndexChanged += new System.EventHandler(this.cmbPhone1_SelectedIndexChanged);
			this.cmbPhone1.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// grpAddress
			// 
			this.grpAddress.Controls.Add(this.cmbAddressType);
			this.grpAddress.Controls.Add(this.label1);
			this.grpAddress.Controls.Add(this.txtZIP);
			this.grpAddress.Controls.Add(this.lblZIP);
			this.grpAddress.Controls.Add(this.cmbState);
			this.grpAddress.Controls.Add(this.lblState);
			this.grpAddress.Controls.Add(this.txtCity);
			this.grpAddress.Controls.Add(this.lblCity);
			this.grpAddress.Controls.Add(this.txtAddress2);
			this.grpAddress.Controls.Add(this.lblAddress2);
			this.grpAddress.Controls.Add(this.txtAddress1);
			this.grpAddress.Controls.Add(this.lblAddress1);
			this.grpAddress.Location = new System.Drawing.Point(4, 192);
			this.grpAddress.Name = "grpAddress";
			this.grpAddress.Size = new System.Drawing.Size(308, 184);
			this.grpAddress.TabIndex = 1;
			this.grpAddress.TabStop = false;
			this.grpAddress.Text = "Address";
			// 
			// cmbAddressType
			// 
			this.cmbAddressType.AccessibleName = "Address";
			this.cmbAddressType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAddressType.Location = new System.Drawing.Point(96, 16);
			this.cmbAddressType.Name = "cmbAddressType";
			this.cmbAddressType.Size = new System.Drawing.Size(155, 21);
			this.cmbAddressType.TabIndex = 1;
			this.cmbAddressType.SelectionChangeCommitted += new System.EventHandler(this.cmbAddressType_SelectionChangeCommitted);
			this.cmbAddressType.SelectedIndexChanged += new System.EventHandler(this.cmbAddressType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Type";
			// 
			// txtZIP
			// 
			this.txtZIP.AccessibleName = "Address";
			this.txtZIP.Location = new System.Drawing.Point(187, 152);
			this.txtZIP.MaxLength = 10;
			this.txtZIP.Name = "txtZIP";
			this.txtZIP.Size = new System.Drawing.Size(64, 20);
			this.txtZIP.TabIndex = 11;
			this.txtZIP.Leave += new System.EventHandler(this.txtZIP_OnLeave);
			// 
			// lblZIP
			// 
			this.lblZIP.Location = new System.Drawing.Point(152, 152);
			this.lblZIP.Name = "lblZIP";
			this.lblZIP.Size = new System.Drawing.Size(27, 16);
			this.lblZIP.TabIndex = 10;
			this.lblZIP.Text = "ZIP";
			// 
			// cmbState
			// 
			this.cmbState.AccessibleName = "Address";
			this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbState.DropDownWidth = 120;
			this.cmbState.Location = new System.Drawing.Point(96, 152);
			this.cmbState.Name = "cmbState";
			this.cmbState.Size = new System.Drawing.Size(53, 21);
			this.cmbState.TabIndex = 9;
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(8, 152);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(39, 16);
			this.lblState.TabIndex = 8;
			this.lblState.Text = "State";
			// 
			// txtCity
			// 
			this.txtCity.AccessibleName = "Address";
			this.txtCity.Location = new System.Drawing.Point(96, 116);
			this.txtCity.MaxLength = 100;
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(155, 20);
			this.txtCity.TabIndex = 7;
			// 
			// lblCity
			// 
			this.lblCity.Location = new System.Drawing.Point(8, 116);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(56, 16);
			this.lblCity.TabIndex = 6;
			this.lblCity.Text = "City";
			// 
			// txtAddress2
			// 
			this.txtAddress2.AccessibleName = "Address";
			this.txtAddress2.Location = new System.Drawing.Point(96, 83);
			this.txtAddress2.MaxLength = 40;
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(155, 20);
			this.txtAddress2.TabIndex = 5;
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(8, 83);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(64, 16);
			this.lblAddress2.TabIndex = 4;
			this.lblAddress2.Text = "Address 2";
			// 
			// txtAddress1
			// 
			this.txtAddress1.AccessibleName = "Address";
			this.txtAddress1.Location = new System.Drawing.Point(96, 50);
			this.txtAddress1.MaxLength = 40;
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(155, 20);
			this.txtAddress1.TabIndex = 3;
			// 
			// lblAddress1
			// 
			this.lblAddress1.Location = new System.Drawing.Point(8, 50);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(80, 16);
			this.lblAddress1.TabIndex = 2;
			this.lblAddress1.Text = "Address 1";
			// 
			// grpButtons
			// 
			this.grpButtons.Controls.Add(this.btnSave);
			this.grpButtons.Controls.Add(this.btnCancel);
			this.grpButtons.Location = new System.Drawing.Point(568, 192);
			this.grpButtons.Name = "grpButtons";
			this.grpButtons.Size = new System.Drawing.Size(200, 184);
			this.grpButtons.TabIndex = 3;
			this.grpButtons.TabStop = false;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(28, 146);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(114, 146);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelMedicalFacilityAdmin
			// 
			this.Controls.Add(this.grpMedicalFacilityInfo);
			this.Controls.Add(this.grpPhone);
			this.Controls.Add(this.grpAddress);
			this.Controls.Add(this.grpButtons);
			this.Name = "PanelMedicalFacilityAdmin";
			this.Size = new System.Drawing.Size(768, 384);
			this.grpMedicalFacilityInfo.ResumeLayout(false);
			this.grpMedicalFacilityInfo.PerformLayout();
			this.grpPhone.ResumeLayout(false);
			this.grpPhone.PerformLayout();
			this.grpAddress.ResumeLayout(false);
			this.grpAddress.PerformLayout();
			this.grpButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only acts in edit mode. When the user confirms, it hides the control and raises eCancel.
		/// The edits stay in ds until the next Initialize clears it.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(editmode)
			{
				if(DialogResult.Yes == MessageBox.Show("Are you sure you wish to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					Visible = false;
					editmode = false;
					eCancel(this,new System.EventArgs());
				}
			}
		}
		/// <summary>
		/// Runs every check and collects all failures into one message box, so the user sees each
		/// problem at once. As a side effect, a valid ZIP in the box is rewritten in the formatted
		/// style.
		/// </summary>
		private bool IsValid()
		{
			bool isValid = true;
			string errors = "";

			if(txtName.Text.Length == 0)
			{
				isValid = false;
				errors += "Name Required\n";
			}
            // An empty National Provider # is allowed. With MaxLength 10 on the box, typed text
            // must be exactly ten characters and all digits. Example: "12345678AB" passes the
            // length test but fails the ten-digit pattern.
            if (txtNationalProviderID.Text.Length > 0)
            {
                if (txtNationalProviderID.Text.Length < 10)
                {
                    errors += "Invalid National Provider #. Must be ten digits in length.";
                    isValid = false;
                }
                else
                {
                    System.Text.RegularExpressions.Regex myreg = new System.Text.RegularExpressions.Regex("[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]");
                    bool isNum = myreg.Match(txtNationalProviderID.Text).Success;
                    if (!isNum)
                    {
                        errors += "Invalid National Provider #. Must be numeric.";
                        isValid = false;
                    }
                }
            }



			// Using global helper function to format zip
			if(! Velreto.Client.Common.Format.CheckZIP(txtZIP.Text))
			{
				errors += "Invalid ZIP Code.\n";
				isValid = false;
			}
			else
            {
                //Using global  formatting function to format zip code
				txtZIP.Text = Velreto.Client.Common.Format.TextZIP(txtZIP.Text);
            }

			// The same two checks apply to each of the five slots. A typed number whose type combo
			// is on index 0 counts as having no type. Unless the type text is "Email", the text
			// must also pass CheckPhone.
			if(txtPhone1.Text.Length > 0 && cmbPhone1.SelectedIndex == 0)
			{
				isValid = false;
				errors += "Phone Number 1 Type Required\n";
			}
			if(cmbPhone1.Text != "Email" && !Velreto.Client.Common.Format.CheckPhone(txtPhone1.Text))
			{
				isValid = false;
				errors += "Invalid Phone Number 1\n";
			}

			if(txtPhone2.Text.Length > 0 && cmbPhone2.SelectedIndex == 0)
			{
				isValid = false;
				errors += "Phone Number 2 Type Required\n";
			}
			if(cmbPhone2.Text != "Email" && !Velreto.Client.Common.Format.CheckPhone(txtPhone2.Text))
			{
				isValid = false;
				errors += "Invalid Phone Number 2\n";
			}

			if(txtPhone3.Text.Length > 0 && cmbPhone3.SelectedIndex == 0)
			{
				isValid = false;
				errors += "Phone Number 3 Type Required\n";
			}
			if(cmbPhone3.Text != "Email" && !Velreto.Client.Common.Format.CheckPhone(txtPhone3.Text))
			{
				isValid = false;
				errors += "Invalid Phone Number 3\n";
			}

			if(txtPhone4.Text.Length > 0 && cmbPhone4.SelectedIndex == 0)
			{
				isValid = false;
				errors += "Phone Number 4 Type Required\n";
			}
			if(cmbPhone4.Text != "Email" && !Velreto.Client.Common.Format.CheckPhone(txtPhone4.Text))
			{
				isValid = false;
				errors += "Invalid Phone Number 4\n";
			}

			if(txtPhone5.Text.Length > 0 && cmbPhone5.SelectedIndex == 0)
			{
				isValid = false;
				errors += "Phone Number 5 Type Required\n";
			}
			if(cmbPhone5.Text != "Email" && !Velreto.Client.Common.Format.CheckPhone(txtPhone5.Text))
			{
				isValid = false;
				errors += "Invalid Phone Number 5\n";
			}
			// Shows a single message with every error only when at least one check failed.
			if(!isValid)
				MessageBox.Show(errors,"Error: Facility Information");
			return isValid;
		}
		/// <summary>
		/// Raised only when the user picks an address type. While the user is leaving a non-zero
		/// index, the ZIP still on screen belongs to that row, so it is checked first. If it fails,
		/// the combo is set back and the bound row does not move. If it passes, the ZIP is
		/// rewritten in the formatted style before the row changes.
		/// </summary>
		protected void cmbAddressType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if(iprevAddressIndex != 0)
			{
				// Validate previous zip code
				if(!Velreto.Client.Common.Format.CheckZIP(txtZIP.Text))
				{
					MessageBox.Show("Invalid ZIP");
					cmbAddressType.SelectedIndex = iprevAddressIndex;
					return;
				}
				//Reformat the text to 5 or 9 format.
				txtZIP.Text = Velreto.Client.Common.Format.TextZIP(txtZIP.Text);
			}
			// Moves the bound row to the chosen index, relying on the Address rows having the same
			// order as the combo's items. Example: rows A, B, C and the user picks C, so Position
			// becomes 2 and iprevAddressIndex becomes 2.
			CurrencyManager cm = (CurrencyManager)BindingContext[ds.Tables["Address"]];

			// set the currency manager to the combobox selected index
			cm.Position = cmbAddressType.SelectedIndex;
			// re-set the ibefore index for storage
			iprevAddressIndex = cmbAddressType.SelectedIndex;
		}
		/// <summary>
		/// When a phone-type combo loses focus, its shown type text is compared with every other
		/// ComboBox in grpPhone. On a match, a message is shown and the left combo is reset to
		/// index 0. An empty text is never compared.
		/// </summary>
		private void cmbPhone_Leave(object sender, EventArgs e)
		{
			foreach (Control comp in grpPhone.Controls) 
			{
				// checks for duplicate phone numbers in the phone combo box's
				if (comp is ComboBox && !((ComboBox)sender).Text.Equals("") && !comp.Equals(sender) && ((ComboBox)comp).Text.Equals(((ComboBox)sender).Text))
				{
					// Display message if duplicate number is found then clear combo box entry.
					MessageBox.Show(((ComboBox)sender).Text + " has already been entered.  Please enter a different number.");
					((ComboBox)sender).SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// Runs only when IsValid passes. It writes the form into ds as change rows, sends the
		/// changes to the server, and then removes the temporary address tables, whether the call
		/// succeeded or not.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			//Data Integrity...
			if(IsValid())
			{
				//Generate a DataRow of Organizational Information 
				DataRow orgrow = ds.Tables["ExternalOrgUnit"].NewRow();
				// A single ExternalOrgUnit row carries the facility fields with trailing spaces
				// trimmed. OrgUnitID comes from the cached SecurityContext.
				orgrow["MedicalFacilityID"] = MedicalFacilityID;
				orgrow["Name"] = txtName.Text.TrimEnd(' ');
				orgrow["xExternalOrgUnitID"] = cmbType.SelectedValue;
				orgrow["Description"] = txtDescription.Text.TrimEnd(' ');
				orgrow["MedicaidProviderNumber"] = txtMcdProvNumber.Text.TrimEnd(' ');
				orgrow["MedicareProviderNumber"] = txtMcrProvNumber.Text.TrimEnd(' ');
				orgrow["LicenseNumber"] = txtLicenseNumber.Text.TrimEnd(' ');
                orgrow["NationalProviderID"] = txtNationalProviderID.Text.TrimEnd(' ');
				orgrow["OrgUnitID"] = ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID;
				ds.Tables["ExternalOrgUnit"].Rows.Add(orgrow);

				//Generate DataRows for Medical Facility Phone Numbers
				DataTable dt = ds.Tables["PhoneNumber"];

			
				// A slot with a type other than index 0 and non-empty text becomes a PhoneNumber
				// row that carries its loaded ID, or 0 for a new number. Otherwise, a slot that
				// held a stored number is queued for deletion. Example: slot 2 loaded with ID 57
				// and then cleared adds PhoneNumberDelete row 57.
				if(cmbPhone1.SelectedIndex != 0 && txtPhone1.Text.Length > 0)
				{
					orgrow = dt.NewRow();
					orgrow["xPhoneNumberID"] = cmbPhone1.SelectedValue;
					orgrow["Description"] = Velreto.Client.Common.Format.TextPhone(txtPhone1.Text);
					orgrow["PhoneNumberID"] = PhoneNumberID1;
					dt.Rows.Add(orgrow);
				}
				else
                {
                    if (PhoneNumberID1 > 0)
                    {
                        orgrow = ds.Tables["PhoneNumberDelete"].NewRow();
                        orgrow["PhoneNumberID"] = PhoneNumberID1;
                        ds.Tables["PhoneNumberDelete"].Rows.Add(orgrow);
                    }
                }

				if(cmbPhone2.SelectedIndex != 0 && txtPhone2.Text.Length > 0)
				{
					orgrow = dt.NewRow();
					orgrow["xPhoneNumberID"] = cmbPhone2.SelectedValue;
					orgrow["Description"] = Velreto.Client.Common.Format.TextPhone(txtPhone2.Text);
					orgrow["PhoneNumberID"] = PhoneNumberID2;
					dt.Rows.Add(orgrow);
				}
				else
                {
                    if (PhoneNumberID2 > 0)
                    {
                        orgrow = ds.Tables["PhoneNumberDelete"].NewRow();
                        orgrow["PhoneNumberID"] = PhoneNumberID2;
                        ds.Tables["PhoneNumberDelete"].Rows.Add(orgrow);
                    }
                }

				if(cmbPhone3.SelectedIndex != 0 && txtPhone3.Text.Length > 0)
				{
					orgrow = dt.NewRow();
					orgrow["xPhoneNumberID"] = cmbPhone3.SelectedValue;
					orgrow["Description"] = Velreto.Client.Common.Format.TextPhone(txtPhone3.Text);
					orgrow["PhoneNumberID"] = PhoneNumberID3;
					dt.Rows.Add(orgrow);
				}
				else
                {
                    if (PhoneNumberID3 > 0)
                    {
                        orgrow = ds.Tables["PhoneNumberDelete"].NewRow();
                        orgrow["PhoneNumberID"] = PhoneNumberID3;
                        ds.Tables["PhoneNumberDelete"].Rows.Add(orgrow);
                    }
                }

				if(cmbPhone4.SelectedIndex != 0 && txtPhone4.Text.Length > 0)
				{
					orgrow = dt.NewRow();
					orgrow["xPhoneNumberID"] = cmbPhone4.SelectedValue;
					orgrow["Description"] = Velreto.Client.Common.Format.TextPhone(txtPhone4.Text);
					orgrow["PhoneNumberID"] = PhoneNumberID4;
					dt.Rows.Add(orgrow);
				}
				else
                {
                    if (PhoneNumberID4 > 0)
                    {
                        orgrow = ds.Tables["PhoneNumberDelete"].NewRow();
                        orgrow["PhoneNumberID"] = PhoneNumberID4;
                        ds.Tables["PhoneNumberDelete"].Rows.Add(orgrow);
                    }
                }

				if(cmbPhone5.SelectedIndex != 0 && txtPhone5.Text.Length > 0)
				{
					orgrow = dt.NewRow();
					orgrow["xPhoneNumberID"] = cmbPhone5.SelectedValue;
					orgrow["Description"] = Velreto.Client.Common.Format.TextPhone(txtPhone5.Text);
					orgrow["PhoneNumberID"] = PhoneNumberID5;
					dt.Rows.Add(orgrow);
				}
				else
                {
                    if (PhoneNumberID5 > 0)
                    {
                        orgrow = ds.Tables["PhoneNumberDelete"].NewRow();
                        orgrow["PhoneNumberID"] = PhoneNumberID5;
                        ds.Tables["PhoneNumberDelete"].Rows.Add(orgrow);
                    }
                }
					
				// Ensure the currency manager is reset to the first address
				// in the list so changes to address/state vs. zip could be overwritten/invalidated.
				cmbAddressType.SelectedIndex = 0;
				// Setting SelectedIndex and moving the position to 0 pushes any pending edit in
				// the bound controls into the Address row before the rows are read below.
				CurrencyManager cm = (CurrencyManager)BindingContext[ds.Tables["Address"]];

				// set the currency manager to the combobox selected index
				cm.Position = cmbAddressType.SelectedIndex;

				// Generate DataSets for Medical Facility Address
				DataTable updatedAddresses = ds.Tables["Address"].Clone();
				updatedAddresses.TableName = "AddressUpdate";
				ds.Tables.Add(updatedAddresses);

				// Generate DataTable to store deleted address records
				DataTable deleteAddresses= new DataTable("AddressDelete");
				deleteAddresses.Columns.Add(new DataColumn("AddressID",typeof(System.Int32)));
				ds.Tables.Add(deleteAddresses);


				// Sort each address record into the update or delete table.

				foreach (DataRow row in ds.Tables["Address"].Rows) 
				{
					// check record for content.
					if(row["Address1"].ToString().Length > 0 || row["Address2"].ToString().Length > 0 || row["City"].ToString().Length > 0 || (row["xStateID"].ToString().Length > 0 && row["xStateID"].ToString() != "0") || row["ZIP"].ToString().Length > 0)
					{
						// insert unempty address record into dataset
						DataRow ndr = ds.Tables["AddressUpdate"].NewRow();
						// A row counts as filled when any text field is non-empty or xStateID is
						// set to something other than 0. Filled rows are copied with their
						// AddressID, which is 0 for an address that is not stored yet.
						ndr["AddressID"] = row["AddressID"];
						ndr["xAddressID"] = row["xAddressID"];
						ndr["Address1"] = row["Address1"];
						ndr["Address2"] = row["Address2"];
						ndr["City"] = row["City"];
						ndr["xStateID"] = row["xStateID"];
						ndr["ZIP"] = row["ZIP"];
						ds.Tables["AddressUpdate"].Rows.Add(ndr);	
					}
					else
					{
						// insert empty address records for deletion
						if((int)row["AddressID"] > 0)
						{
							// An empty row that has a stored AddressID is queued for deletion.
							// Example: type B stored as AddressID 12 and then cleared adds
							// AddressDelete row 12. An empty row that was never stored is dropped.
							DataRow drn = ds.Tables["AddressDelete"].NewRow();
							drn["AddressID"] = row["AddressID"];
							ds.Tables["AddressDelete"].Rows.Add(drn);
						}
					}
				}
				m =  new Velreto.Server.Maintenance();
				// Stays 0 when the call throws or nothing is sent, which leads to the error
				// message below.
				int savedid = 0;

				try
				{
                    if (ds.HasChanges())
                    {
                        // GetChanges includes only rows that are not Unchanged, so address rows
                        // left blank after Initialize() are not sent.
                        savedid = m.SetFacilityContacts(ds.GetChanges(), ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    }
                    // Removing the temporary tables lets the next save add them again under the
                    // same names, since adding a table with an existing name throws. The finally
                    // block repeats the removal for the error path.
                    ds.Tables.Remove("AddressUpdate");
					ds.Tables.Remove("AddressDelete");
				}
				catch(Exception exp)
				{
					// Any server or data error is shown in the shared error dialog instead of
					// propagating out of the click handler.
					Velreto.Client.Common.frmUnityError ufrm = new Velreto.Client.Common.frmUnityError();
					ufrm.Initialize(exp);
					ufrm.ShowDialog();
				}
				finally
				{
					if(ds.Tables.Contains("AddressUpdate"))
						ds.Tables.Remove("AddressUpdate");

					if(ds.Tables.Contains("AddressDelete"))
						ds.Tables.Remove("AddressDelete");
				}
				// A positive facility ID returned by the server means the save succeeded. If the
				// call failed or nothing was sent, the ID from Initialize is kept and edit mode stays.
				if(savedid > 0)
				{
					medicalfacilityid = savedid;
					//Reset Edit Mode
					editmode = false;
					eSave(this,new System.EventArgs());
				}
				else
				{
					MessageBox.Show ("There was an error saving your medical facility information.");
				}
			}
		}
		/// <summary>
		/// Walks the whole control tree recursively, so controls inside group boxes are reached.
		/// TextBoxes become read-only and leave the tab order, CustomComboBoxes are disabled, and
		/// custom date pickers are locked. Buttons named btnSave or btnCancel follow editability,
		/// while other Buttons do the opposite. Each recursive call also sets editmode, and every
		/// call writes the same value.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			//set all evt filled controls to readonly if bflag ==true
			foreach (Control comp in collControl) 
			{
				//Controls Supported:TextBox,Addressable Custom Combobox, Toggle Radio Button,Toggle Custom Combobox
				if ((comp is System.Windows.Forms.TextBox)) 
				{
					((TextBox)comp).ReadOnly = bFlag;
					((TextBox)comp).TabStop = !bFlag;
				}
				if ((comp is Velreto.Client.Common.CustomComboBox)) 
				{	
					((Velreto.Client.Common.CustomComboBox)comp).Enabled = !bFlag;
				}
				if ((comp is Velreto.Client.Common.DateTimePickerCustom)) 
				{	
					((Velreto.Client.Common.DateTimePickerCustom)comp).SetReadOnly(bFlag);
					comp.TabStop = !bFlag;
				}
				if((comp is System.Windows.Forms.Button))
				{
					if(((Button)comp).Name == "btnSave" || ((Button)comp).Name == "btnCancel")
					{
						comp.Enabled = !bFlag;
					}
					else
					{
						((Button)comp).Enabled = bFlag;
					}
				}
				SetReadOnly(comp.Controls, bFlag);
			}
						
			// set the editmode state flag.  reverses the readonly bool.			
			editmode = !bFlag;
		}
		/// <summary>
		/// Only text that passes CheckPhone is reformatted on leaving. Other text is left as typed
		/// so IsValid can report it.
		/// </summary>
		private void txtPhone_OnLeave(object sender, EventArgs e)
		{
            if (Velreto.Client.Common.Format.CheckPhone(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = Velreto.Client.Common.Format.TextPhone(((TextBox)sender).Text);
            }
 		}
		/// <summary>
		/// Same rule for the ZIP box: valid text is reformatted and invalid text is left for the
		/// validators to flag.
		/// </summary>
		private void txtZIP_OnLeave(object sender, EventArgs e)
		{
            if (Velreto.Client.Common.Format.CheckZIP(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = Velreto.Client.Common.Format.TextZIP(((TextBox)sender).Text);
            }
		}
		/// <summary>
		/// Locks the address fields when no type or the first type (index 0 or -1) is selected. A
		/// higher index unlocks them only in edit mode; with a higher index outside edit mode,
		/// their state is left unchanged.
		/// </summary>
		public void SetAddressType()
		{
			if (cmbAddressType.SelectedIndex > 0)
			{
				//address type is set
				if (editmode)
				{
					txtAddress1.ReadOnly = false;
					txtAddress2.ReadOnly = false;
					txtCity.ReadOnly = false;
					txtZIP.ReadOnly = false;
					cmbState.Enabled = true;
				}
			}
			else
			{
				// address type is not set
				txtAddress1.ReadOnly = true;
				txtAddress2.ReadOnly = true;
				txtCity.ReadOnly = true;
				txtZIP.ReadOnly = true;
				cmbState.Enabled = false;
			}
		}
		public void SetPhone(int phone)
		{
			// This local shadows the editmode field and reads the parent's string EditMode, where
			// any non-empty value counts as editable.
			string editmode = ((PanelFacilityContact)this.Parent).EditMode;
			// Values 1 to 5 update one slot, and any other value updates all five. Example:
			// SetPhone(3) with cmbPhone3 on index 2 and a non-empty parent EditMode makes
			// txtPhone3 editable; on index 0 it becomes read-only.
			switch (phone)
			{
				case 1 :
					if (cmbPhone1.SelectedIndex > 0 && editmode != "")
						txtPhone1.ReadOnly = false;
					else
						txtPhone1.ReadOnly = true;
					break;
				case 2 :
					if (cmbPhone2.SelectedIndex > 0 && editmode != "")
						txtPhone2.ReadOnly = false;
					else
						txtPhone2.ReadOnly = true;
					break;
				case 3 :
					if (cmbPhone3.SelectedIndex > 0 && editmode != "")
						txtPhone3.ReadOnly = false;
					else
						txtPhone3.ReadOnly = true;
					break;
				case 4 :
					if (cmbPhone4.SelectedIndex > 0 && editmode != "")
						txtPhone4.ReadOnly = false;
					else
						txtPhone4.ReadOnly = true;
					break;
				case 5 :
					if (cmbPhone5.SelectedIndex > 0 && editmode != "")
						txtPhone5.ReadOnly = false;
					else
						txtPhone5.ReadOnly = true;
					break;
				default:
					if (cmbPhone1.SelectedIndex > 0 && editmode != "")
						txtPhone1.ReadOnly = false;
					else
						txtPhone1.ReadOnly = true;

					if (cmbPhone2.SelectedIndex > 0 && editmode != "")
						txtPhone2.ReadOnly = false;
					else
						txtPhone2.ReadOnly = true;

					if (cmbPhone3.SelectedIndex > 0 && editmode != "")
						txtPhone3.ReadOnly = false;
					else
						txtPhone3.ReadOnly = true;

					if (cmbPhone4.SelectedIndex > 0 && editmode != "")
						txtPhone4.ReadOnly = false;
					else
						txtPhone4.ReadOnly = true;

					if (cmbPhone5.SelectedIndex > 0 && editmode != "")
						txtPhone5.ReadOnly = false;
					else
						txtPhone5.ReadOnly = true;
					break;
			}
		}

		/// <summary>
		/// Each phone-type change re-evaluates only its own number box, through SetPhone with the
		/// slot number.
		/// </summary>
		private void cmbPhone1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetPhone(1);
		}

		private void cmbPhone2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetPhone(2);
		}

		private void cmbPhone3_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetPhone(3);
		}

		private void cmbPhone4_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetPhone(4);
		}

		private void cmbPhone5_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetPhone(5);
		}

		/// <summary>
		/// Fires on both user and programmatic changes, including the resets in Initialize and the
		/// rollback in SelectionChangeCommitted, so the address fields' lock always follows the
		/// current index.
		/// </summary>
		private void cmbAddressType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetAddressType();
		}		
	}
}
