/*
 * Lets a user with read-write access to security assignments edit panel permission levels for one
 * facility and group at a time. Initialize checks that access and calls ResetData, which loads the
 * shared dataset ds and binds the three combos. btnGo stores the combo choices in SavedFacility
 * and SavedGroup and calls BuildControls(true), which fetches that pair's PanelSecurity rows,
 * filters them into PanelSecurity2 and shows one AccessAssignmentControl per row. Events from
 * those row controls turn on edit mode, and btnSave sends only the changed levels before reloading
 * everything. While there are unsaved edits, changing any selection first asks whether to discard
 * them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using Velreto.Client.Common;

namespace Velreto.Client.Admin {
	/// <summary>
	/// Assigns panel permissions to a group within a facility.
	/// </summary>
	public class PanelGroupPermissionAdmin : Velreto.Client.Common.CustomUserControl {
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.CustomComboBox cmbFacility;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.CustomComboBox cmbGroup;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private Velreto.Client.Common.CustomComboBox cmbModule;
		private Velreto.Client.Common.VelretoButton btnReadOnly;
		private Velreto.Client.Common.VelretoButton btnReadWrite;
		private Velreto.Client.Common.VelretoButton btnNoAccess;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Holds the tables returned by GetAccessAssignments plus FieldStat, PanelSecurity and
		/// PanelSecurity2, which are added later; all filtering and lookups in this control read
		/// from it.
		/// </summary>
		private System.Data.DataSet ds;
		/// <summary>
		/// Kept false while Initialize, save or the copy reload rebinds or resets the combos, so
		/// their SelectedIndexChanged handlers ignore those changes.
		/// </summary>
		private bool Initialized = false;
		/// <summary>
		/// Turned on by row-control events and off by every rebuild; it decides whether discard
		/// prompts appear and whether Save does anything.
		/// </summary>
		private bool EditMode = false;
		/// <summary>
		/// The facility and group in use, set by Go or by a confirmed combo change; they go to
		/// server calls and new row controls and are used to restore the combos.
		/// </summary>
		private int SavedGroup = 0;
		private int SavedFacility = 0;
		/// <summary>
		/// Module used in the last build; 0 means the "All" entry at index 0.
		/// </summary>
		private int SavedModule = 0;
		private System.Windows.Forms.CheckBox chkNotSet;
		/// <summary>
		/// Checkbox state at the last build, so the handler can skip a rebuild when the box is set
		/// back to this value.
		/// </summary>
		private bool ShowNotSet = false;
		private Velreto.Client.Common.VelretoButton btnCopyGroup;
        private Velreto.Client.Common.VelretoButton btnGroupPermissions;
		private Velreto.Client.Common.VelretoButton btnGo;
		private System.ComponentModel.Container components = null;

		public PanelGroupPermissionAdmin() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Lets the parent ask whether unsaved edits exist.
		/// </summary>
		public bool CheckEditMode() {
			return EditMode;
		}

		/// <summary>
		/// Keeps Save and Cancel enabled only while there are unsaved edits.
		/// </summary>
		private void SetEditMode(bool SetValue){
			EditMode = SetValue;
			btnSave.Enabled = SetValue;
			btnCancel.Enabled = SetValue;
		}

		//main initialization method - called from parent by public interface method
		public void Initialize() {
			// Initialized stays false until the end, so binding the combos and setting their first
			// index below does not run the change handlers; SavedFacility and SavedGroup are set
			// only later, by Go.
			Cursor.Current = Cursors.WaitCursor;
			SetEditMode(false);
			Initialized = false;

			//check user for correct permissions
			if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Security Assignments","",0,true) != (int)AccessLevel.READ_WRITE){
				// Any level below READ_WRITE hides the control and leaves Initialized false, so
				// the combo and checkbox handlers stay inactive.
				this.Visible=false;
				return;
			}
			this.Visible = true;

			chkNotSet.Checked = false;

			//populate drop-downs etc.
			ResetData();
			// A combo gets a first selection only when its table has rows; otherwise it stays at
			// -1 and BuildControls returns before adding any rows.
			if(ds.Tables["Group"].Rows.Count > 0)
				cmbGroup.SelectedIndex = 0;

			if(ds.Tables["Facility"].Rows.Count > 0)
				cmbFacility.SelectedIndex = 0;
			
			this.Visible=true;
			// The permissions box and the copy and view buttons stay disabled until Go loads a
			// facility and group.
			groupBox1.Enabled = false;
			btnCopyGroup.Enabled = false;
			btnGroupPermissions.Enabled = false;

			Initialized = true;
			Cursor.Current = Cursors.Default;
		}

		//get data
		private void ResetData(){
			// Replaces ds entirely, so earlier FieldStat and PanelSecurity tables are dropped;
			// PanelSecurity is only refilled by a later BuildControls(true).
			Velreto.ServerProxy.UserAdmin ua = new Velreto.Server.UserAdmin();

			//this call gets a dataset with the following:
			//Group, Facility, xSecurityModule, xPanel (filtered on panels for editable modules)
			//This dataset is cached and all operations are done on the cached copy.
			ds = ua.GetAccessAssignments(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//create extra table used in calculations
			System.Data.DataTable dtField = new System.Data.DataTable("FieldStat");
			// FieldStat stores FieldExists values reported by row controls, keyed by panel, group
			// and facility, so not-set rows can reuse them later.
			dtField.Columns.Add(new System.Data.DataColumn("xPanelID", typeof(System.Int32)));
			dtField.Columns.Add(new System.Data.DataColumn("FieldExists", typeof(System.Int32)));
			dtField.Columns.Add(new System.Data.DataColumn("GroupID", typeof(System.Int32)));
			dtField.Columns.Add(new System.Data.DataColumn("OrgUnitID", typeof(System.Int32)));
			ds.Tables.Add(dtField);

			//bind the group combo
			cmbGroup.DataSource = ds.Tables["Group"];
			cmbGroup.DisplayMember = "GroupName";
			cmbGroup.ValueMember = "GroupID";

			//bind the facility combo
			cmbFacility.DataSource = ds.Tables["Facility"];
			cmbFacility.DisplayMember = "Name";
			cmbFacility.ValueMember = "OrgUnitID";

			// Overwrites the first module row's text with "All"; BuildControls treats index 0 as
			// "no module filter". At least one module row must exist.
			ds.Tables["xSecurityModule"].Rows[0]["Description"] = "All";
			cmbModule.DataSource = ds.Tables["xSecurityModule"];
			cmbModule.DisplayMember = "Description";
			cmbModule.ValueMember = "xSecurityModuleID";

		}

		//populate controls
		private void BuildControls(bool fetchagain){
			Cursor.Current = Cursors.WaitCursor;

			//clear panel of current controls
			panel1.SuspendLayout();

			// Always takes the control at index 0 because each removal shortens the collection; j
			// only counts the passes. Each removed control is disposed, and errors are ignored.
			for(int j = panel1.Controls.Count; j > 0; j--){
				try{ 
					System.Windows.Forms.Control ctrl = panel1.Controls[0];
					panel1.Controls.Remove(ctrl);
					ctrl.Dispose();
				}catch {}
			}
			panel1.Controls.Clear();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			// A rebuild throws away pending edits, so edit mode is cleared here.
			SetEditMode(false);

			//fetch list of all security levels
			if(fetchagain){
				//clear old dataset
				if(ds.Tables.Contains("PanelSecurity")){
					// Both tables are removed together, on the assumption that PanelSecurity2
					// exists whenever PanelSecurity does.
					ds.Tables.Remove(ds.Tables["PanelSecurity"]);
					ds.Tables.Remove(ds.Tables["PanelSecurity2"]);
				}

				groupBox1.Enabled = true;

				//refill PanelSecurity table
				Velreto.ServerProxy.UserAdmin ua = new Velreto.Server.UserAdmin();
				// The fetch uses SavedFacility and SavedGroup, not the current combo values.
				DataSet TmpDS = ua.GetAccessAssignments_Panels(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID,SavedFacility,SavedGroup,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

				//clone PanelSecurity to Panel Security2 to be used as filtered dataset
				DataTable dtPanel = TmpDS.Tables["PanelSecurity"].Clone();
				// The empty copy has the same schema and is keyed on xPanelID, so Rows.Find works
				// in the not-set pass and in btnSave; each panel may appear only once in it.
				dtPanel.TableName = "PanelSecurity2";
				dtPanel.PrimaryKey  = new DataColumn[] {dtPanel.Columns["xPanelID"]};
				// Keys Facility on OrgUnitID so the Rows.Find call below can look up the selected
				// facility.
				ds.Tables["Facility"].PrimaryKey  = new DataColumn[] {ds.Tables["Facility"].Columns["OrgUnitID"]};
				ds.Tables.Add(dtPanel);

				DataTable dtPermissions = TmpDS.Tables["PanelSecurity"];
				// A DataTable can belong to only one DataSet, so it is detached from TmpDS before
				// being added to ds.
				TmpDS.Tables.Remove(dtPermissions);
				ds.Tables.Add(dtPermissions);

				ds.Tables["PanelSecurity2"].Clear();
			}else{
				// Without a fetch, the cached PanelSecurity is reused and only the filtered copy
				// is emptied; the try covers the case where no fetch has happened yet.
				try{
					ds.Tables["PanelSecurity2"].Clear();
				}catch {}
			}



			string filterstr = "";
				if(cmbFacility.SelectedIndex == -1 || cmbGroup.SelectedIndex == -1){
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}

			//lookup facility enabled modules
			DataRow rowFac = ds.Tables["Facility"].Rows.Find((int)cmbFacility.SelectedValue);
			//get base records from PanelSecurity table
			filterstr = "xFieldID = 0 AND OrgUnitID = " + cmbFacility.SelectedValue.ToString();
			// The filter uses the combo values. For facility 7 and group 3 it reads "xFieldID = 0
			// AND OrgUnitID = 7 AND GroupID = 3". Rows with xFieldID above 0 only feed the
			// FieldExists flag.
			filterstr = filterstr + " AND GroupID = " + cmbGroup.SelectedValue.ToString();

			ShowNotSet = chkNotSet.Checked;
			bool carechart = false;
			bool orders = false;
			bool bothoff = false;

			// Unless the user name is "vendoraccess", module 16 is excluded when EnableOrders is
			// not 1, module 15 when EnableCareChart is not 1, and module 18 only when both are
			// off. The bool flags repeat these exclusions in the not-set pass.
			if (System.Convert.ToInt32(rowFac["EnableOrders"].ToString()) != 1 && ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToLower() != "vendoraccess") {
				filterstr = filterstr + " AND xSecurityModuleID <> 16";
				orders = true;
			}
			if (System.Convert.ToInt32(rowFac["EnableCareChart"].ToString()) != 1 && ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToLower() != "vendoraccess") {
				filterstr = filterstr + " AND xSecurityModuleID <> 15";
				carechart = true;
			}
			if (System.Convert.ToInt32(rowFac["EnableCareChart"].ToString()) != 1 && System.Convert.ToInt32(rowFac["EnableOrders"].ToString()) != 1 && ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToLower() != "vendoraccess") {
				filterstr = filterstr + " AND xSecurityModuleID <> 18";
				bothoff = true;
			}

			// Index 0 is "All", so only a later choice narrows the rows, and it is stored in
			// SavedModule.
			if(cmbModule.SelectedIndex > 0){
				filterstr = filterstr + " AND xSecurityModuleID = " + cmbModule.SelectedValue.ToString();
				SavedModule = (int)cmbModule.SelectedValue;
			}
			else
				SavedModule = 0;
			// Rows that match are copied into PanelSecurity2 in PanelName order.
			foreach(DataRowView drv in new DataView(ds.Tables["PanelSecurity"],filterstr,"PanelName",DataViewRowState.CurrentRows)){
				ds.Tables["PanelSecurity2"].ImportRow(drv.Row);
			}

			//if showing panels with none set, add the remaining rows from xPanel table with OrgUnitID and GroupID
			if(ShowNotSet){
				foreach(DataRow drv in ds.Tables["xPanel"].Rows) {
					// Each xPanel row that is not yet in PanelSecurity2, not in an excluded
					// module, and in SavedModule when one is set, becomes a new row with level 0
					// and xFieldID 0.
					if (ds.Tables["PanelSecurity2"].Rows.Find((int)drv["xPanelID"]) == null && !((int)drv["xSecurityModuleID"] == 16 & orders) && !((int)drv["xSecurityModuleID"] == 15 & carechart) && !((int)drv["xSecurityModuleID"] == 18 & bothoff)) {
						if(SavedModule == 0 || SavedModule == (int)drv["xSecurityModuleID"]) {
							DataRow NewRow = ds.Tables["PanelSecurity2"].NewRow();
							NewRow["OrgUnitID"] = SavedFacility;
							NewRow["GroupID"] = SavedGroup;
							NewRow["xPanelID"] = (int)drv["xPanelID"];
							NewRow["xFieldID"] = 0;
							NewRow["xSecurityLevel"] = 0;
							NewRow["PanelName"] = drv["PanelName"];
							NewRow["xSecurityModuleID"] = drv["xSecurityModuleID"];
							string findstr = "OrgUnitID = " + cmbFacility.SelectedValue.ToString();
							findstr = findstr + " AND GroupID = " + cmbGroup.SelectedValue.ToString();
							findstr = findstr + " AND xPanelID = " + drv["xPanelID"].ToString();
							// FieldExists comes from FieldStat when a row control has already
							// reported it. Otherwise it is 1 if PanelSecurity has any xFieldID
							// above 0 row for this facility, group and panel, and 0 if not.
							DataRow[] drows = ds.Tables["FieldStat"].Select(findstr, "", DataViewRowState.CurrentRows);
							if(drows.GetLength(0) == 0){
								findstr = "xFieldID > 0 AND OrgUnitID = " + cmbFacility.SelectedValue.ToString();
								findstr = findstr + " AND GroupID = " + cmbGroup.SelectedValue.ToString();
								findstr = findstr + " AND xPanelID = " + drv["xPanelID"].ToString();
								if(ds.Tables["PanelSecurity"].Select(findstr,"",DataViewRowState.CurrentRows).GetLength(0) > 0)
									NewRow["FieldExists"] = 1;
								else
									NewRow["FieldExists"] = 0;
							}
							else
								NewRow["FieldExists"] = (int)drows[0]["FieldExists"];

							// These added rows exist only in PanelSecurity2; they reach the server
							// only if Save finds that their level changed.
							ds.Tables["PanelSecurity2"].Rows.Add(NewRow);
						}
					}
				}
			}

			//create a view
			DataView PanelView = new DataView(ds.Tables["PanelSecurity2"],"","PanelName",DataViewRowState.CurrentRows);

			//rebuild controls on panel1
			panel1.SuspendLayout();
			// Each row is placed 25 pixels below the one before, so the fourth row sits at y 75.
			int i = 0;
			foreach(DataRowView drv in PanelView){
				AccessAssignmentControl aac = new AccessAssignmentControl();
				// The level passed here matches PanelSecurity2, which is the baseline btnSave
				// compares against.
				aac.Initialize((int)drv["xPanelID"], drv["PanelName"].ToString(), (int)drv["xSecurityLevel"], SavedGroup, SavedFacility,(int)drv["FieldExists"]);
				panel1.Controls.Add(aac);
				aac.Location = new System.Drawing.Point(0,i*25);
				aac.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				aac.Width = panel1.Width;
				// Both events turn on edit mode; field updates also record FieldExists.
				aac.OnUpdateSecurity += new AccessAssignmentControl.UpdateSecurityEventHandler(aac_OnUpdateSecurity);
				aac.OnUpdateField += new AccessAssignmentControl.UpdateFieldEventHandler(aac_OnUpdateField);
				i++;
			}
			panel1.ResumeLayout(false);
			panel1.PerformLayout();

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			// Disposes the designer container only on an explicit dispose.
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.label1 = new System.Windows.Forms.Label();
			this.cmbFacility = new Velreto.Client.Common.CustomComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkNotSet = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnNoAccess = new Velreto.Client.Common.VelretoButton();
			this.btnReadWrite = new Velreto.Client.Common.VelretoButton();
			this.btnReadOnly = new Velreto.Client.Common.VelretoButton();
			this.cmbModule = new Velreto.Client.Common.CustomComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnCopyGroup = new Velreto.Client.Common.VelretoButton();
			this.btnGroupPermissions = new Velreto.Client.Common.VelretoButton();
			this.btnGo = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Facility";
			// 
			// cmbFacility
			// 
			this.cmbFacility.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFacility.Location = new System.Drawing.Point(8, 32);
			this.cmbFacility.Name = "cmbFacility";
			this.cmbFacility.Size = new System.Drawing.Size(376, 21);
			this.cmbFacility.TabIndex = 0;
			this.cmbFacility.SelectedIndexChanged += new System.EventHandler(this.cmbFacility_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Group";
			// 
			// cmbGroup
			// 
			this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroup.Location = new System.Drawing.Point(8, 80);
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(376, 21);
			this.cmbGroup.TabIndex = 1;
			this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.groupBox1.Controls.Add(this.chkNotSet);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.btnSave);
			this.groupBox1.Controls.Add(this.btnCancel);
			this.groupBox1.Controls.Add(this.btnNoAccess);
			this.groupBox1.Controls.Add(this.btnReadWrite);
			this.groupBox1.Controls.Add(this.btnReadOnly);
			this.groupBox1.Controls.Add(this.cmbModule);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Location = new System.Drawing.Point(8, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 472);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Permissions";
			// 
			// chkNotSet
			// 
			this.chkNotSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkNotSet.AutoSize = true;
			this.chkNotSet.Location = new System.Drawing.Point(640, 42);
			this.chkNotSet.Name = "chkNotSet";
			this.chkNotSet.Size = new System.Drawing.Size(101, 17);
			this.chkNotSet.TabIndex = 4;
			this.chkNotSet.Text = "Show None Set";
			this.chkNotSet.CheckedChanged += new System.EventHandler(this.chkNotSet_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.AutoScroll = true;
			this.panel1.Location = new System.Drawing.Point(8, 80);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(768, 344);
			this.panel1.TabIndex = 5;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(610, 430);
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
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(696, 430);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnNoAccess
			// 
			this.btnNoAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNoAccess.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNoAccess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNoAccess.Icon = "";
			this.btnNoAccess.Location = new System.Drawing.Point(496, 38);
			this.btnNoAccess.Name = "btnNoAccess";
			this.btnNoAccess.ReadOnlyDisabled = false;
			this.btnNoAccess.Size = new System.Drawing.Size(120, 23);
			this.btnNoAccess.TabIndex = 3;
			this.btnNoAccess.Text = "Set All No Access";
			this.btnNoAccess.UseVisualStyleBackColor = false;
			this.btnNoAccess.Click += new System.EventHandler(this.btnNoAccess_Click);
			// 
			// btnReadWrite
			// 
			this.btnReadWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnReadWrite.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnReadWrite.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnReadWrite.Icon = "";
			this.btnReadWrite.Location = new System.Drawing.Point(370, 38);
			this.btnReadWrite.Name = "btnReadWrite";
			this.btnReadWrite.ReadOnlyDisabled = false;
			this.btnReadWrite.Size = new System.Drawing.Size(120, 23);
			this.btnReadWrite.TabIndex = 2;
			this.btnReadWrite.Text = "Set All Read-Write";
			this.btnReadWrite.UseVisualStyleBackColor = false;
			this.btnReadWrite.Click += new System.EventHandler(this.btnReadWrite_Click);
			// 
			// btnReadOnly
			// 
			this.btnReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnReadOnly.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnReadOnly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnReadOnly.Icon = "";
			this.btnReadOnly.Location = new System.Drawing.Point(244, 38);
			this.btnReadOnly.Name = "btnReadOnly";
			this.btnReadOnly.ReadOnlyDisabled = false;
			this.btnReadOnly.Size = new System.Drawing.Size(120, 23);
			this.btnReadOnly.TabIndex = 1;
			this.btnReadOnly.Text = "Set All Read Only";
			this.btnReadOnly.UseVisualStyleBackColor = false;
			this.btnReadOnly.Click += new System.EventHandler(this.btnReadOnly_Click);
			// 
			// cmbModule
			// 
			this.cmbModule.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModule.Location = new System.Drawing.Point(16, 40);
			this.cmbModule.Name = "cmbModule";
			this.cmbModule.Size = new System.Drawing.Size(192, 21);
			this.cmbModule.TabIndex = 0;
			this.cmbModule.SelectedIndexChanged += new System.EventHandler(this.cmbModule_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Module";
			// 
			// btnCopyGroup
			// 
			this.btnCopyGroup.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCopyGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCopyGroup.Icon = "";
			this.btnCopyGroup.Location = new System.Drawing.Point(456, 78);
			this.btnCopyGroup.Name = "btnCopyGroup";
			this.btnCopyGroup.ReadOnlyDisabled = false;
			this.btnCopyGroup.Size = new System.Drawing.Size(165, 23);
			this.btnCopyGroup.TabIndex = 3;
			this.btnCopyGroup.Text = "Copy Group Permissions";
			this.btnCopyGroup.UseVisualStyleBackColor = false;
			this.btnCopyGroup.Click += new System.EventHandler(this.btnCopyGroup_Click);
            // 
            // btnGroupPermissions
            // 
            this.btnGroupPermissions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGroupPermissions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnGroupPermissions.Icon = "";
            this.btnGroupPermissions.Location = new System.Drawing.Point(627, 78);
            this.btnGroupPermissions.Name = "btnGroupPermissions";
            this.btnGroupPermissions.ReadOnlyDisabled = false;
            this.btnGroupPermissions.Size = new System.Drawing.Size(165, 23);
            this.btnGroupPermissions.TabIndex = 4;
            this.btnGroupPermissions.Text = "View Group Permissions";
            this.btnGroupPermissions.UseVisualStyleBackColor = false;
            this.btnGroupPermissions.Click += new System.EventHandler(this.btnGroupPermissions_Click);
			// 
			// btnGo
			// 
			this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnGo.Icon = "change_24";
			this.btnGo.Location = new System.Drawing.Point(388, 72);
			this.btnGo.Name = "btnGo";
			this.btnGo.ReadOnlyDisabled = false;
			this.btnGo.Size = new System.Drawing.Size(34, 34);
			this.btnGo.TabIndex = 2;
			this.btnGo.UseVisualStyleBackColor = false;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// PanelGroupPermissionAdmin
			// 
			this.Controls.Add(this.btnGo);
            this.Controls.Add(this.btnGroupPermissions);
			this.Controls.Add(this.btnCopyGroup);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbGroup);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbFacility);
			this.Controls.Add(this.label1);
			this.Name = "PanelGroupPermissionAdmin";
			this.Size = new System.Drawing.Size(800, 600);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e) {
			// A committed group change clears the rows and disables the permissions box until Go
			// is pressed; if the user declines to discard, the combo is set back to SavedGroup.
			if(Initialized){
				if(EditMode){
					if(MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
						SavedGroup = (int)cmbGroup.SelectedValue;
						panel1.Controls.Clear();
						groupBox1.Enabled = false;
					}
					else
						cmbGroup.SelectedValue = SavedGroup;
				}
				else{
					SavedGroup = (int)cmbGroup.SelectedValue;
					panel1.Controls.Clear();
					groupBox1.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Any level change in a row control counts as an unsaved edit.
		/// </summary>
		private void aac_OnUpdateSecurity(Object AccessAssignmentControl, System.EventArgs UpdateArgs){
			SetEditMode(true);
		}

		/// <summary>
		/// Follows the same pattern as the group handler, but for the facility and SavedFacility.
		/// </summary>
		private void cmbFacility_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(Initialized){
				if(EditMode){
					if(MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
						SavedFacility = (int)cmbFacility.SelectedValue;
						panel1.Controls.Clear();
						groupBox1.Enabled = false;
					}
					else
						cmbFacility.SelectedValue = SavedFacility;
				}
				else{
					SavedFacility = (int)cmbFacility.SelectedValue;
					panel1.Controls.Clear();
					groupBox1.Enabled = false;
				}
			}
		}

		private void cmbModule_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(Initialized){
				// Skips the rebuild when the value equals SavedModule, as happens when the combo
				// is restored after a declined discard or after a reload.
				if((int)cmbModule.SelectedValue != SavedModule){
					if(EditMode){
						if(MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
							panel1.Controls.Clear();
							// Rebuilds from the cached PanelSecurity, with no server fetch.
							BuildControls(false);
						}
						else
							cmbModule.SelectedValue = SavedModule;
					}
					else{
						panel1.Controls.Clear();
						BuildControls(false);
					}
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e) {
			if(EditMode){
				if(MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
					// Rebuilding from cached PanelSecurity brings back the levels last loaded.
					BuildControls(false);
				}			
			}
		}

		private void btnReadOnly_Click(object sender, System.EventArgs e) {
			// Sets level 1 on the row controls currently shown, so only panels that pass the
			// module and not-set filters are affected.
			foreach(object ctrl in panel1.Controls){
				((AccessAssignmentControl) (Control) ctrl).SetSecurityLevel(1);
			}
		}

		private void btnReadWrite_Click(object sender, System.EventArgs e) {
			// Sets level 2 on the row controls currently shown.
			foreach(object ctrl in panel1.Controls){
				((AccessAssignmentControl) (Control) ctrl).SetSecurityLevel(2);
			}
		}

		private void btnNoAccess_Click(object sender, System.EventArgs e) {
			// Sets level 3 on the row controls currently shown.
			foreach(object ctrl in panel1.Controls){
				((AccessAssignmentControl) (Control) ctrl).SetSecurityLevel(3);
			}
		}

		/// <summary>
		/// Copies the control's FieldExists to the panel's base PanelSecurity row, when there is
		/// one, and to FieldStat, so a rebuild without a fetch shows the same flag.
		/// </summary>
		private void aac_OnUpdateField(Object AccessAssignmentCont, System.EventArgs UpdateArgs){
			AccessAssignmentControl aac = (AccessAssignmentControl)AccessAssignmentCont;
			int xPanelID = aac.xPanelID;
			string findstr = "xFieldID = 0 AND OrgUnitID = " + cmbFacility.SelectedValue.ToString();
			findstr = findstr + " AND GroupID = " + cmbGroup.SelectedValue.ToString();
			findstr = findstr + " AND xPanelID = " + xPanelID.ToString();
			DataRow[] rows = ds.Tables["PanelSecurity"].Select(findstr, "", DataViewRowState.CurrentRows);
			if(rows.GetLength(0) > 0){
				rows[0]["FieldExists"] = aac.FieldExists;
			}

			// FieldStat has no xFieldID column, so that clause is removed to make the filter work
			// as FieldStat's key.
			findstr = findstr.Replace("xFieldID = 0 AND ","");
			DataRow[] rows2 = ds.Tables["FieldStat"].Select(findstr, "", DataViewRowState.CurrentRows);
			if(rows2.GetLength(0) == 0){
				DataRow NewRow = ds.Tables["FieldStat"].NewRow();
				NewRow["xPanelID"] = aac.xPanelID;
				NewRow["FieldExists"] = aac.FieldExists;
				NewRow["GroupID"] = SavedGroup;
				NewRow["OrgUnitID"] = SavedFacility;
				ds.Tables["FieldStat"].Rows.Add(NewRow);
			}
			else{
				rows2[0]["FieldExists"] = aac.FieldExists;
			}

			SetEditMode(true);
		}

		private void chkNotSet_CheckedChanged(object sender, System.EventArgs e) {
			if(Initialized){
				// Comparing with ShowNotSet stops the handler from rebuilding again when the box
				// is set back after a declined discard.
				if(chkNotSet.Checked != ShowNotSet){
					if(EditMode){
						if(MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
							BuildControls(false);
						}			
						else
							chkNotSet.Checked = ShowNotSet;
					}
					else{
						BuildControls(false);
					}
				}
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e) {
			// Save does nothing unless there are unsaved edits.
			if (!EditMode) {
				return;
			}
				

			Cursor.Current = Cursors.WaitCursor;


			Velreto.ServerProxy.UserAdmin ua = new Velreto.Server.UserAdmin();
			// Sends one server call for each shown panel whose level differs from its
			// PanelSecurity2 baseline, using SavedFacility and SavedGroup.
			foreach(object ctrl in panel1.Controls){
				AccessAssignmentControl aac = (AccessAssignmentControl)(Control) ctrl;
				//exclude exceptions if the level has not changed  (result in extra traffic)
				if ((int)ds.Tables["PanelSecurity2"].Rows.Find(aac.xPanelID)["xSecurityLevel"] != aac.xSecurityLevel)
					ua.SetAccessAssignmentPanelSecurity(aac.xPanelID,aac.xSecurityLevel,SavedFacility, SavedGroup, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}

			// Turns the handlers off while the combos are restored, then refetches so the new
			// levels become the baseline.
			Initialized = false;
			ResetData();
			cmbFacility.SelectedValue = SavedFacility;
			cmbGroup.SelectedValue = SavedGroup;
			cmbModule.SelectedValue = SavedModule;
			BuildControls(true);
			Initialized = true;
			Cursor.Current = Cursors.Default;
		}

		private void btnCopyGroup_Click(object sender, System.EventArgs e) {
			// Copying is blocked while edits are pending because the reload after a copy would
			// discard them.
			if(EditMode){
				MessageBox.Show("You must save or cancel your work before copying Group Permissions.");
			}
			else{
				FormCopyGroupSecurity FGS = new FormCopyGroupSecurity();
				// After a successful copy, the cached dataset is reloaded and the controls for the
				// saved selection are rebuilt.
				FGS.Initialize(ds,SavedGroup);
				FGS.StartPosition = FormStartPosition.CenterParent;
				FGS.ShowDialog(ParentForm);
				if(FGS.Saved == 1){
					Cursor.Current = Cursors.WaitCursor;
					Initialized = false;
					ResetData();
					cmbFacility.SelectedValue = SavedFacility;
					cmbGroup.SelectedValue = SavedGroup;
					cmbModule.SelectedValue = SavedModule;
					BuildControls(true);
					Initialized = true;
					Cursor.Current = Cursors.Default;
				}
			}
		}

        private void btnGroupPermissions_Click(object sender, EventArgs e)
        {
            FormViewGroupPermissions FVGP = new FormViewGroupPermissions();
            // Shows the saved facility and group, which match the combos unless a discard was
            // declined.
            FVGP.Initialize(SavedGroup, SavedFacility);
            FVGP.Text = "View Group Permissions";
            FVGP.StartPosition = FormStartPosition.CenterParent;
            FVGP.ShowDialog(this.ParentForm);
        }

		private void btnGo_Click(object sender, System.EventArgs e) {
			if(Initialized){
				// The copy and view buttons are enabled before the discard prompt, so they stay
				// enabled even if the user declines.
				btnGroupPermissions.Enabled = true;
				btnCopyGroup.Enabled = true;
				if(EditMode){
					if(MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes){
						// The combo values are stored before BuildControls(true), because the
						// fetch reads SavedFacility and SavedGroup.
						SavedFacility = (int)cmbFacility.SelectedValue;
						SavedGroup = (int)cmbGroup.SelectedValue;
						BuildControls(true);
					}
				}
				else{
					SavedFacility = (int)cmbFacility.SelectedValue;
					SavedGroup = (int)cmbGroup.SelectedValue;
					BuildControls(true);
				}
			}
		}
	}
}
