/*
 * Shows a checked list of contacts of one type (clinicians or medical facilities) for the current
 * org unit, and saves which of them are linked. Initialize must run first because it loads
 * sContext, which every server call here uses; it also hides the panel unless the user has
 * read-write access. Changing the combo selection calls RefreshCombo, which reloads ds from
 * Maintenance and pre-checks the contacts found in the related table. Edit unlocks the list and
 * locks the combo. Save first runs IsValid to refuse unchecking contacts that are in use, then
 * sends every listed ID to the server as either a new row or a delete row, and reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	public class PanelSystemSetupFacilityContacts : CustomUserControl, iFacilitySetup
	{
		#region Member Variables

		/// <summary>
		/// Holds the FacilityContacts table (all contacts) and the FacilityContactsRelated table
		/// (contacts linked to this org unit); RefreshCombo replaces it and IsValid reads it.
		/// </summary>
		private DataSet ds = new DataSet();
		private VelretoButton btnEdit;
		private VelretoButton btnCancel;
		private VelretoButton btnSave;
		private CustomComboBox cmbContactType;
		private Label lblContactType;
		private Maintenance m = new Maintenance();
		private Label lblContact;
		private GroupBox grpContact;
		/// <summary>
		/// True only between Edit and the next call to SetReadOnly(true); GetDataChanged and
		/// EditMode both report this flag.
		/// </summary>
		private bool editmode;
		private SecurityContext sContext;
		private CheckedListBox lstContact;
		private System.ComponentModel.Container components;
		#endregion

		public PanelSystemSetupFacilityContacts() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initialize with the first contact type
		/// </summary>
		/// <returns></returns>
		public bool Initialize()
		{
			return Initialize(0);
		}

		/// <summary>
		/// The index picks the contact type: 0 for clinicians, 1 for medical facilities. Any access
		/// level other than READ_WRITE hides the panel and returns false without touching the
		/// controls.
		/// </summary>
		public bool Initialize(int cmbContactTypeID)
		{
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sContext.CheckAccess("SystemSetup FacilityContact", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return (false);
			}
			else
				this.Visible = true;

			// Starts in view mode: Edit is enabled, while Save, Cancel and the list are disabled.
			SetReadOnly(true);

			//initialize selected contact type
			cmbContactType.SelectedIndex = cmbContactTypeID;
			cmbContactType.Enabled = true;

			return (true);
		}

		public bool EditMode
		{ 
			get 
			{ 
				return editmode;
			}
		}
		#region iFacilitySetup Members
		#region public bool GetDataChanged()
		public bool GetDataChanged()
		{
			return editmode;
		}
		#endregion

		#region public void SetDataChanged(bool b)
		public void SetDataChanged(bool b)
		{
		}
		#endregion

		#region public bool SaveChanges()
		public bool SaveChanges()
		{
			return true;
		}

		#endregion
		#endregion

		/// <summary>
		/// bFlag true means view mode; false means edit mode.
		/// </summary>
		private void SetReadOnly(bool bFlag)
		{
			btnEdit.Enabled = bFlag;
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;
			lstContact.Enabled = !bFlag;
			this.editmode = !bFlag;
		}

		public void ClearUI()
		{
		}

		public void PopulateUI()
		{

		}

		/// <summary>
		/// Scans the checked items, which are the KeyValuePair entries added in RefreshCombo, and
		/// matches on the key.
		/// </summary>
		private bool IsChecked(int ID)
		{
			foreach (KeyValuePair<int, string> kvp in lstContact.CheckedItems)
			{
				if (kvp.Key == ID)
					return (true);
			}
			return (false);
		}
		/// <summary>
		/// Checks each contact with a positive ID that is linked in FacilityContactsRelated but is
		/// now unchecked, using the server check for the selected type. A negative count blocks the
		/// removal. For example, an unchecked "Smith" with a count of -1 adds "Can't remove Smith.
		/// It's currently in use." and makes the method return false. For any type other than 0 or
		/// 1 the count stays 0, so nothing is blocked.
		/// </summary>
		public bool IsValid()
		{
			Cursor.Current = Cursors.WaitCursor;

			bool isValid = true;
			string message = "";
			int relatedCount = 0;
			foreach (DataRow dr in ds.Tables["FacilityContacts"].Rows) 
			{
				relatedCount = 0;
				if (Convert.ToInt32(dr["ID"]) > 0 
					&& IsChecked(Convert.ToInt32(dr["ID"])) == false
					&& ds.Tables["FacilityContactsRelated"].Rows.Contains(Convert.ToInt32(dr["ID"])))
				{
					//it's not checked and it's in the database already

					switch (cmbContactType.SelectedIndex)
					{
						case 0:
							relatedCount = m.FacilityAdmin_CheckFacilityContacts_Clinician((int)dr["ID"], sContext.OrgUnitID, sContext.GenerateKey());
							break;
						case 1:
							relatedCount = m.FacilityAdmin_CheckFacilityContacts_MedicalFacility((int)dr["ID"], sContext.OrgUnitID, sContext.GenerateKey());
							break;
						default:
							break;
					}
					if (relatedCount < 0)
					{
						isValid = false;
						message += "Can't remove "+dr["Name"].ToString().Trim()+". It's currently in use.\n";
					}
				}
			}
			Cursor.Current = Cursors.Default;

			if (isValid == false)
			{
				MessageBox.Show(message, "Error: Facility Contacts");
			}

			return (isValid);
		}

		#region Component Designer generated code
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

		private void InitializeComponent()
		{
			this.btnEdit = new VelretoButton();
			this.grpContact = new System.Windows.Forms.GroupBox();
			this.lstContact = new System.Windows.Forms.CheckedListBox();
			this.btnCancel = new VelretoButton();
			this.btnSave = new VelretoButton();
			this.lblContactType = new System.Windows.Forms.Label();
			this.cmbContactType = new CustomComboBox();
			this.lblContact = new System.Windows.Forms.Label();
			this.grpContact.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnEdit.Size = new System.Drawing.Size(80, 32);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// grpContact
			// 
			this.grpContact.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.grpContact.Controls.Add(this.lstContact);
			this.grpContact.Controls.Add(this.btnCancel);
			this.grpContact.Controls.Add(this.btnSave);
			this.grpContact.Controls.Add(this.lblContactType);
			this.grpContact.Controls.Add(this.cmbContactType);
			this.grpContact.Controls.Add(this.lblContact);
			this.grpContact.Location = new System.Drawing.Point(8, 46);
			this.grpContact.Name = "grpContact";
			this.grpContact.Size = new System.Drawing.Size(632, 511);
			this.grpContact.TabIndex = 2;
			this.grpContact.TabStop = false;
			// 
			// lstContact
			// 
			this.lstContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstContact.CheckOnClick = true;
			this.lstContact.FormattingEnabled = true;
			this.lstContact.Location = new System.Drawing.Point(86, 48);
			this.lstContact.Name = "lstContact";
			this.lstContact.Size = new System.Drawing.Size(454, 404);
			this.lstContact.TabIndex = 7;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(546, 473);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(460, 473);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblContactType
			// 
			this.lblContactType.AutoSize = true;
			this.lblContactType.Location = new System.Drawing.Point(8, 21);
			this.lblContactType.Name = "lblContactType";
			this.lblContactType.Size = new System.Drawing.Size(72, 13);
			this.lblContactType.TabIndex = 3;
			this.lblContactType.Text = "Contact Type";
			// 
			// cmbContactType
			// 
			this.cmbContactType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbContactType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbContactType.Items.AddRange(new object[] {
            "Clinicians",
            "Medical Facilities"});
			this.cmbContactType.Location = new System.Drawing.Point(86, 16);
			this.cmbContactType.Name = "cmbContactType";
			this.cmbContactType.Size = new System.Drawing.Size(136, 22);
			this.cmbContactType.TabIndex = 2;
			this.cmbContactType.SelectedIndexChanged += new System.EventHandler(this.cmbContactType_SelectedIndexChanged);
			// 
			// lblContact
			// 
			this.lblContact.AutoSize = true;
			this.lblContact.Location = new System.Drawing.Point(435, 21);
			this.lblContact.Name = "lblContact";
			this.lblContact.Size = new System.Drawing.Size(105, 13);
			this.lblContact.TabIndex = 0;
			this.lblContact.Text = "Check All That Apply";
			// 
			// PanelSystemSetupFacilityContacts
			// 
			this.Controls.Add(this.grpContact);
			this.Controls.Add(this.btnEdit);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "PanelSystemSetupFacilityContacts";
			this.Size = new System.Drawing.Size(795, 560);
			this.grpContact.ResumeLayout(false);
			this.grpContact.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Locks the combo so the contact type cannot change while edits are pending.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			SetReadOnly(false);
			lstContact.Focus();
			cmbContactType.Enabled = false;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// If validation fails, the list is reloaded from the server, which drops the user's
			// check changes while edit mode stays on.
			if (IsValid())
			{
				DataSet SaveDS = new DataSet("SaveDS");
				DataTable New = new DataTable("ContactNew");
				DataTable Delete = new DataTable("ContactDelete");
				New.Columns.Add(new DataColumn("ID", typeof(int)));
				New.Columns.Add(new DataColumn("OrgUnitID", typeof(int)));
				// Clone copies the ID and OrgUnitID columns but keeps the name ContactNew. The
				// rename is needed because table names in a DataSet must be unique.
				Delete = New.Clone();
				Delete.TableName = "ContactDelete";
				SaveDS.Tables.Add(New);
				SaveDS.Tables.Add(Delete);

				DataRow NewRow;
				int Others = sContext.OrgUnitID;
				// Every list item goes into exactly one table, whether or not it changed. For
				// example, three items with only ID 4 checked give one ContactNew row and two
				// ContactDelete rows.
				foreach (KeyValuePair<int,string> kvp in lstContact.Items)
				{
					if (lstContact.CheckedItems.Contains(kvp))
					{						
						NewRow = SaveDS.Tables["ContactNew"].NewRow();
						NewRow["ID"] = kvp.Key;
						NewRow["OrgUnitID"] = Others;
						SaveDS.Tables["ContactNew"].Rows.Add(NewRow);
					}
					else
					{
						NewRow = SaveDS.Tables["ContactDelete"].NewRow();
						NewRow["ID"] = kvp.Key;
						NewRow["OrgUnitID"] = Others;
						SaveDS.Tables["ContactDelete"].Rows.Add(NewRow);
					}
					
				}
				int retValue = 0;
				try
				{
					switch (cmbContactType.SelectedIndex)
					{
						case 0: //Clinician
							retValue = m.SetFacilityAdmin_FacilityContacts_Clinician(SaveDS, sContext.GenerateKey());
							break;
						case 1: // Medical Facilities
							retValue = m.SetFacilityAdmin_FacilityContacts_MedicalFacility(SaveDS, sContext.GenerateKey());
							break;
					}
					// 0 means success, -1 means another user changed the data, and any other value
					// is a general error. Every case reloads the list and returns to view mode.
					if (retValue == 0)
					{
						RefreshCombo();
						Initialize(cmbContactType.SelectedIndex);
					}
					else
					{
						if (retValue == -1) // changed by another user
							MessageBox.Show("Another user has updated this information. You will need to remake any changes you made.");
						else
							MessageBox.Show("There was a problem saving your changes.", "Error: Facility Contacts");
						RefreshCombo();
						Initialize(cmbContactType.SelectedIndex);
					}
					cmbContactType.Enabled = true;

				}
				catch (Exception ex)
				{
					// On an exception, edit mode stays on and the combo stays disabled.
					Client.Common.frmUnityError f = new Client.Common.frmUnityError();
					f.Initialize(ex);
					f.ShowDialog();
				}
			}
			else
				RefreshCombo();

			Cursor.Current = Cursors.Default;
			
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Asks for confirmation only in edit mode; answering No keeps the pending edits.
			if (editmode)
			{
				if(System.Windows.Forms.DialogResult.No==MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					return;
				}
			}
			Initialize(cmbContactType.SelectedIndex);
			cmbContactType.Enabled = true;
		}

		private void cmbContactType_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshCombo();
		}

		private void RefreshCombo()
		{
			Cursor.Current = Cursors.WaitCursor;

			ds = null;
			lstContact.SuspendLayout();
			lstContact.Items.Clear();
			
			int idx = cmbContactType.SelectedIndex;
			switch (idx)
			{
				case 0://Clinicians
					ds = m.GetFacilityAdmin_FacilityContacts_Clinician(sContext.OrgUnitID, sContext.GenerateKey());
					break;
				case 1: // Medical Facilities
					ds = m.GetFacilityAdmin_FacilityContacts_MedicalFacility(sContext.OrgUnitID, sContext.GenerateKey());
					break;
			}
			// Setting ID as the primary key lets Rows.Contains look contacts up by ID, both here
			// and in IsValid.
			ds.Tables["FacilityContactsRelated"].PrimaryKey = new DataColumn[1] { ds.Tables["FacilityContactsRelated"].Columns["ID"] };
			foreach (DataRow dr in ds.Tables["FacilityContacts"].Rows)
			{
				int ID = Convert.ToInt32(dr["ID"]);
				// IDs of zero or below are not listed, which matches the ID > 0 test in IsValid.
				if (ID > 0)
				{
					string name = dr["Name"].ToString();
					bool check = ds.Tables["FacilityContactsRelated"].Rows.Contains(ID);
					lstContact.Items.Add(new KeyValuePair<int,string>(ID,name),check);
				}
			}
			// The list shows each contact's name (Value) and keeps its ID (Key).
			lstContact.ValueMember = "Key";
			lstContact.DisplayMember = "Value";
			
			lstContact.ResumeLayout(false);
			lstContact.PerformLayout();

			Cursor.Current = Cursors.Default;
		}
		
	}
}
