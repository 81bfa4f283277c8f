/*
 * A Windows Forms dialog that adds or edits one node of a location hierarchy (nursing unit, room
 * or bed) by changing rows of a DataSet the caller passes in and keeps. The constructor binds the
 * lookup combos and then branches on the action string and the type id: it enables the matching
 * property group, sets the caption and name length, and in edit mode fills fields from the
 * OrgUnit, Unit, Room and Bed rows. OnActivated records the bed's existing attribute links once
 * and selects them in the list. Save runs IsValid, repeats a case-insensitive sibling name check,
 * then adds or updates the OrgUnit row plus its type-specific detail row, and closes. Cancel
 * closes without touching the DataSet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	public class FormOrgUnitEdit : Form
	{
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.GroupBox grpBedProperties;
		private Velreto.Client.Common.CustomComboBox cmbGender;
		private System.Windows.Forms.Label lblGender;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblLC;
		private Velreto.Client.Common.CustomComboBox cmbLC;
		private System.Windows.Forms.Label lblClinician;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private System.Windows.Forms.Label lblAttributes;
		private System.Windows.Forms.CheckBox chkUnavailable;
		private System.Windows.Forms.CheckBox chkSmoking;
		private DataTable dtBed;
		private DataTable dtAttribute;
		private DataTable dtRoom;
		private DataTable dtUnit;
		private DataSet ds;
		/// <summary>
		/// In edit mode this is the node being edited; in add mode it is the parent that the new
		/// node goes under, which is why add paths use its OrgUnitID as ParentID.
		/// </summary>
		private NodeLocation currnode;
		/// <summary>
		/// Type id compared against OrgUnits values to pick the Bed, Room or NursingUnit branch; it
		/// also selects the read-only type combo.
		/// </summary>
		private int xOrgUnitID;
		/// <summary>
		/// Compared against "Add" and "Edit"; the constructor tests for "Edit" while Save tests for
		/// "Add".
		/// </summary>
		private string Action;
		/// <summary>
		/// Used both as the new OrgUnit row's OrgUnitID and as the key of its Bed, Room or Unit
		/// detail row, so the two rows share one id.
		/// </summary>
		private int NextSeedValue;
		private System.Windows.Forms.GroupBox grpLocationProperties;
		private DataTable dtLocation;
		private System.Windows.Forms.ListBox lstAttributes;
		private System.Windows.Forms.GroupBox grpUnit;
		private System.Windows.Forms.Label lblUnitNumber;
		private System.Windows.Forms.GroupBox grpRoom;
		private Velreto.Client.Common.CustomComboBox cmbAccomodation;
		private System.Windows.Forms.Label lblAccomodation;
		private System.Windows.Forms.TextBox txtUnitNumber;
		/// <summary>
		/// Attribute link rows for the bed, captured at first activation; null until then, which
		/// OnActivated uses to run its load only once.
		/// </summary>
		private DataRow[] arrOrigAttList;

		#region Constructors

		public FormOrgUnitEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the arguments, binds lookups, then sets up the fields for the chosen action and
		/// type. Rows found with Rows.Find are used without a null check, so the node and its
		/// parents must already have rows in OrgUnit, Unit, Room and Bed as needed.
		/// </summary>
		public FormOrgUnitEdit(string Action, int xOrgUnitID, ref DataSet ds, NodeLocation nl, int NextSeedValue)
		{
			InitializeComponent();

			this.Action = Action;
			this.ds = ds;
			this.currnode = nl;
			this.xOrgUnitID = xOrgUnitID;
			this.NextSeedValue = NextSeedValue;

			dtLocation = ds.Tables["OrgUnit"];
			dtBed = ds.Tables["Bed"];
			dtRoom = ds.Tables["Room"];
			dtUnit = ds.Tables["Unit"];
			// Keys set here so that Rows.Find works on UnitID and on attribute Description; the
			// attribute list shows descriptions, and Save maps a selected text back to its row
			// through this key.
			dtUnit.PrimaryKey = new DataColumn[] {dtUnit.Columns["UnitID"]};
			dtAttribute = ds.Tables["xBedAttribute"];
			dtAttribute.PrimaryKey = new DataColumn[] {dtAttribute.Columns["Description"]};

			//Load Gender data sources
			cmbGender.DataSource = ds.Tables["xGender"];
			cmbGender.DisplayMember = "Description";
			cmbGender.ValueMember = "xGenderID";

			//Load LevelOfCare data sources
			cmbLC.DataSource = new DataView((Cache.GetCacheObject("ResidentActivitySupport") as DataSet).Tables["xLevelOfCare"],
				"OrgUnitID = " + (Cache.GetCacheObject("SecurityContext") as SecurityContext).OrgUnitID.ToString(), 
				"", DataViewRowState.CurrentRows);
			cmbLC.DisplayMember = "Description";
			cmbLC.ValueMember = "xLevelOfCareID";

			//Load Accomodation data sources
			cmbAccomodation.DataSource = ds.Tables["xAccomodation"];
			cmbAccomodation.DisplayMember = "Description";
			cmbAccomodation.ValueMember = "xAccomodationID";
			
			//Load Clinician data source
			string clinFilter = "OrgUnitID = " + (Cache.GetCacheObject("SecurityContext") as SecurityContext).OrgUnitID.ToString();
			// New beds only offer clinicians with ActiveStatus above -1. Edit keeps all of them,
			// so a bed's stored clinician still has an item to select, and the sort lists higher
			// statuses first.
			if(this.Action == "Add")
			{
				clinFilter = clinFilter + " AND ActiveStatus > -1";
			}
			cmbClinician.DataSource = new DataView((Cache.GetCacheObject("ClinicianSupport") as DataSet).Tables["Clinician"],
				clinFilter, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			cmbClinician.DisplayMember = "ClinicianName";
			cmbClinician.ValueMember = "ClinicianID";

			//Load Attribute data source
			foreach(DataRow dr in dtAttribute.Rows)
			{
				this.lstAttributes.Items.Add((string)dr["Description"]);
			}
			//Load Type data source
			cmbType.DataSource = ds.Tables["xOrgUnit"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember = "xOrgUnitID";

			// The type is fixed by the caller and shown but not editable.
			cmbType.SelectedValue = (int)xOrgUnitID;
			cmbType.Enabled = false;

			// Default name length; the type branches below narrow it to 2 for a nursing unit, 4
			// for a room and 1 for a bed.
			this.txtName.MaxLength = 50;

			SecurityContext sc2 = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			if(this.Action.Equals("Edit"))
			{
				this.Text = "Edit Organizational Unit";

				txtName.Text = currnode.Text;
				txtDescription.Text = currnode.Description;
				cmbType.SelectedValue = (int)xOrgUnitID;
				cmbType.Enabled = false;
				if(xOrgUnitID == (int)OrgUnits.NursingUnit)
				{
					this.grpUnit.Enabled = true;
					// Finds the Unit row by the node's OrgUnitID, which works because Save creates
					// Unit rows with UnitID equal to the OrgUnitID.
					DataRow drUnit = dtUnit.Rows.Find(currnode.OrgUnitID);
					this.txtUnitNumber.Text = drUnit["UnitNumber"].ToString();
					this.txtName.MaxLength = 2;
					this.Text = "Edit Nursing Unit";

					// For an integrated facility with a linked account, the unit's name and
					// description become read-only; rooms and beds lock only the name.
					if(sc2.IntegratedFacility == 1 && (Cache.GetCacheObject("SecurityContext") as SecurityContext).AccountLinked == 1)
					{
						this.txtName.ReadOnly = true;
						this.txtDescription.ReadOnly = true;
					}
				}
				else
				{
					this.grpUnit.Enabled = false;
				}
				if(xOrgUnitID == (int)OrgUnits.Room)
				{
					this.txtName.MaxLength = 4;
					this.grpRoom.Enabled = true;

					DataRow drRoom = dtRoom.Rows.Find(currnode.OrgUnitID);
					cmbAccomodation.SelectedValue = drRoom["xAccomodationID"];

					this.lblName.Text = "Room #";
					this.txtName.MaxLength = 4;
					// The room's parent is its unit: its OrgUnit row gives the caption name and
					// its Unit row gives the unit number.
					DataRow drLoc = dtLocation.Rows.Find(currnode.ParentID);
					this.Text = "Edit Room for " + drLoc["Name"].ToString();

					DataRow drUnit = dtUnit.Rows.Find(currnode.ParentID);
					this.txtUnitNumber.Text = drUnit["UnitNumber"].ToString();

					if(sc2.IntegratedFacility == 1 && (Cache.GetCacheObject("SecurityContext") as SecurityContext).AccountLinked == 1)
					{
						this.txtName.ReadOnly = true;
					}
				}
				else
				{
					this.grpRoom.Enabled = false;
				}

				if(xOrgUnitID == (int)OrgUnits.Bed)
				{
					this.grpBedProperties.Enabled = true;
					DataRow drBed = dtBed.Rows.Find(currnode.OrgUnitID);
					cmbGender.SelectedValue = drBed["xGenderID"];
					cmbLC.SelectedValue = drBed["xLevelOfCareID"];
					cmbClinician.SelectedValue = drBed["Clinician"];
					this.chkSmoking.Checked = ((int)drBed["Smoking"] == 1 ? true : false);
					this.chkUnavailable.Checked = ((int)drBed["Unavailable"] == 1 ? true : false);
					this.lblName.Text = "Bed #";
					this.txtName.MaxLength = 1;
					// A bed's parent is a room and the room's ParentID is the unit, so the caption
					// reads, for example, "Edit Bed for 3W 104" for unit 3W and room 104.
					DataRow drRoom = dtLocation.Rows.Find(currnode.ParentID);
					DataRow drRmDetail = dtRoom.Rows.Find(currnode.ParentID);
					DataRow drUnit = dtLocation.Rows.Find(drRoom["ParentID"]);
					this.Text = "Edit Bed for " + drUnit["Name"].ToString() + " " + drRoom["Name"].ToString();

					drUnit = dtUnit.Rows.Find(drRoom["ParentID"]);
					this.txtUnitNumber.Text = drUnit["UnitNumber"].ToString();

					// Shows the parent room's accommodation for information; the room group is
					// disabled here, so it can't be changed from a bed.
					cmbAccomodation.SelectedValue = drRmDetail["xAccomodationID"];

					if(sc2.IntegratedFacility == 1 && (Cache.GetCacheObject("SecurityContext") as SecurityContext).AccountLinked == 1)
					{
						this.txtName.ReadOnly = true;
					}
				}
				else
				{
					this.grpBedProperties.Enabled = false;
				}
			}
			else
			{
				//Action = "Add"

				if(xOrgUnitID == (int)OrgUnits.Bed)
				{
					this.grpBedProperties.Enabled = true;
					this.lblName.Text = "Bed #";
					this.txtName.MaxLength = 1;
					DataRow drRoom = dtLocation.Rows.Find(currnode.OrgUnitID);
					DataRow drRmDetail = dtRoom.Rows.Find(currnode.OrgUnitID);
										
					DataRow drUnit = dtLocation.Rows.Find(drRoom["ParentID"]);
					this.Text = "Add Bed for " + drUnit["Name"].ToString() + " " + drRoom["Name"].ToString();

					drUnit = dtUnit.Rows.Find(drRoom["ParentID"]);
					this.txtUnitNumber.Text = drUnit["UnitNumber"].ToString();

					cmbAccomodation.SelectedValue = drRmDetail["xAccomodationID"];
				}
				else
				{
					this.grpBedProperties.Enabled = false;
				}
				if(xOrgUnitID == (int)OrgUnits.Room)
				{
					this.grpRoom.Enabled = true;
					this.lblName.Text = "Room #";
					this.txtName.MaxLength = 4;
					DataRow dr = dtLocation.Rows.Find(currnode.OrgUnitID);
					this.Text = "Add Room for " + dr["Name"].ToString();

					dr = dtUnit.Rows.Find(currnode.OrgUnitID);
					this.txtUnitNumber.Text = dr["UnitNumber"].ToString();
				}
				else
				{
					this.grpRoom.Enabled = false;
				}
				// A new nursing unit needs no parent lookup; its unit number is typed in.
				if(xOrgUnitID == (int)OrgUnits.NursingUnit)
				{
					this.txtName.MaxLength = 2;
					this.grpUnit.Enabled = true;
					this.Text = "Add Nursing Unit";
				}
				else
				{
					this.grpUnit.Enabled = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// Activated fires each time the form gains focus, hence the guard below.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);

			if(arrOrigAttList != null)
			{
				return;
			}

			// Kept for the save, which deletes these rows before adding the new selection. This
			// is done on the first activation only, so later activations leave the user's
			// selection alone.
			arrOrigAttList = this.ds.Tables["XREFBedAttribute"].Select("BedID = " + currnode.OrgUnitID);

			if(arrOrigAttList.Length != 0)
			{
				foreach(DataRow dr in arrOrigAttList)
				{
					// FindStringExact returns the index of the item whose text equals the
					// description, and SetSelected adds it to the multi-select list.
					lstAttributes.SetSelected(lstAttributes.FindStringExact((string)dr["Description"]), true);
				}
			}
		}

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

		/// <summary>
		/// Collects every failing rule, shows them together in one message box, and returns false
		/// if any failed.
		/// </summary>
		private bool IsValid()
		{
			bool bReturn = true;
			System.Collections.ArrayList errors = new System.Collections.ArrayList();
			string szError = "";
			switch(this.xOrgUnitID)
			{
				case (int)OrgUnits.Facility: szError = "facility";
					break;

				case (int)OrgUnits.NursingUnit: szError = "unit";
					break;

				case (int)OrgUnits.Room: szError = "room";
					break;

				case (int)OrgUnits.Bed: szError = "bed";
					break;
			}
			DataRow[] dr;
			// Doubles apostrophes for the Select expression, so O'Neil is searched as 'O''Neil'.
			string szName = this.txtName.Text.Replace("'", "''");
			if(this.Action == "Add")
			{
				// Siblings are children of currnode when adding, and children of currnode's parent
				// when editing.
				dr = dtLocation.Select("Name = '" + szName + "' AND ParentID = '" + currnode.OrgUnitID + "'");
			}
			else
			{
				dr = dtLocation.Select("Name = '" + szName + "' AND ParentID = '" + currnode.ParentID + "'");
			}

			// Only the first match is checked, and it is ignored when it is the edited node itself
			// or the parent.
			if(dr.GetLength(0) > 0 && (int)dr[0]["OrgUnitID"] != this.currnode.OrgUnitID && (int)dr[0]["OrgUnitID"] != this.currnode.ParentID)
			{
				errors.Add("Cannot enter a duplicate " + szError + " name.");
				bReturn = false;
			}
			if(txtName.Text.Length == 0)
			{
				errors.Add("Name required");
				bReturn = false;
			}
			// Index 0 of the accommodation list counts as no choice.
			if(xOrgUnitID == (int)OrgUnits.Room && cmbAccomodation.SelectedIndex == 0)
			{
				errors.Add("Accomodation Type required");
				bReturn = false;
			}
			if (!bReturn)
			{
				string szErrors = "";
				foreach (string sz in errors)
				{
					szErrors += sz + "\n";
				}
				MessageBox.Show(szErrors
					, "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bReturn;
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrgUnitEdit));
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.grpBedProperties = new System.Windows.Forms.GroupBox();
			this.lstAttributes = new System.Windows.Forms.ListBox();
			this.chkSmoking = new System.Windows.Forms.CheckBox();
			this.chkUnavailable = new System.Windows.Forms.CheckBox();
			this.lblAttributes = new System.Windows.Forms.Label();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblClinician = new System.Windows.Forms.Label();
			this.cmbLC = new Velreto.Client.Common.CustomComboBox();
			this.lblLC = new System.Windows.Forms.Label();
			this.cmbGender = new Velreto.Client.Common.CustomComboBox();
			this.lblGender = new System.Windows.Forms.Label();
			this.grpLocationProperties = new System.Windows.Forms.GroupBox();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblType = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.grpUnit = new System.Windows.Forms.GroupBox();
			this.txtUnitNumber = new System.Windows.Forms.TextBox();
			this.lblUnitNumber = new System.Windows.Forms.Label();
			this.grpRoom = new System.Windows.Forms.GroupBox();
			this.cmbAccomodation = new Velreto.Client.Common.CustomComboBox();
			this.lblAccomodation = new System.Windows.Forms.Label();
			this.grpBedProperties.SuspendLayout();
			this.grpLocationProperties.SuspendLayout();
			this.grpUnit.SuspendLayout();
			this.grpRoom.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(316, 546);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(230, 546);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// grpBedProperties
			// 
			this.grpBedProperties.Controls.Add(this.lstAttributes);
			this.grpBedProperties.Controls.Add(this.chkSmoking);
			this.grpBedProperties.Controls.Add(this.chkUnavailable);
			this.grpBedProperties.Controls.Add(this.lblAttributes);
			this.grpBedProperties.Controls.Add(this.cmbClinician);
			this.grpBedProperties.Controls.Add(this.lblClinician);
			this.grpBedProperties.Controls.Add(this.cmbLC);
			this.grpBedProperties.Controls.Add(this.lblLC);
			this.grpBedProperties.Controls.Add(this.cmbGender);
			this.grpBedProperties.Controls.Add(this.lblGender);
			this.grpBedProperties.Location = new System.Drawing.Point(12, 260);
			this.grpBedProperties.Name = "grpBedProperties";
			this.grpBedProperties.Size = new System.Drawing.Size(384, 280);
			this.grpBedProperties.TabIndex = 3;
			this.grpBedProperties.TabStop = false;
			this.grpBedProperties.Text = "Bed Properties";
			// 
			// lstAttributes
			// 
			this.lstAttributes.Location = new System.Drawing.Point(145, 160);
			this.lstAttributes.Name = "lstAttributes";
			this.lstAttributes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstAttributes.Size = new System.Drawing.Size(168, 56);
			this.lstAttributes.TabIndex = 3;
			// 
			// chkSmoking
			// 
			this.chkSmoking.AutoSize = true;
			this.chkSmoking.Location = new System.Drawing.Point(145, 255);
			this.chkSmoking.Name = "chkSmoking";
			this.chkSmoking.Size = new System.Drawing.Size(67, 17);
			this.chkSmoking.TabIndex = 5;
			this.chkSmoking.Text = "Smoking";
			// 
			// chkUnavailable
			// 
			this.chkUnavailable.AutoSize = true;
			this.chkUnavailable.Location = new System.Drawing.Point(145, 229);
			this.chkUnavailable.Name = "chkUnavailable";
			this.chkUnavailable.Size = new System.Drawing.Size(82, 17);
			this.chkUnavailable.TabIndex = 4;
			this.chkUnavailable.Text = "Unavailable";
			// 
			// lblAttributes
			// 
			this.lblAttributes.Location = new System.Drawing.Point(24, 160);
			this.lblAttributes.Name = "lblAttributes";
			this.lblAttributes.Size = new System.Drawing.Size(116, 24);
			this.lblAttributes.TabIndex = 17;
			this.lblAttributes.Text = "Bed Attributes";
			// 
			// cmbClinician
			// 
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbClinician.Location = new System.Drawing.Point(145, 120);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(167, 21);
			this.cmbClinician.TabIndex = 2;
			// 
			// lblClinician
			// 
			this.lblClinician.Location = new System.Drawing.Point(24, 122);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(52, 24);
			this.lblClinician.TabIndex = 15;
			this.lblClinician.Text = "Clinician";
			// 
			// cmbLC
			// 
			this.cmbLC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbLC.Location = new System.Drawing.Point(145, 56);
			this.cmbLC.Name = "cmbLC";
			this.cmbLC.Size = new System.Drawing.Size(167, 21);
			this.cmbLC.TabIndex = 1;
			// 
			// lblLC
			// 
			this.lblLC.Location = new System.Drawing.Point(24, 58);
			this.lblLC.Name = "lblLC";
			this.lblLC.Size = new System.Drawing.Size(76, 16);
			this.lblLC.TabIndex = 11;
			this.lblLC.Text = "Level Of Care";
			// 
			// cmbGender
			// 
			this.cmbGender.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGender.DropDownWidth = 120;
            this.cmbGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbGender.ItemHeight = 16;
			this.cmbGender.Items.AddRange(new object[] {
															   "Male",
															   "Female",
															   "Unknown"});
			this.cmbGender.Location = new System.Drawing.Point(145, 24);
			this.cmbGender.Name = "cmbGender";
			this.cmbGender.Size = new System.Drawing.Size(167, 22);
			this.cmbGender.TabIndex = 0;
			// 
			// lblGender
			// 
			this.lblGender.Location = new System.Drawing.Point(24, 26);
			this.lblGender.Name = "lblGender";
			this.lblGender.Size = new System.Drawing.Size(48, 20);
			this.lblGender.TabIndex = 9;
			this.lblGender.Text = "Gender";
			// 
			// grpLocationProperties
			// 
			this.grpLocationProperties.Controls.Add(this.cmbType);
			this.grpLocationProperties.Controls.Add(this.txtDescription);
			this.grpLocationProperties.Controls.Add(this.txtName);
			this.grpLocationProperties.Controls.Add(this.lblType);
			this.grpLocationProperties.Controls.Add(this.lblDescription);
			this.grpLocationProperties.Controls.Add(this.lblName);
			this.grpLocationProperties.Location = new System.Drawing.Point(12, 12);
			this.grpLocationProperties.Name = "grpLocationProperties";
			this.grpLocationProperties.Size = new System.Drawing.Size(384, 120);
			this.grpLocationProperties.TabIndex = 0;
			this.grpLocationProperties.TabStop = false;
			this.grpLocationProperties.Text = "Location Properties";
			// 
			// cmbType
			// 
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.DropDownWidth = 120;
            this.cmbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbType.ItemHeight = 16;
			this.cmbType.Items.AddRange(new object[] {
															 "Corporation",
															 "Skilled Nursing Facility",
															 "Nursing Unit",
															 "Bed"});
			this.cmbType.Location = new System.Drawing.Point(145, 85);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(167, 22);
			this.cmbType.TabIndex = 2;
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(145, 53);
			this.txtDescription.MaxLength = 30;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(215, 20);
			this.txtDescription.TabIndex = 1;
			this.txtDescription.Enter += new EventHandler(txtDescription_OnEnter);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(145, 21);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(215, 20);
			this.txtName.TabIndex = 0;
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(24, 87);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(48, 20);
			this.lblType.TabIndex = 10;
			this.lblType.Text = "Type";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(24, 55);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(80, 20);
			this.lblDescription.TabIndex = 9;
			this.lblDescription.Text = "Description";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(24, 23);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(48, 20);
			this.lblName.TabIndex = 8;
			this.lblName.Text = "Name";
			// 
			// grpUnit
			// 
			this.grpUnit.Controls.Add(this.txtUnitNumber);
			this.grpUnit.Controls.Add(this.lblUnitNumber);
			this.grpUnit.Location = new System.Drawing.Point(12, 140);
			this.grpUnit.Name = "grpUnit";
			this.grpUnit.Size = new System.Drawing.Size(384, 48);
			this.grpUnit.TabIndex = 1;
			this.grpUnit.TabStop = false;
			this.grpUnit.Text = "Unit Properties";
			// 
			// txtUnitNumber
			// 
			this.txtUnitNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtUnitNumber.Location = new System.Drawing.Point(145, 19);
			this.txtUnitNumber.MaxLength = 2;
			this.txtUnitNumber.Name = "txtUnitNumber";
			this.txtUnitNumber.Size = new System.Drawing.Size(56, 20);
			this.txtUnitNumber.TabIndex = 0;
			// 
			// lblUnitNumber
			// 
			this.lblUnitNumber.Location = new System.Drawing.Point(24, 21);
			this.lblUnitNumber.Name = "lblUnitNumber";
			this.lblUnitNumber.Size = new System.Drawing.Size(96, 16);
			this.lblUnitNumber.TabIndex = 0;
			this.lblUnitNumber.Text = "PRI Unit Number";
			// 
			// grpRoom
			// 
			this.grpRoom.Controls.Add(this.cmbAccomodation);
			this.grpRoom.Controls.Add(this.lblAccomodation);
			this.grpRoom.Location = new System.Drawing.Point(12, 196);
			this.grpRoom.Name = "grpRoom";
			this.grpRoom.Size = new System.Drawing.Size(384, 56);
			this.grpRoom.TabIndex = 2;
			this.grpRoom.TabStop = false;
			this.grpRoom.Text = "Room Properties";
			// 
			// cmbAccomodation
			// 
			this.cmbAccomodation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAccomodation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAccomodation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmbAccomodation.Location = new System.Drawing.Point(145, 21);
			this.cmbAccomodation.Name = "cmbAccomodation";
			this.cmbAccomodation.Size = new System.Drawing.Size(167, 21);
			this.cmbAccomodation.TabIndex = 0;
			// 
			// lblAccomodation
			// 
			this.lblAccomodation.Location = new System.Drawing.Point(24, 23);
			this.lblAccomodation.Name = "lblAccomodation";
			this.lblAccomodation.Size = new System.Drawing.Size(96, 24);
			this.lblAccomodation.TabIndex = 15;
			this.lblAccomodation.Text = "Accommodation";
			// 
			// FormOrgUnitEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(408, 590);
			this.ControlBox = false;
			this.Controls.Add(this.grpRoom);
			this.Controls.Add(this.grpUnit);
			this.Controls.Add(this.grpBedProperties);
			this.Controls.Add(this.grpLocationProperties);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormOrgUnitEdit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Edit Location";
			this.grpBedProperties.ResumeLayout(false);
			this.grpBedProperties.PerformLayout();
			this.grpLocationProperties.ResumeLayout(false);
			this.grpLocationProperties.PerformLayout();
			this.grpUnit.ResumeLayout(false);
			this.grpUnit.PerformLayout();
			this.grpRoom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Saves only when IsValid passes. The loop below compares names case-insensitively, so "A"
		/// and "a" clash even where the Select above may not. On a duplicate it returns before
		/// changing any row, leaving the dialog open.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				if(Action.Equals("Add"))
				{
					foreach(DataRow dr in dtLocation.Rows)
					{
						//Check for uniqueness
						if((int)dr["ParentID"] == currnode.OrgUnitID && string.Compare(txtName.Text,dr["Name"].ToString(),true) == 0)
						{
							MessageBox.Show("You can not enter a duplicate Location.");
							return;
						}
					}

					DataRow drNew;
					//Add record to DS.Tables[OrgUnit]
					drNew = dtLocation.NewRow();
					drNew["Name"] = txtName.Text;
					drNew["Description"] = txtDescription.Text;
					drNew["ParentID"] = currnode.OrgUnitID;
					drNew["xOrgUnitID"] = xOrgUnitID;
					// New locations start with StatusID 1.
					drNew["StatusID"] = 1;
					drNew["OrgUnitID"] = NextSeedValue;
					dtLocation.Rows.Add(drNew);


					if(xOrgUnitID == (int)OrgUnits.Bed)
					{
						//Add new Bed to DS.Tables["Bed"]
						drNew = this.dtBed.NewRow();
						drNew["BedID"] = NextSeedValue;
						drNew["xGenderID"] = cmbGender.SelectedValue;
						drNew["xLevelOfCareID"] = cmbLC.SelectedValue;
						drNew["Clinician"] = cmbClinician.SelectedValue;
						drNew["Unavailable"] = (chkUnavailable.Checked? 1 : 0);
						drNew["Smoking"] = (chkSmoking.Checked? 1 : 0);
						dtBed.Rows.Add(drNew);

						// Adds one link row for each selected attribute, looked up by its
						// description text.
						foreach(int i in this.lstAttributes.SelectedIndices)
						{							
							DataRow drAttribute = this.dtAttribute.Rows.Find(this.lstAttributes.Items[i].ToString());

							drNew = ds.Tables["XREFBedAttribute"].NewRow();

							drNew["xBedAttributeID"] = drAttribute["xBedAttributeID"];
							drNew["BedID"] = NextSeedValue;
							drNew["Description"] = drAttribute["Description"];

							ds.Tables["XREFBedAttribute"].Rows.Add(drNew);
						}
					}
					if(xOrgUnitID == (int)OrgUnits.Room)
					{
						//Add new Room to DS.Tables["Room"]
						drNew = this.dtRoom.NewRow();
						drNew["xAccomodationID"] = cmbAccomodation.SelectedValue;
						drNew["RoomID"] = NextSeedValue;
						dtRoom.Rows.Add(drNew);
					}

					if(xOrgUnitID == (int)OrgUnits.NursingUnit)
					{
						//Add new Unit to DS.Tables["Unit"]
						drNew = this.dtUnit.NewRow();
						// If the unit number assignment throws, the exception is ignored and the
						// Unit row is added without that value.
						try
						{
							drNew["UnitNumber"] = this.txtUnitNumber.Text;
						}
						catch{}
						drNew["UnitID"] = NextSeedValue;
						dtUnit.Rows.Add(drNew);
					}
				}
				else
				{
					//Action.Equals("Edit")
					
					//Update to Location table
					DataRow drLoc = dtLocation.Rows.Find(currnode.OrgUnitID);

					foreach(DataRow dr in dtLocation.Rows)
					{
						//Check for uniqueness, Siblings only
						if((int)dr["ParentID"] == (int)drLoc["ParentID"] && string.Compare(txtName.Text, dr["Name"].ToString(), true) == 0 && (int)dr["OrgUnitID"] != (int)drLoc["OrgUnitID"])
						{
							MessageBox.Show("You can not enter a duplicate Location.");
							return;
						}
					}
					
					drLoc["Name"] = txtName.Text;
					drLoc["Description"] = txtDescription.Text;
					//Update to Bed table
					if(xOrgUnitID == (int)OrgUnits.Bed)
					{
						DataRow dr = dtBed.Rows.Find(currnode.OrgUnitID);
						dr["xGenderID"] = cmbGender.SelectedValue;
						dr["xLevelOfCareID"] = cmbLC.SelectedValue;
						dr["Clinician"] = cmbClinician.SelectedValue;
						dr["Unavailable"] = (chkUnavailable.Checked? 1 : 0);
						dr["Smoking"] = (chkSmoking.Checked? 1 : 0);

						// Deletes the links captured at first activation, then adds one row per
						// current selection; unchanged selections are deleted and added again.
						foreach(DataRow dr2 in this.arrOrigAttList)
						{
							dr2.Delete();
						}

						DataRow drAttribute;
						foreach(int i in this.lstAttributes.SelectedIndices)
						{
							drAttribute = this.dtAttribute.Rows.Find(this.lstAttributes.Items[i].ToString());

							dr = ds.Tables["XREFBedAttribute"].NewRow();

							dr["xBedAttributeID"] = drAttribute["xBedAttributeID"];
							dr["BedID"] = currnode.OrgUnitID;
							dr["Description"] = drAttribute["Description"];

							ds.Tables["XREFBedAttribute"].Rows.Add(dr);
						}
					}
					//Update to Room table
					if(xOrgUnitID == (int)OrgUnits.Room)
					{
						DataRow dr = dtRoom.Rows.Find(currnode.OrgUnitID);
						dr["xAccomodationID"] = cmbAccomodation.SelectedValue;
					}
					//Update to Unit table
					if(xOrgUnitID == (int)OrgUnits.NursingUnit)
					{
						DataRow dr = dtUnit.Rows.Find(currnode.OrgUnitID);
						try
						{
							dr["UnitNumber"] = this.txtUnitNumber.Text;
						}
						catch{}
					}
				}
				// Closing only after a successful save keeps the dialog open whenever validation
				// or the duplicate check fails.
				Close();
			}
		}

		/// <summary>
		/// Clears the selection when the description box gets focus, so typing there doesn't
		/// replace all of its existing text.
		/// </summary>
		protected void txtDescription_OnEnter(object sender, EventArgs e)
		{
			txtDescription.SelectionLength = 0;
		 }
		
		/// <summary>
		/// Only Save writes to the DataSet, so closing here leaves every row as it was.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
