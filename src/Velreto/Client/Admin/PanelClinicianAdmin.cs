/*
 * A WinForms panel for viewing and editing one clinician: name, title and type, provider and
 * license numbers, physician ID, NPI, order permission, status, disciplines, up to five phone
 * numbers, and one address for each address type. It must sit inside a PanelFacilityContact, whose
 * DataSet supplies every lookup list and whose EditMode string controls the phone fields.
 * Initialize(int) loads a stored clinician through the server's Maintenance object and locks the
 * controls, while Initialize() prepares blank data for a new one; both fill the Address rows that
 * the address fields bind to. The address type combo moves a CurrencyManager to choose which
 * Address row those bound fields show. Saving validates the form, builds the clinician, phone,
 * deletion and address tables, sends the changed rows and the checked disciplines to the server,
 * and raises eSave; a confirmed cancel raises eCancel.
 */
namespace Velreto.Client.Admin
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms; 
	using System.Data ;
	using System.Data.SqlClient;
	using Velreto.Client.Common ;
	using System.Text.RegularExpressions ;

	/// <summary>
	/// Summary description for PanelClinician.
	/// </summary>
	public class PanelClinicianAdmin : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox grpClinicianInfo;
		private System.Windows.Forms.TextBox txtLicenseNumber;
		private System.Windows.Forms.Label lblLicenseNumber;
		private System.Windows.Forms.TextBox txtMcrProvNumber;
		private System.Windows.Forms.Label lblMcrProvNumber;
		private System.Windows.Forms.TextBox txtMcdProvNumber;
		private System.Windows.Forms.Label lblMcdProvNumber;
		private System.Windows.Forms.TextBox txtUPIN;
		private System.Windows.Forms.Label lblUPIN;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDescription;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.Label lblType;
		private Velreto.Client.Common.CustomComboBox cmbTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtMiddleName;
		private System.Windows.Forms.Label lblMiddleName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label lblLastName;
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
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Server maintenance object. A new instance is created on each load and each save, so no
		/// state is kept in it between calls.
		/// </summary>
		private Velreto.Server.Maintenance m;
		/// <summary>
		/// Working DataSet whose four table schemas are built in the constructor. Clear empties the
		/// rows but keeps the tables, and the save path adds AddressUpdate and AddressDelete to it
		/// for the length of one save.
		/// </summary>
		private DataSet ds = new DataSet();
		/// <summary>
		/// Id of the clinician being edited. Initialize(int) sets it, and each save overwrites it
		/// with the id the server returns, so a new record holds its id after its first successful
		/// save.
		/// </summary>
		private int clinicianid ;

		/// <summary>
		/// Wraps editmode, which SetReadOnly sets to the inverse of its flag. After a load through
		/// Initialize(int) it is therefore false until something unlocks the panel.
		/// </summary>
		public bool EditMode
		{
			get{return editmode;}
			set{editmode = value;}
		}

		/// <summary>
		/// Initialize() passes this value to GetClinician, so a caller preparing a new record
		/// decides which clinician id that lookup uses.
		/// </summary>
		public int ClinicianID
		{
			get{return clinicianid;}
			set{clinicianid = value;}
		}

		/// <summary>
		/// Index of the address type last committed by the user. It starts at 0, and while it is 0
		/// the ZIP check on changing address type is skipped.
		/// </summary>
		private int iprevAddressIndex;
		private  CustomComboBox cmbPhysicianType;
		private System.Windows.Forms.TextBox txtPhysicianNumber;
		private System.Windows.Forms.Label lblPhysicinNumber;
		private System.Windows.Forms.Label lblPhysicianType;
		private bool editmode;
		/// <summary>
		/// Server ids of the phone numbers loaded into slots 1 to 5, or 0 when a slot had none. On
		/// save, a filled slot sends its id with the number, and an emptied slot with a nonzero id
		/// is queued in PhoneNumberDelete.
		/// </summary>
		private int PhoneNumberID1;
		private int PhoneNumberID2;
		private int PhoneNumberID3;
		private int PhoneNumberID4;
		private System.Windows.Forms.Label lblProfCode;
		private System.Windows.Forms.TextBox txtProfessionCode;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CheckBoxList checkBoxList1;
		private System.Windows.Forms.TextBox txtNationalProviderID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkOrder;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtDEA;
		private System.Windows.Forms.TextBox txtDegree;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtLabNumber;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton radInactive;
		private System.Windows.Forms.RadioButton radActive;
		private int PhoneNumberID5;


		/// <summary>
		/// The schemas are built only once, here. The Initialize methods only clear rows, so the
		/// column names must match the names that the load and save code read and write.
		/// </summary>
		public PanelClinicianAdmin()
		{
			InitializeComponent();

			// Holds one row per address type, identified by xAddressID. AddressID is the stored
			// server id, and 0 means the address was never stored.
			DataTable tblAddress = new DataTable("Address");
			tblAddress.Columns.Add("xAddressID", typeof(int));
			tblAddress.Columns.Add("AddressID", typeof(int));
			tblAddress.Columns.Add("Address1", typeof(string));
			tblAddress.Columns.Add("Address2", typeof(string));
			tblAddress.Columns.Add("City", typeof(string));
			tblAddress.Columns.Add("xStateID", typeof(int));
			tblAddress.Columns.Add("ZIP", typeof(string));
			ds.Tables.Add(tblAddress);

			DataTable tblPhone = new DataTable("PhoneNumber");
			tblPhone.Columns.Add("PhoneNumberID", typeof(int));
			tblPhone.Columns.Add("xPhoneNumberID", typeof(int));
			tblPhone.Columns.Add("Description", typeof(string));
			ds.Tables.Add(tblPhone);

			// Receives the ids of stored phone numbers that the user emptied before saving.
			DataTable tblPhoneDelete = new DataTable("PhoneNumberDelete");
			tblPhoneDelete.Columns.Add("PhoneNumberID", typeof(int));
			ds.Tables.Add(tblPhoneDelete);

			// Receives exactly one row per save, built from the form controls in btnSave_Click.
			DataTable  tblClinician = new DataTable("Clinician");
			tblClinician.Columns.Add("ClinicianID", typeof(int));
			tblClinician.Columns.Add("ActiveStatus", typeof(int));
			tblClinician.Columns.Add("LastName", typeof(string));
			tblClinician.Columns.Add("FirstName", typeof(string));
			tblClinician.Columns.Add("MiddleName", typeof(string));
			tblClinician.Columns.Add("xSalutationID", typeof(int));
			tblClinician.Columns.Add("xClinicianID", typeof(int));
			tblClinician.Columns.Add("Description", typeof(string));
			tblClinician.Columns.Add("UPIN", typeof(string));
			tblClinician.Columns.Add("MedicaidNumber", typeof(string));
			tblClinician.Columns.Add("MedicareNumber", typeof(string));
			tblClinician.Columns.Add("LicenseNumber", typeof(string));
			tblClinician.Columns.Add("OrgUnitID", typeof(int));
			tblClinician.Columns.Add("xPhysicianTypeID", typeof(int));
			tblClinician.Columns.Add("PhysicianNumber", typeof(string));
			tblClinician.Columns.Add("ProfessionCode", typeof(string));
			tblClinician.Columns.Add("NationalProviderID", typeof(string));
			tblClinician.Columns.Add("OrderPermission", typeof(int));
			tblClinician.Columns.Add("DEANumber",typeof(string));
			tblClinician.Columns.Add("Degree",typeof(string));
			tblClinician.Columns.Add("LabNumber",typeof(string));
			
			
			
			ds.Tables.Add(tblClinician);
		}

		/// <summary>
		/// Loads an existing clinician and shows it read-only. Parent must be a
		/// PanelFacilityContact whose ds already holds the lookup tables, or the casts below throw.
		/// </summary>
		public bool Initialize(int ClinicianID)
		{
			base.Visible = true;

			// Empties the rows of all four working tables so that no data from a previously shown
			// clinician remains.
			ds.Clear();
			m = new Velreto.Server.Maintenance();
			// The returned set is read below for its Clinician, Address, PhoneNumber,
			// xCPDiscipline and XREFClinicianDiscipline tables.
			DataSet dsCopy = m.GetClinician(ClinicianID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			// A primary key on xAddressID lets Rows.Contains and Rows.Find look up the stored
			// address for each address type.
			dsCopy.Tables["Address"].PrimaryKey = new DataColumn[] {dsCopy.Tables["Address"].Columns["xAddressID"]};
			DataTable tbl = dsCopy.Tables["Clinician"];
			clinicianid = ClinicianID;

			//LOAD COMBOBOX VALUES
			cmbType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xClinician"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember	= "xClinicianID" ;
			// Row 0 is taken as the clinician, so an empty Clinician table throws here.
			cmbType.SelectedValue = tbl.Rows[0]["xClinicianID"];

			cmbTitle.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xSalutation"];
			cmbTitle.DisplayMember = "Description";
			cmbTitle.ValueMember	= "xSalutationID" ;
			cmbTitle.SelectedValue = tbl.Rows[0]["xSalutationID"];

			cmbState.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xState"];
			cmbState.DisplayMember = "ShortDesc";
			cmbState.ValueMember = "xStateID" ;

			cmbAddressType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xAddress"];
			cmbAddressType.DisplayMember = "Description";
			cmbAddressType.ValueMember = "xAddressID" ;

			cmbPhone1.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone1.DisplayMember = "Description";
			cmbPhone1.ValueMember = "xPhoneNumberID" ;
			// Each phone combo gets its own BindingContext. The five combos share one xPhoneNumber
			// table, and without separate contexts they would share one position, so changing one
			// would change them all.
			cmbPhone1.BindingContext = new BindingContext();

			cmbPhone2.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone2.DisplayMember = "Description";
			cmbPhone2.ValueMember = "xPhoneNumberID" ;
			cmbPhone2.BindingContext = new BindingContext();

			cmbPhone3.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone3.DisplayMember = "Description";
			cmbPhone3.ValueMember = "xPhoneNumberID" ;
			cmbPhone3.BindingContext = new BindingContext();

			cmbPhone4.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone4.DisplayMember = "Description";
			cmbPhone4.ValueMember = "xPhoneNumberID" ;
			cmbPhone4.BindingContext = new BindingContext();

			cmbPhone5.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone5.DisplayMember = "Description";
			cmbPhone5.ValueMember = "xPhoneNumberID" ;
			cmbPhone5.BindingContext = new BindingContext();


			// The physician type combo also gets its own context, so its selection does not follow
			// any other combo bound to the same parent DataSet.
			cmbPhysicianType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["PhysicianType"];
			cmbPhysicianType.DisplayMember = "Description";
			cmbPhysicianType.ValueMember = "xPhysicianTypeID" ;
			cmbPhysicianType.BindingContext = new BindingContext();

			//disciplines
			this.checkBoxList1.Clear();
			// Disciplines are listed sorted by description. An entry starts checked when the
			// clinician's cross-reference table has a row with its id; for example, discipline 4
			// is checked if Select finds any row with xCPDisciplineID = 4.
			foreach(DataRowView r in new DataView(dsCopy.Tables["xCPDiscipline"], "", "Description", DataViewRowState.CurrentRows))
			{
				int iExists = 0;
				if(dsCopy.Tables["XREFClinicianDiscipline"].Select("xCPDisciplineID = " + r["xCPDisciplineID"].ToString()).GetLength(0) > 0)
					iExists = 1;
				this.checkBoxList1.AddItem(r["Description"].ToString(), false, (iExists==1?true:false), r["xCPDisciplineID"].ToString(), "");
			}
			
			DataRow rNew;
			// Builds one Address row per entry of the parent's xAddress table, in that table's
			// order. Each row copies the stored address of that type or, if there is none, is
			// blank with AddressID 0 and xStateID 0. Because of this order, a combo index can be
			// used as a row position later.
			foreach(DataRow r in ((PanelFacilityContact)Parent).ds.Tables["xAddress"].Rows)
			{
				if(dsCopy.Tables["Address"].Rows.Contains(r["xAddressID"]))
				{
					DataRow rtmp = dsCopy.Tables["Address"].Rows.Find(r["xAddressID"]);
					
					rNew = ds.Tables["Address"].NewRow();
					rNew["xAddressID"] = rtmp["xAddressID"];
					rNew["AddressID"] = rtmp["AddressID"];
					rNew["Address1"] = rtmp["Address1"];
					rNew["Address2"] = rtmp["Address2"];
					rNew["City"] = rtmp["City"];
					rNew["xStateID"] = rtmp["xStateID"];
					rNew["ZIP"] = rtmp["ZIP"];
					ds.Tables["Address"].Rows.Add(rNew);
				}
				else
				{
					rNew = ds.Tables["Address"].NewRow();
					rNew["xAddressID"] = r["xAddressID"];
					rNew["AddressID"] = 0;
					rNew["Address1"] = "";
					rNew["Address2"] = "";
					rNew["City"] = "";
					rNew["xStateID"] = 0;
					rNew["ZIP"] = "";
					ds.Tables["Address"].Rows.Add(rNew);
				}
			}
			DataTable tblAddress = ds.Tables["Address"];
			// Existing bindings are removed before new ones are added, because a second Text
			// binding on the same control would throw when Initialize runs again. The five
			// controls are always bound together, so checking one of them is enough.
			if(txtAddress1.DataBindings.Count > 0)
			{
				txtAddress1.DataBindings.RemoveAt(0);
				txtAddress2.DataBindings.RemoveAt(0);
				txtCity.DataBindings.RemoveAt(0);
				cmbState.DataBindings.RemoveAt(0);
				txtZIP.DataBindings.RemoveAt(0);
			}
			txtAddress1.DataBindings.Add("Text", tblAddress, "Address1");
			txtAddress2.DataBindings.Add("Text", tblAddress, "Address2");
			txtCity.DataBindings.Add("Text", tblAddress, "City");
			cmbState.DataBindings.Add("SelectedValue", tblAddress, "xStateID");
			txtZIP.DataBindings.Add("Text", tblAddress, "ZIP");
			// All five bound controls use this control's BindingContext for the same table, so
			// changing this CurrencyManager's position switches the address type they display.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[ds.Tables["Address"]];

			cm.Position = 0;
			// Selects the first address type that has a street line. For example, if rows 0 and 1
			// are blank and row 2 has Address1, both the combo and the position move to 2. A row
			// with only a city or ZIP is not counted.
			bool bSet = false;
			int iCount = 0;
			foreach(DataRow rTmp in ds.Tables["Address"].Rows)
			{
				if(rTmp["Address1"].ToString() != "" || rTmp["Address2"].ToString() != "")
				{
					cmbAddressType.SelectedValue = (int)rTmp["xAddressID"];
					cm.Position = iCount;
					bSet = true;
					break;
				}
				iCount++;
			}
			// When no street line is stored, the type combo is left with no selection (index -1),
			// which SetAddressType treats as non-editable.
			if(!bSet)
			{
				cmbAddressType.BindingContext[cmbAddressType.DataSource].Position = 0;
				cmbAddressType.SelectedIndex = -1;
			}
			// A stored ActiveStatus of 0 or above is shown as active, and -1 or below as inactive.
			if((int)tbl.Rows[0]["ActiveStatus"] > -1)
				this.radActive.Checked = true;
			else
				this.radInactive.Checked = true;

			// The last name is read from the EntityName column of the loaded row, although the
			// save writes it as LastName.
			txtLastName.Text = tbl.Rows[0]["EntityName"].ToString();
			txtFirstName.Text = tbl.Rows[0]["FirstName"].ToString();
			txtMiddleName.Text = tbl.Rows[0]["MiddleName"].ToString();
			txtDescription.Text = tbl.Rows[0]["Description"].ToString();
			txtUPIN.Text = tbl.Rows[0]["UPIN"].ToString();
			txtMcdProvNumber.Text = tbl.Rows[0]["MedicaidNumber"].ToString();
			txtMcrProvNumber.Text = tbl.Rows[0]["MedicareNumber"].ToString();
			txtLicenseNumber.Text = tbl.Rows[0]["LicenseNumber"].ToString();
			txtProfessionCode.Text = tbl.Rows[0]["ProfessionCode"].ToString();
			txtNationalProviderID.Text = tbl.Rows[0]["NationalProviderID"].ToString();
			// The physician number is cleared first and is filled below only for type ids 1 and 2.
			txtPhysicianNumber.Text = "";
			// A DBNull in OrderPermission would make this cast throw, so the column must hold an
			// int.
			this.chkOrder.Checked = ((int)tbl.Rows[0]["OrderPermission"] == 1);
			
			txtDEA.Text = tbl.Rows[0]["DEANumber"].ToString();
			txtDegree.Text = tbl.Rows[0]["Degree"].ToString();
			txtLabNumber.Text = tbl.Rows[0]["LabNumber"].ToString();	
			
			// Any failure in this block, such as a null type id, is swallowed and leaves the
			// number blank. Here the stored type id is compared with 1 and 2, while the save
			// writes the combo's index back as the id, so ids and combo positions are expected to
			// match.
			try{
				cmbPhysicianType.SelectedValue = tbl.Rows[0]["xPhysicianTypeID"];
				int iSelectedIndex = (int)tbl.Rows[0]["xPhysicianTypeID"];
				switch(iSelectedIndex)
				{
					case 1:
						string strSSN = Format.TextSSN(tbl.Rows[0]["PhysicianNumber"].ToString());
						if(strSSN.Equals("Error"))
							strSSN = "";
						txtPhysicianNumber.Text = strSSN;
						break;
					case 2:
						string strFedTaxID = Format.TextFederalTaxID(tbl.Rows[0]["PhysicianNumber"].ToString());
						if(strFedTaxID.Equals("Error"))
							strFedTaxID = "";
						txtPhysicianNumber.Text = strFedTaxID;
						break;
				}
			}catch{}
			
			// Phone slot N takes row N-1 of the loaded PhoneNumber table. When there are fewer
			// rows, the index throws and the catch blanks the slot text and sets its id to 0, so a
			// clinician with two numbers fills slots 1 and 2 only.
			try{
				cmbPhone1.SelectedValue = dsCopy.Tables["PhoneNumber"].Rows[0]["xPhoneNumberID"];
				txtPhone1.Text = dsCopy.Tables["PhoneNumber"].Rows[0]["Number"].ToString();
				PhoneNumberID1 = (int)dsCopy.Tables["PhoneNumber"].Rows[0]["PhoneNumberID"];
			}
			catch
			{
				txtPhone1.Text="";
				PhoneNumberID1=0;
			}
			try{
				cmbPhone2.SelectedValue = dsCopy.Tables["PhoneNumber"].Rows[1]["xPhoneNumberID"];
				txtPhone2.Text = dsCopy.Tables["PhoneNumber"].Rows[1]["Number"].ToString();
				PhoneNumberID2 = (int)dsCopy.Tables["PhoneNumber"].Rows[1]["PhoneNumberID"];
			}
			catch
			{
				txtPhone2.Text="";
				PhoneNumberID2=0;
			}
			try{
				cmbPhone3.SelectedValue = dsCopy.Tables["PhoneNumber"].Rows[2]["xPhoneNumberID"];
				txtPhone3.Text = dsCopy.Tables["PhoneNumber"].Rows[2]["Number"].ToString();
				PhoneNumberID3 = (int)dsCopy.Tables["PhoneNumber"].Rows[2]["PhoneNumberID"];
			}
			catch
			{
				txtPhone3.Text="";
				PhoneNumberID3=0;
			}
			try{
				cmbPhone4.SelectedValue = dsCopy.Tables["PhoneNumber"].Rows[3]["xPhoneNumberID"];
				txtPhone4.Text = dsCopy.Tables["PhoneNumber"].Rows[3]["Number"].ToString();
				PhoneNumberID4 = (int)dsCopy.Tables["PhoneNumber"].Rows[3]["PhoneNumberID"];
			}
			catch
			{
				txtPhone4.Text="";
				PhoneNumberID4=0;
			}
			try{
				cmbPhone5.SelectedValue = dsCopy.Tables["PhoneNumber"].Rows[4]["xPhoneNumberID"];
				txtPhone5.Text = dsCopy.Tables["PhoneNumber"].Rows[4]["Number"].ToString();
				PhoneNumberID5 = (int)dsCopy.Tables["PhoneNumber"].Rows[4]["PhoneNumberID"];
			}
			catch
			{
				txtPhone5.Text="";
				PhoneNumberID5=0;
			}
			// Locks every input for display, which also sets editmode to false. The address type
			// combo is then enabled again so the user can still browse the stored addresses.
			SetReadOnly(this.Controls, true);
			cmbAddressType.Enabled = true;
			// SetPhone(0) refreshes all five phone slots and SetAddressType refreshes the address
			// fields. Both read the selections and mode that were just set.
			SetPhone(0);
			SetAddressType();
			return true;
		}

		/// <summary>
		/// Prepares the panel for a new clinician. Unlike Initialize(int), it does not call
		/// SetReadOnly, so editmode and the enabled state of controls stay as they were before the
		/// call.
		/// </summary>
		public bool Initialize()
		{
			ds.Clear();

			//LOAD COMBOBOX VALUES
			cmbType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xClinician"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember	= "xClinicianID" ;

			cmbTitle.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xSalutation"];
			cmbTitle.DisplayMember = "Description";
			cmbTitle.ValueMember	= "xSalutationID" ;

			cmbState.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xState"];
			cmbState.DisplayMember = "ShortDesc";
			cmbState.ValueMember = "xStateID" ;

			cmbAddressType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xAddress"];
			cmbAddressType.DisplayMember = "Description";
			cmbAddressType.ValueMember = "xAddressID" ;

			cmbPhone1.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone1.DisplayMember = "Description";
			cmbPhone1.ValueMember = "xPhoneNumberID" ;
			cmbPhone1.BindingContext = new BindingContext();

			cmbPhone2.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone2.DisplayMember = "Description";
			cmbPhone2.ValueMember = "xPhoneNumberID" ;
			cmbPhone2.BindingContext = new BindingContext();

			cmbPhone3.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone3.DisplayMember = "Description";
			cmbPhone3.ValueMember = "xPhoneNumberID" ;
			cmbPhone3.BindingContext = new BindingContext();

			cmbPhone4.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone4.DisplayMember = "Description";
			cmbPhone4.ValueMember = "xPhoneNumberID" ;
			cmbPhone4.BindingContext = new BindingContext();

			cmbPhone5.DataSource = ((PanelFacilityContact)Parent).ds.Tables["xPhoneNumber"];
			cmbPhone5.DisplayMember = "Description";
			cmbPhone5.ValueMember = "xPhoneNumberID" ;
			cmbPhone5.BindingContext = new BindingContext();

			cmbPhysicianType.DataSource = ((PanelFacilityContact)Parent).ds.Tables["PhysicianType"];
			cmbPhysicianType.DisplayMember = "Description";
			cmbPhysicianType.ValueMember = "xPhysicianTypeID" ;
			cmbPhysicianType.BindingContext = new BindingContext();

			DataRow rNew;
			// Every address type gets a blank row with AddressID 0, so saving a new clinician
			// sends only the types the user filled in.
			foreach(DataRow r in ((PanelFacilityContact)Parent).ds.Tables["xAddress"].Rows)
			{
				rNew = ds.Tables["Address"].NewRow();
				rNew["xAddressID"] = r["xAddressID"];
				rNew["Address1"] = "";
				rNew["Address2"] = "";
				rNew["City"] = "";
				rNew["xStateID"] = 0;
				rNew["ZIP"] = "";
				rNew["AddressID"] = 0;
				ds.Tables["Address"].Rows.Add(rNew);
			}
			// Called with the current ClinicianID field value. Of the returned set, only the
			// xCPDiscipline table is read below.
			m = new Velreto.Server.Maintenance();
			DataSet dsCopy = m.GetClinician(ClinicianID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			dsCopy.Tables["Address"].PrimaryKey = new DataColumn[] {dsCopy.Tables["Address"].Columns["xAddressID"]};
			
			//disciplines
			foreach(DataRowView r in new DataView(dsCopy.Tables["xCPDiscipline"], "", "Description", DataViewRowState.CurrentRows))
			{
				// Disciplines with an empty description are skipped here, while Initialize(int)
				// lists them.
				if(r["Description"].ToString().Length > 0)
				{
					this.checkBoxList1.AddItem(r["Description"].ToString(), false, false, r["xCPDisciplineID"].ToString(), "");
				}
			}
			
			DataTable tblAddress = ds.Tables["Address"];
			if(txtAddress1.DataBindings.Count > 0)
			{
				txtAddress1.DataBindings.RemoveAt(0);
				txtAddress2.DataBindings.RemoveAt(0);
				txtCity.DataBindings.RemoveAt(0);
				cmbState.DataBindings.RemoveAt(0);
				txtZIP.DataBindings.RemoveAt(0);
			}
			txtAddress1.DataBindings.Add("Text", tblAddress, "Address1");
			txtAddress2.DataBindings.Add("Text", tblAddress, "Address2");
			txtCity.DataBindings.Add("Text", tblAddress, "City");
			cmbState.DataBindings.Add("SelectedValue", tblAddress, "xStateID");
			txtZIP.DataBindings.Add("Text", tblAddress, "ZIP");
			
			// Position 0 and combo index 0 are set together so that the bound fields show the row
			// of the first address type.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[ds.Tables["Address"]];
			cm.Position = 0;
			cmbAddressType.SelectedIndex = 0;
			cmbType.SelectedIndex = 0;
			cmbTitle.SelectedIndex = 0;
			
			// AcceptChanges marks the blank Address rows as unchanged, so at save time GetChanges
			// includes an Address row only if the user edited it.
			ds.AcceptChanges();
			SetAddressType();
			SetPhone(0);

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
			this.grpClinicianInfo = new System.Windows.Forms.GroupBox();
			this.radInactive = new System.Windows.Forms.RadioButton();
			this.radActive = new System.Windows.Forms.RadioButton();
			this.txtLabNumber = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtDegree = new System.Windows.Forms.TextBox();
			this.txtDEA = new System.Windows.Forms.TextBox();
			this.chkOrder = new System.Windows.Forms.CheckBox();
			this.txtNationalProviderID = new System.Windows.Forms.TextBox();
			this.checkBoxList1 = new Velreto.Client.Common.CheckBoxList();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpAddress = new System.Windows.Forms.GroupBox();
			this.cmbAddressType = new Velreto.Client.Common.CustomComboBox();
			this.txtZIP = new System.Windows.Forms.TextBox();
			this.cmbState = new Velreto.Client.Common.CustomComboBox();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblZIP = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.lblAddress1 = new System.Windows.Forms.Label();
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
			this.txtProfessionCode = new System.Windows.Forms.TextBox();
			this.txtPhysicianNumber = new System.Windows.Forms.TextBox();
			this.cmbPhysicianType = new Velreto.Client.Common.CustomComboBox();
			this.txtLicenseNumber = new System.Windows.Forms.TextBox();
			this.txtMcrProvNumber = new System.Windows.Forms.TextBox();
			this.txtMcdProvNumber = new System.Windows.Forms.TextBox();
			this.txtUPIN = new System.Windows.Forms.TextBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.cmbTitle = new Velreto.Client.Common.CustomComboBox();
			this.txtMiddleName = new System.Windows.Forms.TextBox();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblProfCode = new System.Windows.Forms.Label();
			this.lblPhysicianType = new System.Windows.Forms.Label();
			this.lblPhysicinNumber = new System.Windows.Forms.Label();
			this.lblLicenseNumber = new System.Windows.Forms.Label();
			this.lblMcrProvNumber = new System.Windows.Forms.Label();
			this.lblMcdProvNumber = new System.Windows.Forms.Label();
			this.lblUPIN = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMiddleName = new System.Windows.Forms.Label();
			this.lblFirstName = new System.Windows.Forms.Label();
			this.lblLastName = new System.Windows.Forms.Label();
			this.grpClinicianInfo.SuspendLayout();
			this.grpAddress.SuspendLayout();
			this.grpPhone.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpClinicianInfo
			// 
			this.grpClinicianInfo.Controls.Add(this.radInactive);
			this.grpClinicianInfo.Controls.Add(this.radActive);
			this.grpClinicianInfo.Controls.Add(this.txtLabNumber);
			this.grpClinicianInfo.Controls.Add(this.label6);
			this.grpClinicianInfo.Controls.Add(this.txtDegree);
			this.grpClinicianInfo.Controls.Add(this.txtDEA);
			this.grpClinicianInfo.Controls.Add(this.chkOrder);
			this.grpClinicianInfo.Controls.Add(this.txtNationalProviderID);
			this.grpClinicianInfo.Controls.Add(this.checkBoxList1);
			this.grpClinicianInfo.Controls.Add(this.btnSave);
			this.grpClinicianInfo.Controls.Add(this.btnCancel);
			this.grpClinicianInfo.Controls.Add(this.grpAddress);
			this.grpClinicianInfo.Controls.Add(this.grpPhone);
			this.grpClinicianInfo.Controls.Add(this.txtProfessionCode);
			this.grpClinicianInfo.Controls.Add(this.txtPhysicianNumber);
			this.grpClinicianInfo.Controls.Add(this.cmbPhysicianType);
			this.grpClinicianInfo.Controls.Add(this.txtLicenseNumber);
			this.grpClinicianInfo.Controls.Add(this.txtMcrProvNumber);
			this.grpClinicianInfo.Controls.Add(this.txtMcdProvNumber);
			this.grpClinicianInfo.Controls.Add(this.txtUPIN);
			this.grpClinicianInfo.Controls.Add(this.txtDescription);
			this.grpClinicianInfo.Controls.Add(this.cmbType);
			this.grpClinicianInfo.Controls.Add(this.cmbTitle);
			this.grpClinicianInfo.Controls.Add(this.txtMiddleName);
			this.grpClinicianInfo.Controls.Add(this.txtFirstName);
			this.grpClinicianInfo.Controls.Add(this.txtLastName);
			this.grpClinicianInfo.Controls.Add(this.label2);
			this.grpClinicianInfo.Controls.Add(this.label5);
			this.grpClinicianInfo.Controls.Add(this.label4);
			this.grpClinicianInfo.Controls.Add(this.label3);
			this.grpClinicianInfo.Controls.Add(this.lblProfCode);
			this.grpClinicianInfo.Controls.Add(this.lblPhysicianType);
			this.grpClinicianInfo.Controls.Add(this.lblPhysicinNumber);
			this.grpClinicianInfo.Controls.Add(this.lblLicenseNumber);
			this.grpClinicianInfo.Controls.Add(this.lblMcrProvNumber);
			this.grpClinicianInfo.Controls.Add(this.lblMcdProvNumber);
			this.grpClinicianInfo.Controls.Add(this.lblUPIN);
			this.grpClinicianInfo.Controls.Add(this.lblDescription);
			this.grpClinicianInfo.Controls.Add(this.lblType);
			this.grpClinicianInfo.Controls.Add(this.lblTitle);
			this.grpClinicianInfo.Controls.Add(this.lblMiddleName);
			this.grpClinicianInfo.Controls.Add(this.lblFirstName);
			this.grpClinicianInfo.Controls.Add(this.lblLastName);
			this.grpClinicianInfo.Location = new System.Drawing.Point(4, 0);
			this.grpClinicianInfo.Name = "grpClinicianInfo";
			this.grpClinicianInfo.Size = new System.Drawing.Size(764, 381);
			this.grpClinicianInfo.TabIndex = 0;
			this.grpClinicianInfo.TabStop = false;
			this.grpClinicianInfo.Text = "Clinician Information";
			// 
			// radInactive
			// 
			this.radInactive.AutoSize = true;
			this.radInactive.Location = new System.Drawing.Point(509, 353);
			this.radInactive.Name = "radInactive";
			this.radInactive.Size = new System.Drawing.Size(64, 17);
			this.radInactive.TabIndex = 38;
			this.radInactive.Text = "Inactive";
			this.radInactive.UseVisualStyleBackColor = true;
			// 
			// radActive
			// 
			this.radActive.AutoSize = true;
			this.radActive.Checked = true;
			this.radActive.Location = new System.Drawing.Point(509, 330);
			this.radActive.Name = "radActive";
			this.radActive.Size = new System.Drawing.Size(55, 17);
			this.radActive.TabIndex = 37;
			this.radActive.TabStop = true;
			this.radActive.Text = "Active";
			this.radActive.UseVisualStyleBackColor = true;
			// 
			// txtLabNumber
			// 
			this.txtLabNumber.Location = new System.Drawing.Point(622, 76);
			this.txtLabNumber.MaxLength = 50;
			this.txtLabNumber.Name = "txtLabNumber";
			this.txtLabNumber.Size = new System.Drawing.Size(112, 21);
			this.txtLabNumber.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(619, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 13);
			this.label6.TabIndex = 36;
			this.label6.Text = "Lab Number";
			// 
			// txtDegree
			// 
			this.txtDegree.Location = new System.Drawing.Point(622, 168);
			this.txtDegree.Name = "txtDegree";
			this.txtDegree.Size = new System.Drawing.Size(112, 21);
			this.txtDegree.TabIndex = 17;
			// 
			// txtDEA
			// 
			this.txtDEA.Location = new System.Drawing.Point(622, 122);
			this.txtDEA.MaxLength = 50;
			this.txtDEA.Name = "txtDEA";
			this.txtDEA.Size = new System.Drawing.Size(112, 21);
			this.txtDEA.TabIndex = 12;
			// 
			// chkOrder
			// 
			this.chkOrder.AutoSize = true;
			this.chkOrder.Location = new System.Drawing.Point(602, 36);
			this.chkOrder.Name = "chkOrder";
			this.chkOrder.Size = new System.Drawing.Size(145, 17);
			this.chkOrder.TabIndex = 4;
			this.chkOrder.Text = "Permission to sign orders";
			this.chkOrder.UseVisualStyleBackColor = true;
			// 
			// txtNationalProviderID
			// 
			this.txtNationalProviderID.Location = new System.Drawing.Point(483, 168);
			this.txtNationalProviderID.MaxLength = 10;
			this.txtNationalProviderID.Name = "txtNationalProviderID";
			this.txtNationalProviderID.Size = new System.Drawing.Size(112, 21);
			this.txtNationalProviderID.TabIndex = 16;
			// 
			// checkBoxList1
			// 
			this.checkBoxList1.AutoScroll = true;
			this.checkBoxList1.BackColor = System.Drawing.SystemColors.Window;
			this.checkBoxList1.EnableInside = true;
			this.checkBoxList1.HasChanged = false;
			this.checkBoxList1.LabelSize = 3;
			this.checkBoxList1.ListType = Velreto.Client.Common.CheckBoxListType.Standard;
			this.checkBoxList1.Location = new System.Drawing.Point(509, 215);
			this.checkBoxList1.Name = "checkBoxList1";
			this.checkBoxList1.Size = new System.Drawing.Size(249, 107);
			this.checkBoxList1.TabIndex = 20;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(592, 338);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 21;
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
			this.btnCancel.Location = new System.Drawing.Point(678, 338);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpAddress
			// 
			this.grpAddress.Controls.Add(this.cmbAddressType);
			this.grpAddress.Controls.Add(this.txtZIP);
			this.grpAddress.Controls.Add(this.cmbState);
			this.grpAddress.Controls.Add(this.txtCity);
			this.grpAddress.Controls.Add(this.txtAddress2);
			this.grpAddress.Controls.Add(this.txtAddress1);
			this.grpAddress.Controls.Add(this.label1);
			this.grpAddress.Controls.Add(this.lblZIP);
			this.grpAddress.Controls.Add(this.lblState);
			this.grpAddress.Controls.Add(this.lblCity);
			this.grpAddress.Controls.Add(this.lblAddress2);
			this.grpAddress.Controls.Add(this.lblAddress1);
			this.grpAddress.Location = new System.Drawing.Point(4, 196);
			this.grpAddress.Name = "grpAddress";
			this.grpAddress.Size = new System.Drawing.Size(272, 179);
			this.grpAddress.TabIndex = 18;
			this.grpAddress.TabStop = false;
			this.grpAddress.Text = "Address";
			// 
			// cmbAddressType
			// 
			this.cmbAddressType.AccessibleName = "Address";
			this.cmbAddressType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAddressType.Location = new System.Drawing.Point(88, 24);
			this.cmbAddressType.Name = "cmbAddressType";
			this.cmbAddressType.Size = new System.Drawing.Size(155, 22);
			this.cmbAddressType.TabIndex = 1;
			this.cmbAddressType.SelectedIndexChanged += new System.EventHandler(this.cmbAddressType_SelectedIndexChanged);
			this.cmbAddressType.SelectionChangeCommitted += new System.EventHandler(this.cmbAddressType_SelectionChangeCommitted);
			// 
			// txtZIP
			// 
			this.txtZIP.AccessibleName = "Address";
			this.txtZIP.Location = new System.Drawing.Point(179, 143);
			this.txtZIP.MaxLength = 10;
			this.txtZIP.Name = "txtZIP";
			this.txtZIP.Size = new System.Drawing.Size(64, 21);
			this.txtZIP.TabIndex = 6;
			this.txtZIP.Leave += new System.EventHandler(this.txtZIP_OnLeave);
			// 
			// cmbState
			// 
			this.cmbState.AccessibleName = "Address";
			this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbState.DropDownWidth = 120;
			this.cmbState.Location = new System.Drawing.Point(88, 143);
			this.cmbState.Name = "cmbState";
			this.cmbState.Size = new System.Drawing.Size(53, 22);
			this.cmbState.TabIndex = 5;
			// 
			// txtCity
			// 
			this.txtCity.AccessibleName = "Address";
			this.txtCity.Location = new System.Drawing.Point(88, 115);
			this.txtCity.MaxLength = 100;
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(155, 21);
			this.txtCity.TabIndex = 4;
			// 
			// txtAddress2
			// 
			this.txtAddress2.AccessibleName = "Address";
			this.txtAddress2.Location = new System.Drawing.Point(88, 87);
			this.txtAddress2.MaxLength = 40;
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(155, 21);
			this.txtAddress2.TabIndex = 3;
			// 
			// txtAddress1
			// 
			this.txtAddress1.AccessibleName = "Address";
			this.txtAddress1.Location = new System.Drawing.Point(88, 59);
			this.txtAddress1.MaxLength = 40;
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(155, 21);
			this.txtAddress1.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Type";
			// 
			// lblZIP
			// 
			this.lblZIP.AutoSize = true;
			this.lblZIP.Location = new System.Drawing.Point(150, 146);
			this.lblZIP.Name = "lblZIP";
			this.lblZIP.Size = new System.Drawing.Size(23, 13);
			this.lblZIP.TabIndex = 10;
			this.lblZIP.Text = "ZIP";
			// 
			// lblState
			// 
			this.lblState.AutoSize = true;
			this.lblState.Location = new System.Drawing.Point(17, 146);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(33, 13);
			this.lblState.TabIndex = 8;
			this.lblState.Text = "State";
			// 
			// lblCity
			// 
			this.lblCity.AutoSize = true;
			this.lblCity.Location = new System.Drawing.Point(17, 118);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(26, 13);
			this.lblCity.TabIndex = 6;
			this.lblCity.Text = "City";
			// 
			// lblAddress2
			// 
			this.lblAddress2.AutoSize = true;
			this.lblAddress2.Location = new System.Drawing.Point(17, 90);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(55, 13);
			this.lblAddress2.TabIndex = 4;
			this.lblAddress2.Text = "Address 2";
			// 
			// lblAddress1
			// 
			this.lblAddress1.AutoSize = true;
			this.lblAddress1.Location = new System.Drawing.Point(17, 62);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(55, 13);
			this.lblAddress1.TabIndex = 2;
			this.lblAddress1.Text = "Address 1";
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
			this.grpPhone.Location = new System.Drawing.Point(282, 196);
			this.grpPhone.Name = "grpPhone";
			this.grpPhone.Size = new System.Drawing.Size(207, 179);
			this.grpPhone.TabIndex = 19;
			this.grpPhone.TabStop = false;
			this.grpPhone.Text = "Phone";
			// 
			// txtPhone5
			// 
			this.txtPhone5.AccessibleName = "Phone";
			this.txtPhone5.Location = new System.Drawing.Point(84, 152);
			this.txtPhone5.MaxLength = 50;
			this.txtPhone5.Name = "txtPhone5";
			this.txtPhone5.Size = new System.Drawing.Size(103, 21);
			this.txtPhone5.TabIndex = 9;
			this.txtPhone5.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone5
			// 
			this.cmbPhone5.AccessibleName = "Phone";
			this.cmbPhone5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone5.Location = new System.Drawing.Point(21, 152);
			this.cmbPhone5.Name = "cmbPhone5";
			this.cmbPhone5.Size = new System.Drawing.Size(61, 22);
			this.cmbPhone5.TabIndex = 8;
			this.cmbPhone5.SelectedIndexChanged += new System.EventHandler(this.cmbPhone5_SelectedIndexChanged);
			this.cmbPhone5.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone4
			// 
			this.txtPhone4.AccessibleName = "Phone";
			this.txtPhone4.Location = new System.Drawing.Point(84, 118);
			this.txtPhone4.MaxLength = 50;
			this.txtPhone4.Name = "txtPhone4";
			this.txtPhone4.Size = new System.Drawing.Size(103, 21);
			this.txtPhone4.TabIndex = 7;
			this.txtPhone4.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone4
			// 
			this.cmbPhone4.AccessibleName = "Phone";
			this.cmbPhone4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone4.Location = new System.Drawing.Point(21, 118);
			this.cmbPhone4.Name = "cmbPhone4";
			this.cmbPhone4.Size = new System.Drawing.Size(61, 22);
			this.cmbPhone4.TabIndex = 6;
			this.cmbPhone4.SelectedIndexChanged += new System.EventHandler(this.cmbPhone4_SelectedIndexChanged);
			this.cmbPhone4.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone2
			// 
			this.txtPhone2.AccessibleName = "Phone";
			this.txtPhone2.Location = new System.Drawing.Point(84, 50);
			this.txtPhone2.MaxLength = 50;
			this.txtPhone2.Name = "txtPhone2";
			this.txtPhone2.Size = new System.Drawing.Size(103, 21);
			this.txtPhone2.TabIndex = 3;
			this.txtPhone2.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone2
			// 
			this.cmbPhone2.AccessibleName = "Phone";
			this.cmbPhone2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone2.Location = new System.Drawing.Point(21, 50);
			this.cmbPhone2.Name = "cmbPhone2";
			this.cmbPhone2.Size = new System.Drawing.Size(61, 22);
			this.cmbPhone2.TabIndex = 2;
			this.cmbPhone2.SelectedIndexChanged += new System.EventHandler(this.cmbPhone2_SelectedIndexChanged);
			this.cmbPhone2.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone3
			// 
			this.txtPhone3.AccessibleName = "Phone";
			this.txtPhone3.Location = new System.Drawing.Point(84, 84);
			this.txtPhone3.MaxLength = 50;
			this.txtPhone3.Name = "txtPhone3";
			this.txtPhone3.Size = new System.Drawing.Size(103, 21);
			this.txtPhone3.TabIndex = 5;
			this.txtPhone3.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone3
			// 
			this.cmbPhone3.AccessibleName = "Phone";
			this.cmbPhone3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone3.Location = new System.Drawing.Point(21, 84);
			this.cmbPhone3.Name = "cmbPhone3";
			this.cmbPhone3.Size = new System.Drawing.Size(61, 22);
			this.cmbPhone3.TabIndex = 4;
			this.cmbPhone3.SelectedIndexChanged += new System.EventHandler(this.cmbPhone3_SelectedIndexChanged);
			this.cmbPhone3.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtPhone1
			// 
			this.txtPhone1.AccessibleName = "Phone";
			this.txtPhone1.Location = new System.Drawing.Point(84, 16);
			this.txtPhone1.MaxLength = 50;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(103, 21);
			this.txtPhone1.TabIndex = 1;
			this.txtPhone1.Leave += new System.EventHandler(this.txtPhone_OnLeave);
			// 
			// cmbPhone1
			// 
			this.cmbPhone1.AccessibleName = "Phone";
			this.cmbPhone1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhone1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhone1.Location = new System.Drawing.Point(21, 16);
			this.cmbPhone1.Name = "cmbPhone1";
			this.cmbPhone1.Size = new System.Drawing.Size(61, 22);
			this.cmbPhone1.TabIndex = 0;
			this.cmbPhone1.SelectedIndexChanged += new System.EventHandler(this.cmbPhone1_SelectedIndexChanged);
			this.cmbPhone1.Leave += new System.EventHandler(this.cmbPhone_Leave);
			// 
			// txtProfessionCode
			// 
			this.txtProfessionCode.Location = new System.Drawing.Point(343, 168);
			this.txtProfessionCode.MaxLength = 3;
			this.txtProfessionCode.Name = "txtProfessionCode";
			this.txtProfessionCode.Size = new System.Drawing.Size(112, 21);
			this.txtProfessionCode.TabIndex = 15;
			// 
			// txtPhysicianNumber
			// 
			this.txtPhysicianNumber.Location = new System.Drawing.Point(192, 168);
			this.txtPhysicianNumber.Name = "txtPhysicianNumber";
			this.txtPhysicianNumber.Size = new System.Drawing.Size(120, 21);
			this.txtPhysicianNumber.TabIndex = 14;
			this.txtPhysicianNumber.Leave += new System.EventHandler(this.txtPhysicianNumber_OnLeave);
			// 
			// cmbPhysicianType
			// 
			this.cmbPhysicianType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPhysicianType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhysicianType.Location = new System.Drawing.Point(8, 168);
			this.cmbPhysicianType.Name = "cmbPhysicianType";
			this.cmbPhysicianType.Size = new System.Drawing.Size(148, 22);
			this.cmbPhysicianType.TabIndex = 13;
			this.cmbPhysicianType.SelectedIndexChanged += new System.EventHandler(this.cmbPhysicianType_SelectedIndexChanged);
			// 
			// txtLicenseNumber
			// 
			this.txtLicenseNumber.Location = new System.Drawing.Point(483, 122);
			this.txtLicenseNumber.MaxLength = 10;
			this.txtLicenseNumber.Name = "txtLicenseNumber";
			this.txtLicenseNumber.Size = new System.Drawing.Size(112, 21);
			this.txtLicenseNumber.TabIndex = 11;
			// 
			// txtMcrProvNumber
			// 
			this.txtMcrProvNumber.Location = new System.Drawing.Point(343, 122);
			this.txtMcrProvNumber.MaxLength = 9;
			this.txtMcrProvNumber.Name = "txtMcrProvNumber";
			this.txtMcrProvNumber.Size = new System.Drawing.Size(112, 21);
			this.txtMcrProvNumber.TabIndex = 10;
			// 
			// txtMcdProvNumber
			// 
			this.txtMcdProvNumber.Location = new System.Drawing.Point(192, 122);
			this.txtMcdProvNumber.MaxLength = 8;
			this.txtMcdProvNumber.Name = "txtMcdProvNumber";
			this.txtMcdProvNumber.Size = new System.Drawing.Size(120, 21);
			this.txtMcdProvNumber.TabIndex = 9;
			// 
			// txtUPIN
			// 
			this.txtUPIN.Location = new System.Drawing.Point(8, 122);
			this.txtUPIN.MaxLength = 16;
			this.txtUPIN.Name = "txtUPIN";
			this.txtUPIN.Size = new System.Drawing.Size(148, 21);
			this.txtUPIN.TabIndex = 8;
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(192, 76);
			this.txtDescription.MaxLength = 100;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(403, 21);
			this.txtDescription.TabIndex = 6;
			// 
			// cmbType
			// 
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(8, 76);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(148, 22);
			this.cmbType.TabIndex = 5;
			// 
			// cmbTitle
			// 
			this.cmbTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTitle.Location = new System.Drawing.Point(483, 34);
			this.cmbTitle.Name = "cmbTitle";
			this.cmbTitle.Size = new System.Drawing.Size(92, 22);
			this.cmbTitle.TabIndex = 3;
			// 
			// txtMiddleName
			// 
			this.txtMiddleName.Location = new System.Drawing.Point(343, 34);
			this.txtMiddleName.MaxLength = 1;
			this.txtMiddleName.Name = "txtMiddleName";
			this.txtMiddleName.Size = new System.Drawing.Size(112, 21);
			this.txtMiddleName.TabIndex = 2;
			// 
			// txtFirstName
			// 
			this.txtFirstName.Location = new System.Drawing.Point(192, 34);
			this.txtFirstName.MaxLength = 20;
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(120, 21);
			this.txtFirstName.TabIndex = 1;
			// 
			// txtLastName
			// 
			this.txtLastName.Location = new System.Drawing.Point(8, 34);
			this.txtLastName.MaxLength = 30;
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(148, 21);
			this.txtLastName.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(506, 199);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "Disciplines";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(619, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 13);
			this.label5.TabIndex = 33;
			this.label5.Text = "Degree";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(619, 106);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 13);
			this.label4.TabIndex = 32;
			this.label4.Text = "DEA Number";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(480, 152);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 13);
			this.label3.TabIndex = 29;
			this.label3.Text = "National Provider #";
			// 
			// lblProfCode
			// 
			this.lblProfCode.AutoSize = true;
			this.lblProfCode.Location = new System.Drawing.Point(340, 152);
			this.lblProfCode.Name = "lblProfCode";
			this.lblProfCode.Size = new System.Drawing.Size(85, 13);
			this.lblProfCode.TabIndex = 24;
			this.lblProfCode.Text = "Profession Code";
			// 
			// lblPhysicianType
			// 
			this.lblPhysicianType.AutoSize = true;
			this.lblPhysicianType.Location = new System.Drawing.Point(5, 152);
			this.lblPhysicianType.Name = "lblPhysicianType";
			this.lblPhysicianType.Size = new System.Drawing.Size(92, 13);
			this.lblPhysicianType.TabIndex = 23;
			this.lblPhysicianType.Text = "Physician ID Type";
			// 
			// lblPhysicinNumber
			// 
			this.lblPhysicinNumber.AutoSize = true;
			this.lblPhysicinNumber.Location = new System.Drawing.Point(192, 152);
			this.lblPhysicinNumber.Name = "lblPhysicinNumber";
			this.lblPhysicinNumber.Size = new System.Drawing.Size(76, 13);
			this.lblPhysicinNumber.TabIndex = 22;
			this.lblPhysicinNumber.Text = "Physician ID #";
			// 
			// lblLicenseNumber
			// 
			this.lblLicenseNumber.AutoSize = true;
			this.lblLicenseNumber.Location = new System.Drawing.Point(480, 106);
			this.lblLicenseNumber.Name = "lblLicenseNumber";
			this.lblLicenseNumber.Size = new System.Drawing.Size(82, 13);
			this.lblLicenseNumber.TabIndex = 18;
			this.lblLicenseNumber.Text = "License Number";
			// 
			// lblMcrProvNumber
			// 
			this.lblMcrProvNumber.AutoSize = true;
			this.lblMcrProvNumber.Location = new System.Drawing.Point(340, 106);
			this.lblMcrProvNumber.Name = "lblMcrProvNumber";
			this.lblMcrProvNumber.Size = new System.Drawing.Size(104, 13);
			this.lblMcrProvNumber.TabIndex = 16;
			this.lblMcrProvNumber.Text = "Medicare Provider #";
			// 
			// lblMcdProvNumber
			// 
			this.lblMcdProvNumber.AutoSize = true;
			this.lblMcdProvNumber.Location = new System.Drawing.Point(192, 106);
			this.lblMcdProvNumber.Name = "lblMcdProvNumber";
			this.lblMcdProvNumber.Size = new System.Drawing.Size(102, 13);
			this.lblMcdProvNumber.TabIndex = 14;
			this.lblMcdProvNumber.Text = "Medicaid Provider #";
			// 
			// lblUPIN
			// 
			this.lblUPIN.AutoSize = true;
			this.lblUPIN.Location = new System.Drawing.Point(5, 106);
			this.lblUPIN.Name = "lblUPIN";
			this.lblUPIN.Size = new System.Drawing.Size(42, 13);
			this.lblUPIN.TabIndex = 12;
			this.lblUPIN.Text = "UPIN #";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(192, 60);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(60, 13);
			this.lblDescription.TabIndex = 10;
			this.lblDescription.Text = "Description";
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Location = new System.Drawing.Point(5, 60);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(31, 13);
			this.lblType.TabIndex = 8;
			this.lblType.Text = "Type";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(480, 18);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(27, 13);
			this.lblTitle.TabIndex = 6;
			this.lblTitle.Text = "Title";
			// 
			// lblMiddleName
			// 
			this.lblMiddleName.AutoSize = true;
			this.lblMiddleName.Location = new System.Drawing.Point(340, 18);
			this.lblMiddleName.Name = "lblMiddleName";
			this.lblMiddleName.Size = new System.Drawing.Size(66, 13);
			this.lblMiddleName.TabIndex = 4;
			this.lblMiddleName.Text = "Middle Initial";
			// 
			// lblFirstName
			// 
			this.lblFirstName.AutoSize = true;
			this.lblFirstName.Location = new System.Drawing.Point(192, 18);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new System.Drawing.Size(28, 13);
			this.lblFirstName.TabIndex = 2;
			this.lblFirstName.Text = "First";
			// 
			// lblLastName
			// 
			this.lblLastName.AutoSize = true;
			this.lblLastName.Location = new System.Drawing.Point(5, 18);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(27, 13);
			this.lblLastName.TabIndex = 0;
			this.lblLastName.Text = "Last";
			// 
			// PanelClinicianAdmin
			// 
			this.Controls.Add(this.grpClinicianInfo);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PanelClinicianAdmin";
			this.Size = new System.Drawing.Size(768, 384);
			this.grpClinicianInfo.ResumeLayout(false);
			this.grpClinicianInfo.PerformLayout();
			this.grpAddress.ResumeLayout(false);
			this.grpAddress.PerformLayout();
			this.grpPhone.ResumeLayout(false);
			this.grpPhone.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// eSave is invoked without a null check after a successful save, so it must have a
		/// subscriber before Save is used.
		/// </summary>
		public event System.EventHandler eSave;
		public event System.EventHandler eCancel;

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel does nothing outside edit mode; eCancel must have a subscriber or the call
			// throws.
			if(editmode)
			{
				if(MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The panel hides itself and leaves edit mode before notifying the parent.
					// Nothing is reloaded here, and the working rows keep their edits.
					this.Visible = false;
					editmode = false;
					eCancel(this, new EventArgs());
				}
			}
		}

		protected void cmbAddressType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Physician types 1 and 2 are shown formatted; a formatter result of "Error" is shown
			// as blank.
			if(iprevAddressIndex != 0)
			{
				// When leaving a previously committed address type other than index 0, its ZIP is
				// checked. An invalid ZIP shows a message and the selection is set back, and the
				// position is not moved. A valid ZIP is rewritten in its formatted form, which
				// updates the bound row.
				if(Format.CheckZIP(txtZIP.Text) == false)
				{
					MessageBox.Show("Invalid ZIP");
					cmbAddressType.SelectedIndex = iprevAddressIndex;
					return;
				}
				txtZIP.Text = Format.TextZIP(txtZIP.Text);
			}
			CurrencyManager cm = (CurrencyManager)this.BindingContext[ds.Tables["Address"]];
			// The address rows follow the order of the xAddress table, so the combo index doubles
			// as the row position.
			cm.Position = cmbAddressType.SelectedIndex;
			iprevAddressIndex = cmbAddressType.SelectedIndex;
		}

		/// <summary>
		/// Compares the displayed type of the combo just left with every other combo in the phone
		/// group, so no two slots may share a type; a repeat resets the combo to index 0. Text
		/// boxes in the group fail the ComboBox test and are skipped.
		/// </summary>
		private void cmbPhone_Leave(object sender, System.EventArgs e)
		{
			//validate that there are no duplicates
			foreach(Control ctl in this.grpPhone.Controls)
				if(ctl is ComboBox && !((ComboBox)sender).Text.Equals(""))
					if(ctl.Equals(sender) == false)
						if(((ComboBox)ctl).Text.Equals(((ComboBox)sender).Text))
						{
							MessageBox.Show(((ComboBox)sender).Text + " has already been entered.  Please enter a different number.");
							((ComboBox)sender).SelectedIndex = 0;
						}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Nothing is built or sent unless every check passes; IsValid has already shown its
			// messages, and edit mode is kept.
			if(IsValid())
			{
				DataRow rNew;
				#region Clinician Table
				// The outgoing tables are emptied so that rows from an earlier failed save are not
				// sent again.
				ds.Tables["Clinician"].Clear();
				ds.Tables["PhoneNumber"].Clear();
				ds.Tables["PhoneNumberDelete"].Clear();
				// Exactly one Clinician row is built per save; ClinicianID is the id passed to
				// Initialize(int), or the field's existing value for a new record.
				rNew = ds.Tables["Clinician"].NewRow();
				rNew["ClinicianID"] = clinicianid;
				// Only trailing spaces are trimmed; leading spaces are kept, and the middle
				// initial is taken as typed.
				rNew["LastName"] = this.txtLastName.Text.TrimEnd(' ');
				rNew["FirstName"] = this.txtFirstName.Text.TrimEnd(' ');
				rNew["MiddleName"] = this.txtMiddleName.Text;
				// Both type combos supply their bound id values, while the physician type below is
				// stored by its index.
				rNew["xSalutationID"] = cmbTitle.SelectedValue;
				rNew["xClinicianID"] = this.cmbType.SelectedValue;
				rNew["Description"] = this.txtDescription.Text.TrimEnd(' ');
				rNew["UPIN"] = this.txtUPIN.Text.TrimEnd(' ');
				rNew["MedicaidNumber"] = this.txtMcdProvNumber.Text.TrimEnd(' ');
				rNew["MedicareNumber"] = this.txtMcrProvNumber.Text.TrimEnd(' ');
				rNew["LicenseNumber"] = this.txtLicenseNumber.Text.TrimEnd(' ');
				rNew["OrgUnitID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
				//Physician ID
				rNew["xPhysicianTypeID"] = this.cmbPhysicianType.SelectedIndex;
				//profession code
				rNew["ProfessionCode"] = this.txtProfessionCode.Text.TrimEnd(' ');
				rNew["NationalProviderID"] = this.txtNationalProviderID.Text.TrimEnd(' ');
				// The checkbox maps to 1 for checked and 0 for unchecked, the same values the load
				// compares against 1.
				rNew["OrderPermission"] = (this.chkOrder.Checked == true?1:0);

				rNew["DEANumber"] = this.txtDEA.Text.TrimEnd(' ');
				rNew["Degree"] = this.txtDegree.Text.TrimEnd(' ');
				rNew["LabNumber"] = this.txtLabNumber.Text.TrimEnd(' ');
				// ActiveStatus is written as 0 for active and -1 for inactive; Initialize(int)
				// treats any value above -1 as active, so these two values must stay on either
				// side of that test.
				rNew["ActiveStatus"] = (this.radActive.Checked == true?0:-1);
				
				// Index 0 is the "no value" entry; a single space is sent instead of an empty
				// string, and dashes from the SSN or tax id display format are stripped otherwise.
				if(this.cmbPhysicianType.SelectedIndex == 0) //No Value
				{
					rNew["PhysicianNumber"] = " ";
				}
				else
				{
					// Type 1 or 2 numbers are stored as digits only; for example, a formatted
					// value of 12-3456789 is sent as 123456789.
					rNew["PhysicianNumber"] = txtPhysicianNumber.Text.Replace("-", "");
				}
				ds.Tables["Clinician"].Rows.Add(rNew);
				#endregion

				#region Phone Number Table
				// Initialize() prepares a new clinician: blank rows for each address type,
				// unchecked disciplines, and the first entry of each type combo selected.
				DataTable tblPhone = ds.Tables["PhoneNumber"];
				// A phone slot is saved only when both a type other than index 0 and a number are
				// given; if either is missing and the slot held a saved number, that number is
				// queued for deletion.
				if(this.cmbPhone1.SelectedIndex != 0 && this.txtPhone1.Text.Length > 0)
				{
					rNew = tblPhone.NewRow();
					rNew["xPhoneNumberID"] = this.cmbPhone1.SelectedValue;
					rNew["Description"] = Format.TextPhone(this.txtPhone1.Text);
					// PhoneNumberID is 0 for a slot that had no stored number when it was loaded.
					rNew["PhoneNumberID"] = PhoneNumberID1;
					tblPhone.Rows.Add(rNew);
				}
				else
					if(PhoneNumberID1 > 0)	//Deleted Phone Number
				{
					rNew = ds.Tables["PhoneNumberDelete"].NewRow();
					rNew["PhoneNumberID"] = this.PhoneNumberID1;
					ds.Tables["PhoneNumberDelete"].Rows.Add(rNew);
				}

				if(this.cmbPhone2.SelectedIndex != 0 && this.txtPhone2.Text.Length > 0)
				{
					rNew = tblPhone.NewRow();
					rNew["xPhoneNumberID"] = this.cmbPhone2.SelectedValue;
					rNew["Description"] = Format.TextPhone(this.txtPhone2.Text);
					rNew["PhoneNumberID"] = PhoneNumberID2;
					tblPhone.Rows.Add(rNew);
				}
				else
					if(PhoneNumberID2 > 0)	//Deleted Phone Number
				{
					rNew = ds.Tables["PhoneNumberDelete"].NewRow();
					rNew["PhoneNumberID"] = this.PhoneNumberID2;
					ds.Tables["PhoneNumberDelete"].Rows.Add(rNew);
				}

				if(this.cmbPhone3.SelectedIndex != 0 && this.txtPhone3.Text.Length > 0)
				{
					rNew = tblPhone.NewRow();
					rNew["xPhoneNumberID"] = this.cmbPhone3.SelectedValue;
					rNew["Description"] = Format.TextPhone(this.txtPhone3.Text);
					rNew["PhoneNumberID"] = PhoneNumberID3;
					tblPhone.Rows.Add(rNew);
				}
				else
					if(PhoneNumberID3 > 0)	//Deleted Phone Number
				{
					rNew = ds.Tables["PhoneNumberDelete"].NewRow();
					rNew["PhoneNumberID"] = this.PhoneNumberID3;
					ds.Tables["PhoneNumberDelete"].Rows.Add(rNew);
				}

				if(this.cmbPhone4.SelectedIndex != 0 && this.txtPhone4.Text.Length > 0)
				{
					rNew = tblPhone.NewRow();
					rNew["xPhoneNumberID"] = this.cmbPhone4.SelectedValue;
					rNew["Description"] = Format.TextPhone(this.txtPhone4.Text);
					rNew["PhoneNumberID"] = PhoneNumberID4;
					tblPhone.Rows.Add(rNew);
				}
				else
					if(PhoneNumberID4 > 0)	//Deleted Phone Number
				{
					rNew = ds.Tables["PhoneNumberDelete"].NewRow();
					rNew["PhoneNumberID"] = this.PhoneNumberID4;
					ds.Tables["PhoneNumberDelete"].Rows.Add(rNew);
				}

				// ClinicianID here is the field value, so the discipline list comes from whatever
				// clinician was last loaded or saved.
				if(this.cmbPhone5.SelectedIndex != 0 && this.txtPhone5.Text.Length > 0)
				{
					rNew = tblPhone.NewRow();
					rNew["xPhoneNumberID"] = this.cmbPhone5.SelectedValue;
					rNew["Description"] = Format.TextPhone(this.txtPhone5.Text);
					rNew["PhoneNumberID"] = PhoneNumberID5;
					tblPhone.Rows.Add(rNew);
				}
				else
					if(PhoneNumberID5 > 0)	//Deleted Phone Number
				{
					rNew = ds.Tables["PhoneNumberDelete"].NewRow();
					rNew["PhoneNumberID"] = this.PhoneNumberID5;
					ds.Tables["PhoneNumberDelete"].Rows.Add(rNew);
				}

				#endregion

				#region Clinician Address Table
				// Moving back to the first address type forces the current bound edit into the
				// Address row before the rows are read below.
				this.cmbAddressType.SelectedIndex = 0;
				// Setting the combo index does not move the CurrencyManager, so the position is
				// set to match explicitly.
				CurrencyManager cm = (CurrencyManager)this.BindingContext[ds.Tables["Address"]];
				cm.Position = cmbAddressType.SelectedIndex;


				//create a duplicate of the schema for updated records
				DataTable tblClinAddrUpd = ds.Tables["Address"].Clone();
				tblClinAddrUpd.TableName = "AddressUpdate";
				ds.Tables.Add(tblClinAddrUpd);

				// AddressDelete carries only the stored ids of addresses whose fields were all
				// emptied.
				DataTable tblClinAddrDel = new DataTable("AddressDelete");
				tblClinAddrDel.Columns.Add(new DataColumn("AddressID", typeof(int)));
				ds.Tables.Add(tblClinAddrDel);
				DataRow rTmp;
				foreach(DataRow r in ds.Tables["Address"].Rows)
				{
					// An address row is sent as an update when any field is filled; a state id of
					// "0" counts as empty because blank rows are created with xStateID 0.
					if(r["Address1"].ToString().Length > 0 ||
						r["Address2"].ToString().Length > 0 ||
						r["City"].ToString().Length > 0 ||
						((r["xStateID"].ToString().Length > 0 && r["xStateID"].ToString() != "0") || 
						 r["ZIP"].ToString().Length > 0))
					{
						rTmp = ds.Tables["AddressUpdate"].NewRow();
						rTmp["AddressID"] = r["AddressID"];
						rTmp["xAddressID"] = r["xAddressID"];
						rTmp["Address1"] = r["Address1"];
						rTmp["Address2"] = r["Address2"];
						rTmp["City"] = r["City"];
						rTmp["xStateID"] = r["xStateID"];
						rTmp["ZIP"] = r["ZIP"];
						ds.Tables["AddressUpdate"].Rows.Add(rTmp);
					}
					else if((int)r["AddressID"] > 0)
					{	//set to delete
						rTmp = ds.Tables["AddressDelete"].NewRow();
						rTmp["AddressID"] = r["AddressID"];
						ds.Tables["AddressDelete"].Rows.Add(rTmp);
					}
				}

				// GetChanges returns only added or modified rows; since ds.Clear and AcceptChanges
				// run at load, the Clinician, PhoneNumber and AddressUpdate rows built here count
				// as changes and are sent, while the bound Address rows are sent only if edited.
				DataSet ds2 = (ds.HasChanges() ? ds.GetChanges() : ds.Copy());

				// The discipline table is added to the copy, not to ds, so it never needs removing
				// and a second save starts from a fresh list.
				DataTable tblDisciplines = new DataTable("XREFClinicianDiscipline");
				tblDisciplines.Columns.Add("xCPDisciplineID", typeof(int));
				ds2.Tables.Add(tblDisciplines);
				
				// Each checked entry is parsed with Convert.ToInt32, so an entry that does not
				// convert to a number throws before anything is sent. GetChecked is called again
				// on each pass.
				for(int i = 0; i < checkBoxList1.GetChecked().Count; i++)
				{
					rTmp = ds2.Tables["XREFClinicianDiscipline"].NewRow();
					rTmp["xCPDisciplineID"] = Convert.ToInt32(checkBoxList1.GetChecked()[i].ToString());

					ds2.Tables["XREFClinicianDiscipline"].Rows.Add(rTmp);
				}
				try
				{
					m = new Velreto.Server.Maintenance();
					// SetFacilityContacts returns the clinician id, which replaces clinicianid, so
					// a new record keeps its server id for the next save.
					clinicianid = m.SetFacilityContacts(ds2, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					// AddressUpdate and AddressDelete are rebuilt on every save; they must be
					// dropped from ds or the next Add would throw on the duplicate table name.
					ds.Tables.Remove("AddressUpdate");
					ds.Tables.Remove("AddressDelete");
					// The server returns the saved clinician id; zero or less is treated as a
					// failed save and the panel stays in edit mode.
					if(clinicianid > 0)
					{
						editmode = false;
						eSave(this, new EventArgs());
					}
					else
						MessageBox.Show("There was an error saving your clinician information.");
				}
				catch(Exception ex)
				{
					// Any exception from the server call is shown in an error dialog. eSave is not
					// raised and the panel stays in edit mode.
					frmUnityError f = new frmUnityError();
					f.Initialize(ex);
					f.ShowDialog();
				}
				finally
				{
					// The finally block repeats the removal so that a failed save, which skips the
					// lines above, still leaves ds ready for another attempt.
					if(ds.Tables.Contains("AddressUpdate"))
						ds.Tables.Remove("AddressUpdate");
					if(ds.Tables.Contains("AddressDelete"))
						ds.Tables.Remove("AddressDelete");
				}

				#endregion
			}
		}

		/// <summary>
		/// Runs every check rather than stopping at the first failure, collects all messages into
		/// one box, and returns false if any check cleared valid. As a side effect, it reformats a
		/// valid ZIP in place.
		/// </summary>
		private bool IsValid()
		{
			bool valid = true;
			string msg = "";

			if(txtLastName.Text.Length == 0)
			{
				valid = false;
				msg += "Last Name Required\n";
			}
			// An invalid ZIP fails the form even when no address is entered, unless CheckZIP
			// accepts an empty string; a valid one is reformatted in place.
			if(Format.CheckZIP(txtZIP.Text) == false)
			{
				msg += "Invalid ZIP Code.\n";
				valid = false;
			}
			else
				txtZIP.Text = Format.TextZIP(txtZIP.Text);
				
			#region Physician ID
			if(this.txtPhysicianNumber.Text.Length > 0)
			{
				// Type index 1 is checked as an SSN and 2 as a federal tax id; a number with any
				// other type is an error.
				switch(this.cmbPhysicianType.SelectedIndex)
				{
					case 1:
						if(Format.CheckSSN(this.txtPhysicianNumber.Text))
						{
						}
						else
						{
							valid = false;
							msg += "Invalid Physician ID #\n";
						}
						break;
					case 2:
						if(Format.CheckFederalTaxID(this.txtPhysicianNumber.Text))
						{
						}
						else
						{
							valid = false;
							msg += "Invalid Physician ID #\n";
						}
						break;
					default:
						valid = false;
						msg += "Physician ID Type required\n";
						break;
				}
			}
			else if(this.cmbPhysicianType.SelectedIndex > 0)
			{
				switch(this.cmbPhysicianType.SelectedIndex)
				{
					case 1:
						if(Format.CheckSSN(this.txtPhysicianNumber.Text) &&
							this.txtPhysicianNumber.Text.Length != 0)
						{
						}
						else
						{
							valid = false;
							msg += "Invalid Physician ID #\n";
						}
						break;
					case 2:
						if(Format.CheckFederalTaxID(this.txtPhysicianNumber.Text) &&
							this.txtPhysicianNumber.Text.Length != 0)
						{
						}
						else
						{
							valid = false;
							msg += "Invalid Physician ID #\n";
						}
						break;
					default:
						valid = false;
						msg += "Physician ID Type required\n";
						break;
				}
			}
			#endregion

			#region Profession Code
			if(this.txtProfessionCode.Text.Length > 0)
			{
				try
				{
					// An over-long profession code adds a message but does not clear valid, so on
					// its own it does not block the save; the text box limits the length to 3
					// anyway.
					if(txtProfessionCode.Text.Length > 3) 
						msg += "Invalid Profession Code\n";
				}
				catch
				{
					valid = false;
					msg += "Invalid Profession Code\n";
				}
			}
			//NPI number
			if(this.txtNationalProviderID.Text.Length > 0)
			{
				// The NPI needs ten characters; anything shorter fails before the digit test is
				// run.
				if(this.txtNationalProviderID.Text.Length < 10)
				{
					msg += "Invalid National Provider #. Must be ten digits in length.";
					valid = false;
				}
				else
				{
					// The pattern is not anchored, so it only confirms ten digits in a row; the
					// length check above and the 10-character limit of the text box make that the
					// whole value.
					Regex r = new Regex("[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]");
					Match m = r.Match(this.txtNationalProviderID.Text);
					if(!m.Success)
					{
						msg += "Invalid National Provider #. Must be numeric.";
						valid = false;
					}
					else
					{
						// CheckNPI runs only after the value has been confirmed as ten digits.
						if(!Format.CheckNPI(this.txtNationalProviderID.Text))
						{
							msg += "Invalid National Provider #";
							valid = false;
						}
					}
				}
			}
			#endregion

			#region phone numbers
			if(this.txtPhone1.Text.Length > 0)
			{
				// A number typed into a slot whose type is index 0 fails with a "Type Required"
				// message for that slot.
				if(this.cmbPhone1.SelectedIndex == 0)
				{
					valid = false;
					msg += "Phone Number 1 Type Required\n";
				}
			}
			// Every slot whose type is not "Email" is run through CheckPhone, even when empty, so
			// an empty slot passes only if CheckPhone accepts empty text.
			if(this.cmbPhone1.Text != "Email")
			{
				if(Format.CheckPhone(this.txtPhone1.Text) == false)
				{
					valid = false;
					msg += "Invalid Phone Number 1\n";
				}
			}
				
			if(this.txtPhone2.Text.Length > 0)
			{
				if(this.cmbPhone2.SelectedIndex == 0)
				{
					valid = false;
					msg += "Phone Number 2 Type Required\n";
				}
			}
			if(this.cmbPhone2.Text != "Email")
			{
				if(Format.CheckPhone(this.txtPhone2.Text) == false)
				{
					valid = false;
					msg += "Invalid Phone Number 2\n";
				}
			}
				
			if(this.txtPhone3.Text.Length > 0)
			{
				if(this.cmbPhone3.SelectedIndex == 0)
				{
					valid = false;
					msg += "Phone Number 3 Type Required\n";
				}
			}
			if(this.cmbPhone3.Text != "Email")
			{
				if(Format.CheckPhone(this.txtPhone3.Text) == false)
				{
					valid = false;
					msg += "Invalid Phone Number 3\n";
				}
			}
				
			if(this.txtPhone4.Text.Length > 0)
			{
				if(this.cmbPhone4.SelectedIndex == 0)
				{
					valid = false;
					msg += "Phone Number 4 Type Required\n";
				}
			}
			if(this.cmbPhone4.Text != "Email")
			{
				if(Format.CheckPhone(this.txtPhone4.Text) == false)
				{
					valid = false;
					msg += "Invalid Phone Number 4\n";
				}
			}
				
			if(this.txtPhone5.Text.Length > 0)
			{
				if(this.cmbPhone5.SelectedIndex == 0)
				{
					valid = false;
					msg += "Phone Number 5 Type Required\n";
				}
			}
			if(this.cmbPhone5.Text != "Email")
			{
				if(Format.CheckPhone(this.txtPhone5.Text) == false)
				{
					valid = false;
					msg += "Invalid Phone Number 5\n";
				}
			}
			#endregion

			#region UPIN Value
			//UPIN Value
			if(txtUPIN.Text.Trim().Length > 0)
			{
				// A UPIN must be one letter followed by five digits, e.g. A12345.
				Regex r = new Regex("^[a-zA-Z][0-9][0-9][0-9][0-9][0-9]$");
				Match m = r.Match(this.txtUPIN.Text);
				if(!m.Success)
				{
					valid = false;
					msg += "Invalid UPIN Number\n";
				}
			}
			#endregion

			// Messages are shown only when some check failed, all of them together in one box.
			if(valid == false)
				MessageBox.Show(msg, "Error: Facility Information");

			return valid;
		}

		/// <summary>
		/// Walks the control tree recursively; buttons other than Save and Cancel are set the
		/// opposite way from the other inputs, and editmode ends as the inverse of the flag.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			foreach(Control ctl in collControl)
			{
				// Locked text boxes also leave the tab order, and unlocked ones return to it.
				if(ctl is TextBox)
				{
					((TextBox)ctl).ReadOnly = bFlag;
					((TextBox)ctl).TabStop = !bFlag;
				}
				else if(ctl is CustomComboBox)
					((CustomComboBox)ctl).Enabled = !bFlag;
				else if(ctl is CheckBox)
					((CheckBox)ctl).Enabled = !bFlag;
				else if(ctl is RadioButton)
					((RadioButton)ctl).Enabled = !bFlag;
				else if(ctl is DateTimePickerCustom)
				{
					((DateTimePickerCustom)ctl).SetReadOnly(bFlag);
					ctl.TabStop = !bFlag;
				}
				else if(ctl is Button)
				{
					// Save and Cancel follow the inputs, so a locked panel also disables them,
					// while any other button is enabled when locked.
					if(((Button)ctl).Name == "btnSave" || ((Button)ctl).Name == "btnCancel")
						ctl.Enabled = !bFlag;
					else
						((Button)ctl).Enabled = bFlag;
				}
				else if(ctl is CheckBoxList)
				{
					ctl.TabStop = !bFlag;
					((CheckBoxList)ctl).EnableInside = !bFlag;
				}
				// Recursing into each child's Controls reaches the fields inside the group boxes
				// and the nested address and phone groups.
				SetReadOnly(ctl.Controls, bFlag);
			}
			// Every recursive call also sets editmode, always to the same value, so the result
			// equals the inverse of the outermost flag.
			editmode = !bFlag;
		}

		private void txtPhone_OnLeave(object sender, System.EventArgs e)
		{
			//the validation should not occur when a " " value exists in the textbox, nor should any
			//error message occur when a user simply enters a couple of letter based "Phone Numbers"
			if(Format.CheckPhone(((TextBox)sender).Text))
				((TextBox)sender).Text = Format.TextPhone(((TextBox)sender).Text);
		}

		private void txtZIP_OnLeave(object sender, System.EventArgs e)
		{
			// An invalid ZIP is left as typed. It is caught when the address type changes or by
			// IsValid.
			if(Format.CheckZIP(((TextBox)sender).Text))
				((TextBox)sender).Text = Format.TextZIP(((TextBox)sender).Text);
		}

		private void txtPhysicianNumber_OnLeave(object sender, System.EventArgs e)
		{
			// Reformats the typed number for the chosen type when the box loses focus; other types
			// leave the text as typed. The formatter's result is written back unchanged here.
			switch(this.cmbPhysicianType.SelectedIndex)
			{
				case 1:
					txtPhysicianNumber.Text = Format.TextSSN(this.txtPhysicianNumber.Text);
					break;
				case 2: 
					txtPhysicianNumber.Text = Format.TextFederalTaxID(this.txtPhysicianNumber.Text);
					break;
			}
		}

		private void cmbPhysicianType_SelectedIndexChanged(object s, System.EventArgs e)
		{
			// Changing the type reformats any number already in the box, so switching from type 1
			// to type 2 runs the text through the tax id formatter.
			switch(this.cmbPhysicianType.SelectedIndex)
			{
				case 1:
					this.txtPhysicianNumber.Text = Format.TextSSN(this.txtPhysicianNumber.Text);
					break;
				case 2: 
					this.txtPhysicianNumber.Text = Format.TextFederalTaxID(this.txtPhysicianNumber.Text);
					break;
			}
		}
		
		public void SetAddressType()
		{
			// Address fields are editable only for a type above index 0 and only in edit mode;
			// outside edit mode, a selected type leaves their state as it was.
			if(cmbAddressType.SelectedIndex > 0)
			{
				if(editmode)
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
				// Index -1, as left by Initialize(int) when no street line is stored, also takes
				// this branch and locks the fields.
				txtAddress1.ReadOnly = true;
				txtAddress2.ReadOnly = true;
				txtCity.ReadOnly = true;
				txtZIP.ReadOnly = true;
				cmbState.Enabled = false;
			}
		}

		public void SetPhone(int phone)
		{
			// Phones are unlocked by the parent's EditMode string, not by this panel's editmode
			// flag; an empty string keeps every number read-only.
			string str = ((PanelFacilityContact)Parent).EditMode;
			switch(phone)
			{
				case 1:
					// A slot becomes writable only when its type is above index 0 and the parent
					// mode string is not empty; otherwise it is locked again.
					if(cmbPhone1.SelectedIndex > 0 && str != "")
						txtPhone1.ReadOnly = false;
					else
						txtPhone1.ReadOnly = true;
					break;
				case 2:
					if(cmbPhone2.SelectedIndex > 0 && str != "")
						txtPhone2.ReadOnly = false;
					else
						txtPhone2.ReadOnly = true;
					break;
				case 3:
					if(cmbPhone3.SelectedIndex > 0 && str != "")
						txtPhone3.ReadOnly = false;
					else
						txtPhone3.ReadOnly = true;
					break;
				case 4:
					if(cmbPhone4.SelectedIndex > 0 && str != "")
						txtPhone4.ReadOnly = false;
					else
						txtPhone4.ReadOnly = true;
					break;
				case 5:
					if(cmbPhone5.SelectedIndex > 0 && str != "")
						txtPhone5.ReadOnly = false;
					else
						txtPhone5.ReadOnly = true;
					break;
				// Any slot number other than 1 to 5, such as 0, refreshes all five slots.
				default:
					if(cmbPhone1.SelectedIndex > 0 && str != "")
						txtPhone1.ReadOnly = false;
					else
						txtPhone1.ReadOnly = true;
					if(cmbPhone2.SelectedIndex > 0 && str != "")
						txtPhone2.ReadOnly = false;
					else
						txtPhone2.ReadOnly = true;
					if(cmbPhone3.SelectedIndex > 0 && str != "")
						txtPhone3.ReadOnly = false;
					else
						txtPhone3.ReadOnly = true;
					if(cmbPhone4.SelectedIndex > 0 && str != "")
						txtPhone4.ReadOnly = false;
					else
						txtPhone4.ReadOnly = true;
					if(cmbPhone5.SelectedIndex > 0 && str != "")
						txtPhone5.ReadOnly = false;
					else
						txtPhone5.ReadOnly = true;
					break;
			}
		}

		/// <summary>
		/// This handler also fires when code sets the index, as in Initialize and btnSave_Click, so
		/// field locking follows every index change.
		/// </summary>
		private void cmbAddressType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAddressType();
		}

		/// <summary>
		/// Each phone combo refreshes only its own slot, through the matching case in SetPhone.
		/// </summary>
		private void cmbPhone1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetPhone(1);
		}

		private void cmbPhone2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetPhone(2);
		}

		private void cmbPhone3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetPhone(3);
		}

		private void cmbPhone4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetPhone(4);
		}

		private void cmbPhone5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetPhone(5);
		}
	}
}
