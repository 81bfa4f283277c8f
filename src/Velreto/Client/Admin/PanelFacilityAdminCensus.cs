/*
 * Shows and edits six on/off census settings for the facility named by the cached
 * SecurityContext's OrgUnitID. Initialize checks access, loads a DataSet through Maintenance,
 * fills the checkboxes from it and leaves the panel read-only. Edit unlocks the controls through
 * SetReadOnly. Save builds a one-row table from the checkbox states, sends it, and reloads if the
 * save succeeds. Cancel reloads, asking first when the dirty flag is set. The fields ds, m,
 * editmode and bDataChanged carry state between these handlers, and ds must have been loaded by
 * Initialize before PopulateUI or Save run.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Census settings for the current OrgUnitID, stored as 0/1 flags in one FacilityAdminCensus
	/// row.
	/// </summary>
	public class PanelFacilityAdminCensus : CustomUserControl, iFacilitySetup
	{
		private VelretoButton btnEdit;
		private GroupBox gbPRI;
		private Label label1;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private CheckBox chkAllowFrom;
		private Label label2;
		private CheckBox chkAllowTo;
		/// <summary>
		/// Result of the last load; Save takes only its schema, never its values.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// True from Edit until the next read-only pass; exposed through EditMode.
		/// </summary>
		private bool editmode;
		/// <summary>
		/// Dirty flag read by Cancel and through GetDataChanged; every SetReadOnly pass overwrites
		/// it.
		/// </summary>
		private bool bDataChanged = false;
		/// <summary>
		/// Replaced with a new Maintenance on every load and every save.
		/// </summary>
		private Velreto.Server.Maintenance m;
		private Label label3;
		private CheckBox chkRestorative;
        private CheckBox chkAllowDiagTo;
        private Label label5;
        private CheckBox chkAllowDiagFrom;
        private Label label4;
        private CheckBox chkUseParentRevenueCode;
        private Label label6;
        private System.ComponentModel.Container components = null;

		public PanelFacilityAdminCensus() {
			InitializeComponent();
		}

		public bool EditMode { 
			get { return editmode; }
		}
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		public bool Initialize() 
		{
			// Only access level 2 shows the panel; any other level hides it, and nothing is
			// loaded.
			if (((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).CheckAccess(this.AccessibleName, "", 0, true) != (int)AccessLevel.READ_WRITE)
			{
				// Returning false reports that nothing was loaded; ds and m keep whatever an
				// earlier call left in them.
				this.Visible = false;
				return false;
			}

			this.Visible = true;

			// Starts in read-only mode before loading, which also sets editmode and bDataChanged
			// to false.
			SetReadOnly(this.Controls, true);
		
			m = new Maintenance();
			// The request carries the OrgUnitID and a fresh key from GenerateKey, and the returned
			// DataSet replaces any earlier one.
			ds = m.GetFacilityAdmin_Census(((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
			PopulateUI();

			// PopulateUI does not touch the flag, so this repeats the reset that SetReadOnly made
			// before loading.
			bDataChanged = false;

			return true;
		}

		public void ClearUI()
		{
			// Clearing means reloading from the server, which drops unsaved edits and returns to
			// read-only without asking.
			Initialize();
		}

		public bool GetDataChanged()
		{
			return bDataChanged;

		}
		/// <summary>
		/// The next SetReadOnly pass overwrites whatever is set here.
		/// </summary>
		public void SetDataChanged(bool b)
		{
			bDataChanged = b;
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.gbPRI = new System.Windows.Forms.GroupBox();
            this.chkUseParentRevenueCode = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkAllowDiagTo = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkAllowDiagFrom = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.label3 = new System.Windows.Forms.Label();
            this.chkRestorative = new System.Windows.Forms.CheckBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.chkAllowTo = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAllowFrom = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbPRI.SuspendLayout();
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
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 9;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // gbPRI
            // 
            this.gbPRI.Controls.Add(this.chkUseParentRevenueCode);
            this.gbPRI.Controls.Add(this.label6);
            this.gbPRI.Controls.Add(this.chkAllowDiagTo);
            this.gbPRI.Controls.Add(this.label5);
            this.gbPRI.Controls.Add(this.chkAllowDiagFrom);
            this.gbPRI.Controls.Add(this.label4);
            this.gbPRI.Controls.Add(this.btnCancel);
            this.gbPRI.Controls.Add(this.label3);
            this.gbPRI.Controls.Add(this.chkRestorative);
            this.gbPRI.Controls.Add(this.btnSave);
            this.gbPRI.Controls.Add(this.chkAllowTo);
            this.gbPRI.Controls.Add(this.label2);
            this.gbPRI.Controls.Add(this.chkAllowFrom);
            this.gbPRI.Controls.Add(this.label1);
            this.gbPRI.Location = new System.Drawing.Point(8, 56);
            this.gbPRI.Name = "gbPRI";
            this.gbPRI.Size = new System.Drawing.Size(744, 248);
            this.gbPRI.TabIndex = 10;
            this.gbPRI.TabStop = false;
            this.gbPRI.Text = "Misc";
            // 
            // chkUseParentRevenueCode
            // 
            this.chkUseParentRevenueCode.AutoSize = true;
            this.chkUseParentRevenueCode.Location = new System.Drawing.Point(446, 171);
            this.chkUseParentRevenueCode.Name = "chkUseParentRevenueCode";
            this.chkUseParentRevenueCode.Size = new System.Drawing.Size(15, 14);
            this.chkUseParentRevenueCode.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(166, 171);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(244, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Use Parent GL Revenue Account for Coinsurance";
            // 
            // chkAllowDiagTo
            // 
            this.chkAllowDiagTo.AutoSize = true;
            this.chkAllowDiagTo.Location = new System.Drawing.Point(446, 148);
            this.chkAllowDiagTo.Name = "chkAllowDiagTo";
            this.chkAllowDiagTo.Size = new System.Drawing.Size(15, 14);
            this.chkAllowDiagTo.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(166, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(234, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Allow Resident Diagnosis copy to other Facilities";
            // 
            // chkAllowDiagFrom
            // 
            this.chkAllowDiagFrom.AutoSize = true;
            this.chkAllowDiagFrom.Location = new System.Drawing.Point(446, 125);
            this.chkAllowDiagFrom.Name = "chkAllowDiagFrom";
            this.chkAllowDiagFrom.Size = new System.Drawing.Size(15, 14);
            this.chkAllowDiagFrom.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(166, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(245, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Allow Resident Diagnosis copy from other Facilities";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(658, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(166, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Default Therapies to Restorative";
            // 
            // chkRestorative
            // 
            this.chkRestorative.AutoSize = true;
            this.chkRestorative.Location = new System.Drawing.Point(446, 100);
            this.chkRestorative.Name = "chkRestorative";
            this.chkRestorative.Size = new System.Drawing.Size(15, 14);
            this.chkRestorative.TabIndex = 4;
            this.chkRestorative.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(572, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkAllowTo
            // 
            this.chkAllowTo.AutoSize = true;
            this.chkAllowTo.Location = new System.Drawing.Point(446, 76);
            this.chkAllowTo.Name = "chkAllowTo";
            this.chkAllowTo.Size = new System.Drawing.Size(15, 14);
            this.chkAllowTo.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(235, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Allow Resident Insurance copy to other Facilities";
            // 
            // chkAllowFrom
            // 
            this.chkAllowFrom.AutoSize = true;
            this.chkAllowFrom.Location = new System.Drawing.Point(446, 52);
            this.chkAllowFrom.Name = "chkAllowFrom";
            this.chkAllowFrom.Size = new System.Drawing.Size(15, 14);
            this.chkAllowFrom.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(166, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Allow Resident Insurance copy from other Facilities";
            // 
            // PanelFacilityAdminCensus
            // 
            this.AccessibleName = "Census Administration";
            this.Controls.Add(this.gbPRI);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelFacilityAdminCensus";
            this.Size = new System.Drawing.Size(795, 560);
            this.gbPRI.ResumeLayout(false);
            this.gbPRI.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			DataSet temp = new DataSet();
			// Clone copies the schema with no rows, so the new row is the only one sent to
			// SetFacilityAdmin_Census.
			temp = ds.Clone();
			DataRow row = temp.Tables["FacilityAdminCensus"].NewRow();
			
			// FacilityID is taken from the security context at save time, not from the loaded row,
			// so the row is keyed to whichever OrgUnitID is current then.
			row["FacilityID"]		= ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID;
			// Each checkbox maps to one int column, 1 when checked and 0 otherwise; ticking only
			// Restorative sends Restorative = 1 and the other five columns as 0.
			row["SendInsurance"]	= chkAllowTo.Checked ? 1 : 0;
			row["ReceiveInsurance"] = chkAllowFrom.Checked ? 1 : 0;
			row["Restorative"] = chkRestorative.Checked ? 1 : 0;
			row["SendDiagnosis"] = chkAllowDiagTo.Checked ? 1 : 0;
			row["ReceiveDiagnosis"] = chkAllowDiagFrom.Checked ? 1 : 0;
            row["ParentRevCodeCoinsurance"] = chkUseParentRevenueCode.Checked ? 1 : 0;
		

			temp.Tables["FacilityAdminCensus"].Rows.Add(row);		
			m = new Maintenance();

			// A return value of 0 is treated as success; Initialize then reloads from the server
			// and sets the panel back to read-only.
			if (m.SetFacilityAdmin_Census(temp, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey()) == 0)			
			{
				Initialize();		
			}
			else 
				MessageBox.Show("There was a problem saving your changes.", "Error: Census Admin");
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// With the flag false the reload runs with no prompt; answering No keeps edit mode and
			// the edited values.
			if (bDataChanged == true) 
			{
				if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes) 
				{
					Initialize();
				}
			} 
			else Initialize();
		}
		/// <summary>
		/// Hooks only TextBox and CustomComboBox controls, never CheckBox, so checkbox clicks alone
		/// do not mark data as changed. It also skips the children of DataGridCustom controls.
		/// </summary>
		private void SetChanges(Control.ControlCollection collControl)
		{
			Control cCurr;
			
			for (int i=0; i < collControl.Count; i++)
			{
				cCurr = collControl[i];
				if ((cCurr is Velreto.Client.Common.DataGridCustom) == false)
				{
					if (cCurr is TextBox) 
					{ 
						((TextBox)cCurr).TextChanged +=new EventHandler(DataChanged);
					} 
					else if (cCurr is CustomComboBox) 
					{
						((CustomComboBox)cCurr).SelectionChangeCommitted +=new EventHandler(DataChanged);	
					}	

					SetChanges(cCurr.Controls);
				}
			}
		}
		protected void DataChanged(object sender, EventArgs e)
		{			
			bDataChanged = true;
		}
		/// <summary>
		/// Walks the control tree depth first: bFlag true locks the inputs and enables Edit, and
		/// bFlag false unlocks the inputs, Save and Cancel and disables Edit.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			Control cCurr;

			for (int i=0; i < collControl.Count; i++)
			{
				cCurr = collControl[i];
				if (cCurr is TextBox) 
				{
					((TextBox)cCurr).ReadOnly = bFlag;
					((TextBox)cCurr).TabStop = !bFlag;
				}
				else if (cCurr is CustomComboBox) 
				{
					((CustomComboBox)cCurr).Enabled = !bFlag;
				}
				else if (cCurr is DateTimePickerCustom) 
				{
					((DateTimePickerCustom)cCurr).SetReadOnly(bFlag);
				}
                else if (cCurr is CheckBox)
                {
                    ((CheckBox)cCurr).Enabled = !bFlag;
                }
				else if (cCurr is Button)
				{
					// Save and Cancel are matched by control name and enabled only while editing;
					// every other button, such as Edit, works the opposite way. Renaming either
					// button in the designer moves it into the other group.
					if (((Button)cCurr).Name == "btnSave" || ((Button)cCurr).Name == "btnCancel")
						cCurr.Enabled = !bFlag;
					else
						((Button)cCurr).Enabled = bFlag;
				}
				// Recursion reaches the controls inside the gbPRI group box, which matches none of
				// the types above itself.
				SetReadOnly(cCurr.Controls, bFlag);
			}

			// Every SetReadOnly pass resets the dirty flag: entering edit mode marks data as
			// changed, so Cancel right after Edit still asks for confirmation, and returning to
			// read-only clears it.
			bDataChanged = !bFlag;
			editmode = !bFlag;
		}

		public void PopulateUI() 
		{
			// Reads only the first row. An empty table throws here, because this line sits outside
			// the try block.
			DataRow row = ds.Tables["FacilityAdminCensus"].Rows[0];
			
			// The casts to int throw if a column is DBNull or another numeric type. The empty
			// catch then leaves the remaining checkboxes at their previous state.
			try 
			{
				// Any stored value other than 1, such as 2, shows as unchecked.
				chkAllowTo.Checked = ((int)row["SendInsurance"] == 1 ? true : false);
				chkAllowFrom.Checked = ((int)row["ReceiveInsurance"] == 1 ? true : false);
				chkRestorative.Checked = ((int)row["Restorative"] == 1 ? true : false);
				chkAllowDiagTo.Checked = ((int)row["SendDiagnosis"] == 1 ? true : false);
				chkAllowDiagFrom.Checked = ((int)row["ReceiveDiagnosis"] == 1 ? true : false);
                chkUseParentRevenueCode.Checked = ((int)row["ParentRevCodeCoinsurance"] == 1 ? true : false);
                
			} 
			catch {}
			
		}
		/// <summary>
		/// Only unlocks the controls and reloads nothing, so the values shown stay those from the
		/// last load.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(this.Controls, false);
		}
	}
}
