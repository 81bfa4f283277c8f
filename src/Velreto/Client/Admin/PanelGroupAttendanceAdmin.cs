/*
 * Windows Forms panel for maintaining group attendance types and the sessions under each type,
 * shown only to users with read-write access. Initialize loads both tables from the server and
 * binds the type list. It also binds a session list filtered by the selected type, selects the
 * previous entries again by ID and locks every field. The Add, Edit and Delete buttons only record
 * an Action; picking "Group Type" or "Group Session" from their shared context menu then deletes
 * at once or unlocks the matching group box. Save sends one row to the server and reloads through
 * Initialize, and both Cancel and moving the list selection ask before dropping edits.
 */
#region System Imports

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

#region Client Imports

using Velreto.Client.Common;
using Velreto.ServerProxy;

#endregion

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Action and Type together decide what mnu_Click and btnSave_Click do, while iTypeValue and
	/// iSessionValue survive reloads so that Initialize can select the same entries again.
	/// </summary>
	public class PanelGroupAttendanceAdmin : CustomUserControl, iFacilitySetup
	{
		private Label lblGroupType;
		private Label lblGroupSession;
		private ListBox lstType;
		private ListBox lstSession;
		private GroupBox grpType;
		private GroupBox grpSession;
		private MenuButton btnAdd;
		private MenuButton btnEdit;
		private MenuButton btnDelete;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private Label lblTypeDesc;
		private TextBox txtTypeDesc;
		private Label lblCode;
		private TextBox txtCode;
		private Label lblSessionDesc;
		private TextBox txtSessionDesc;
		private Label lblTime;
		private TextBox txtDefaultTime;
		private Label lblBuildingRoom;
		private TextBox txtBuildingRoom;
		private ContextMenu cmnuAddEdit;
		private MenuItem mnuGroupType;
		private MenuItem mnuGroupSession;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True while a group box is unlocked; only SetReadOnly sets it, and Cancel and the list
		/// handlers read it to decide whether to ask about discarding changes.
		/// </summary>
		private bool editmode;
		private DataSet ds;
		/// <summary>
		/// A new instance is created before each server call.
		/// </summary>
		private Velreto.Server.Maintenance m;
		/// <summary>
		/// One of "Add", "Edit" or "Delete", set by the buttons and reset to empty by Initialize.
		/// </summary>
		private string Action = "";
		/// <summary>
		/// Caption of the menu item last picked; any value other than "Group Type" is treated as a
		/// session by IsValid and btnSave_Click.
		/// </summary>
		private string Type = "";
		/// <summary>
		/// List position last accepted by the selection handler, used to spot real moves and to
		/// step back when the user keeps an edit.
		/// </summary>
		private int iTypeIndex;
		/// <summary>
		/// ID of the selected type; 0 means nothing to select again after a reload.
		/// </summary>
		private int iTypeValue;
		private int iSessionIndex;
		private int iSessionValue;
		/// <summary>
		/// Stays false while Initialize rebinds the lists, so the selection events raised during
		/// binding are ignored.
		/// </summary>
		private bool bInitialized = false;
		/// <summary>
		/// Outgoing table whose columns are the ones btnSave_Click fills; a type row and a session
		/// row differ by ParentID.
		/// </summary>
		private DataTable dt;
		private DataRow drFinal;
		private DataSet dsFinal;
		private CheckBox chkClinical;
		private CheckBox chkBillable;
		private CheckBox chkBillableWeekly;
		/// <summary>
		/// True only while a handler puts the old index back.
		/// </summary>
		private bool bBack = false;

		

		public PanelGroupAttendanceAdmin()
		{
			InitializeComponent();

			dt = new DataTable("GroupAttendance");
			dt.Columns.Add("ID", typeof(Int32));
			dt.Columns.Add("ShortDesc", typeof(string));
			dt.Columns.Add("Code", typeof(string));
			dt.Columns.Add("DefaultTime", typeof(Int32));
			dt.Columns.Add("DefaultBuildingRoom", typeof(string));
			dt.Columns.Add("OrgUnitID", typeof(Int32));
			dt.Columns.Add("ParentID", typeof(Int32));
			dt.Columns.Add("BillableDaily", typeof(Int32));
			dt.Columns.Add("BillableWeekly", typeof(Int32));
			dt.Columns.Add("Clinical", typeof(Int32));
			dsFinal = new DataSet();
			dsFinal.Tables.Add(dt);
		}

		public bool EditMode
		{ get { return editmode; } }

		public bool Initialize()
		{
			SecurityContext sec = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Any access level below READ_WRITE hides the panel and returns false before any data
			// is loaded.
			if (sec.CheckAccess("Group Attendance Administration", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}

			this.Visible = true;

			// Get data and bind
			bInitialized = false;
			m = new Velreto.Server.Maintenance();
			// The returned DataSet must hold the tables xGroupAttendanceType and
			// xGroupAttendanceSession, because both are read by name below and in the type
			// handler.
			ds = m.GetFacilityAdmin_GroupAttendance(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			lstType.DataSource = ds.Tables["xGroupAttendanceType"];
			lstType.DisplayMember = "ShortDesc";
			lstType.ValueMember = "xGroupAttendanceID";

			// After a reload the previous selection is found again by ID, not by index, because
			// adding or deleting rows shifts the list positions.
			iTypeIndex = lstType.SelectedIndex;
			// Example: after a new type is saved the server returns its ID, say 42; if the row
			// with xGroupAttendanceID 42 sits at position 3, the loop selects index 3 and stores
			// it in iTypeIndex.
			if (iTypeValue != 0)
			{
				for (int i=0; i<lstType.Items.Count; i++)
				{
					if ((int)((DataTable) lstType.DataSource).Rows[i]["xGroupAttendanceID"] == iTypeValue)
					{
						lstType.SelectedIndex = i;
						iTypeIndex = i;
						break;
					}
				}
			}

			string sType = "0";
			try
			{
				// SelectedValue is null when the type list is empty, so ToString throws and the
				// empty catch leaves sType at "0".
				sType = lstType.SelectedValue.ToString();
			}
			catch
			{
			}

			// The session list shows only rows whose ParentID equals the selected type; with no
			// type selected sType stays "0", so the filter is "ParentID = 0" and the list holds no
			// sessions.
			lstSession.DataSource = new DataView(ds.Tables["xGroupAttendanceSession"], "ParentID = " + sType, "", DataViewRowState.CurrentRows);
			lstSession.DisplayMember = "ShortDesc";
			lstSession.ValueMember = "xGroupAttendanceID";

			iSessionIndex = lstSession.SelectedIndex;
			// Sessions are matched through the DataView because its positions are the filtered
			// list positions.
			if (iSessionValue != 0)
			{
				for (int i=0; i<lstSession.Items.Count; i++)
				{
					if ((int)((DataView) lstSession.DataSource)[i]["xGroupAttendanceID"] == iSessionValue)
					{
						lstSession.SelectedIndex = i;
						iSessionIndex = i;
						break;
					}
				}
			}

			// Prepare row data 
			Action = "";
			Type = "";
			// Leftover rows from a failed or earlier save are removed and their pending state
			// accepted, so the next save sends only its own row.
			dsFinal.Clear();
			dsFinal.AcceptChanges();

			// Clearing before populating keeps fields from an earlier selection from showing when
			// nothing is selected now.
			ClearType();
			ClearSession();
			PopulateType();
			PopulateSession();

			// Set read only state on all controls
			SetReadOnly(grpType.Controls, true);
			SetReadOnly(grpSession.Controls, true);

			// Check security
			sec.SetPanelSecurity(this.Controls, "Group Attendance Administration");

			bInitialized = true;
			return true;
		}

		/// <summary>
		/// Recursive function to iterate through groupbox controls and puts them in read-only state
		/// </summary>
		/// <param name="coll"></param>
		/// <param name="bFlag"></param>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			// Iterate
			foreach (Control ctrl in coll)
			{
				// The recursion into ctrl.Controls reaches controls nested at any depth; labels
				// and other control types are left as they are.
				if (ctrl is TextBox)
				{
					((TextBox) ctrl).ReadOnly = bFlag;
					((TextBox) ctrl).TabStop = !(bFlag);
				}

				if (ctrl is CheckBox)
				{
					((CheckBox) ctrl).Enabled = !(bFlag);
				}

				SetReadOnly(ctrl.Controls, bFlag);
			}

			// Enable/disable buttons
			btnAdd.Enabled = bFlag;
			btnEdit.Enabled = bFlag;
			btnDelete.Enabled = bFlag;
			btnSave.Enabled = !(bFlag);
			btnCancel.Enabled = !(bFlag);

			// Both group boxes share this flag, so unlocking either box puts the whole panel in
			// edit mode.
			editmode = !(bFlag);

			// Nothing to edit or delete when there are no group types
			if (lstType.Items.Count == 0)
			{
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
			}
		}

		/// <summary>
		/// Clears the controls on the group type panel
		/// </summary>
		private void ClearType()
		{
			txtTypeDesc.Text = "";
		}

		/// <summary>
		/// Clears the controls on the group session panel
		/// </summary>
		private void ClearSession()
		{
			txtCode.Text = "";
			txtSessionDesc.Text = "";
			txtDefaultTime.Text = "";
			txtBuildingRoom.Text = "";
			chkBillable.Checked = false;
			chkClinical.Checked = false;
			chkBillableWeekly.Checked = false;
		}

		/// <summary>
		/// Returns a value to determine if the current controls have valid values.
		/// </summary>
		/// <returns></returns>
		private bool IsValid()
		{
			// All problems are collected into one message. For example, a blank code and a default
			// time of "abc" show "Code Required" and "Invalid Default Time" in one box.
			bool bValid = true;
			string sMsg = "";

			if (Type == "Group Type")
			{
				if (txtTypeDesc.Text.Trim().Length == 0)
				{
					bValid = false;
					sMsg += "Short Description Required\n";
				}
			}
			else
			{
				if (txtCode.Text.Trim().Length == 0)
				{
					bValid = false;
					sMsg += "Code Required\n";
				}

				if (txtSessionDesc.Text.Trim().Length == 0)
				{
					bValid = false;
					sMsg += "Short Description Required\n";
				}

				// Default time may be left blank; it only has to parse as an int when something is
				// typed.
				if (txtDefaultTime.Text.Trim().Length > 0)
				{
					try
					{
						int.Parse(txtDefaultTime.Text.Trim());
					}
					catch
					{
						bValid = false;
						sMsg += "Invalid Default Time\n";
					}
				}
			}

			if (!(bValid))
				MessageBox.Show(sMsg, "Error: Group Attendance Administration");

			return bValid;
		}

		/// <summary>
		/// Populates the controls with the selected item's data
		/// </summary>
		private void PopulateType()
		{
			if (lstType.SelectedIndex > -1)
			{
				// lstType.Text is the displayed ShortDesc of the selected type.
				txtTypeDesc.Text = lstType.Text;
			}
		}

		/// <summary>
		/// Populates the controls with the selected item's data
		/// </summary>
		private void PopulateSession()
		{
			if (lstSession.SelectedIndex > -1)
			{
				txtSessionDesc.Text = lstSession.Text;
				// Session details come from the filtered DataView at the selected index, so the
				// index must refer to the current view and not to the underlying table.
				txtCode.Text = ((DataView) lstSession.DataSource)[lstSession.SelectedIndex].Row["Code"].ToString();
				// A DBNull default time converts to an empty string here.
				txtDefaultTime.Text = ((DataView) lstSession.DataSource)[lstSession.SelectedIndex].Row["DefaultTime"].ToString();
				txtBuildingRoom.Text = ((DataView) lstSession.DataSource)[lstSession.SelectedIndex].Row["DefaultBuildingRoom"].ToString();
				
				// The flags are stored as integers, and only the value 1 counts as checked.
				chkBillable.Checked = ((int) ((DataView) lstSession.DataSource)[lstSession.SelectedIndex].Row["BillableDaily"] == 1?true:false);
				chkBillableWeekly.Checked = ((int) ((DataView) lstSession.DataSource)[lstSession.SelectedIndex].Row["BillableWeekly"] == 1?true:false);
				chkClinical.Checked = ((int) ((DataView) lstSession.DataSource)[lstSession.SelectedIndex].Row["Clinical"] == 1?true:false);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblGroupType = new Label();
			this.lblGroupSession = new Label();
			this.lstType = new ListBox();
			this.lstSession = new ListBox();
			this.grpType = new GroupBox();
			this.txtTypeDesc = new TextBox();
			this.lblTypeDesc = new Label();
			this.grpSession = new GroupBox();
			this.chkBillableWeekly = new CheckBox();
			this.chkClinical = new CheckBox();
			this.chkBillable = new CheckBox();
			this.txtBuildingRoom = new TextBox();
			this.lblBuildingRoom = new Label();
			this.txtDefaultTime = new TextBox();
			this.lblTime = new Label();
			this.txtSessionDesc = new TextBox();
			this.lblSessionDesc = new Label();
			this.txtCode = new TextBox();
			this.lblCode = new Label();
			this.btnAdd = new Velreto.Client.Common.MenuButton();
			this.cmnuAddEdit = new System.Windows.Forms.ContextMenu();
			this.mnuGroupType = new System.Windows.Forms.MenuItem();
			this.mnuGroupSession = new System.Windows.Forms.MenuItem();
			this.btnEdit = new Velreto.Client.Common.MenuButton();
			this.btnDelete = new Velreto.Client.Common.MenuButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpType.SuspendLayout();
			this.grpSession.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblGroupType
			// 
			this.lblGroupType.AutoSize = true;
			this.lblGroupType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGroupType.Location = new System.Drawing.Point(8, 8);
			this.lblGroupType.Name = "lblGroupType";
			this.lblGroupType.Size = new System.Drawing.Size(79, 16);
			this.lblGroupType.TabIndex = 0;
			this.lblGroupType.Text = "GroupType";
			// 
			// lblGroupSession
			// 
			this.lblGroupSession.AutoSize = true;
			this.lblGroupSession.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGroupSession.Location = new System.Drawing.Point(413, 8);
			this.lblGroupSession.Name = "lblGroupSession";
			this.lblGroupSession.Size = new System.Drawing.Size(101, 16);
			this.lblGroupSession.TabIndex = 2;
			this.lblGroupSession.Text = "Group Session";
			// 
			// lstType
			// 
			this.lstType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left)));
			this.lstType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstType.ItemHeight = 16;
			this.lstType.Location = new System.Drawing.Point(11, 27);
			this.lstType.Name = "lstType";
			this.lstType.Size = new System.Drawing.Size(353, 196);
			this.lstType.TabIndex = 1;
			this.lstType.TabStop = false;
			this.lstType.SelectedValueChanged += new System.EventHandler(this.lstType_OnSelectedValueChanged);
			// 
			// lstSession
			// 
			this.lstSession.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left)));
			this.lstSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstSession.ItemHeight = 16;
			this.lstSession.Location = new System.Drawing.Point(416, 27);
			this.lstSession.Name = "lstSession";
			this.lstSession.Size = new System.Drawing.Size(371, 196);
			this.lstSession.TabIndex = 3;
			this.lstSession.TabStop = false;
			this.lstSession.SelectedValueChanged += new System.EventHandler(this.lstSession_OnSelectedValueChanged);
			// 
			// grpType
			// 
			this.grpType.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.grpType.Controls.Add(this.txtTypeDesc);
			this.grpType.Controls.Add(this.lblTypeDesc);
			this.grpType.Location = new Point(12, 273);
			this.grpType.Name = "grpType";
			this.grpType.Size = new Size(775, 80);
			this.grpType.TabIndex = 7;
			this.grpType.TabStop = false;
			this.grpType.Text = "Group Type";
			// 
			// txtTypeDesc
			// 
			this.txtTypeDesc.Location = new System.Drawing.Point(24, 40);
			this.txtTypeDesc.MaxLength = 50;
			this.txtTypeDesc.Name = "txtTypeDesc";
			this.txtTypeDesc.Size = new Size(472, 20);
			this.txtTypeDesc.TabIndex = 1;
			// 
			// lblTypeDesc
			// 
			this.lblTypeDesc.Location = new System.Drawing.Point(24, 24);
			this.lblTypeDesc.Name = "lblTypeDesc";
			this.lblTypeDesc.Size = new Size(128, 16);
			this.lblTypeDesc.TabIndex = 0;
			this.lblTypeDesc.Text = "Short Description";
			// 
			// grpSession
			// 
			this.grpSession.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.grpSession.Controls.Add(this.chkBillableWeekly);
			this.grpSession.Controls.Add(this.chkClinical);
			this.grpSession.Controls.Add(this.chkBillable);
			this.grpSession.Controls.Add(this.txtBuildingRoom);
			this.grpSession.Controls.Add(this.lblBuildingRoom);
			this.grpSession.Controls.Add(this.txtDefaultTime);
			this.grpSession.Controls.Add(this.lblTime);
			this.grpSession.Controls.Add(this.txtSessionDesc);
			this.grpSession.Controls.Add(this.lblSessionDesc);
			this.grpSession.Controls.Add(this.txtCode);
			this.grpSession.Controls.Add(this.lblCode);
			this.grpSession.Location = new Point(12, 364);
			this.grpSession.Name = "grpSession";
			this.grpSession.Size = new Size(775, 136);
			this.grpSession.TabIndex = 8;
			this.grpSession.TabStop = false;
			this.grpSession.Text = "Group Session";
			// 
			// chkBillableWeekly
			// 
			this.chkBillableWeekly.AutoSize = true;
			this.chkBillableWeekly.Location = new System.Drawing.Point(617, 50);
			this.chkBillableWeekly.Name = "chkBillableWeekly";
			this.chkBillableWeekly.Size = new System.Drawing.Size(98, 17);
			this.chkBillableWeekly.TabIndex = 10;
			this.chkBillableWeekly.Text = "Billable Weekly";
			this.chkBillableWeekly.UseVisualStyleBackColor = true;
			// 
			// chkClinical
			// 
			this.chkClinical.AutoSize = true;
			this.chkClinical.Location = new System.Drawing.Point(526, 80);
			this.chkClinical.Name = "chkClinical";
			this.chkClinical.Size = new System.Drawing.Size(59, 17);
			this.chkClinical.TabIndex = 9;
			this.chkClinical.Text = "Clinical";
			this.chkClinical.UseVisualStyleBackColor = true;
			// 
			// chkBillable
			// 
			this.chkBillable.AutoSize = true;
			this.chkBillable.Location = new System.Drawing.Point(526, 50);
			this.chkBillable.Name = "chkBillable";
			this.chkBillable.Size = new System.Drawing.Size(85, 17);
			this.chkBillable.TabIndex = 8;
			this.chkBillable.Text = "Billable Daily";
			this.chkBillable.UseVisualStyleBackColor = true;
			// 
			// txtBuildingRoom
			// 
			this.txtBuildingRoom.Location = new System.Drawing.Point(216, 96);
			this.txtBuildingRoom.MaxLength = 100;
			this.txtBuildingRoom.Name = "txtBuildingRoom";
			this.txtBuildingRoom.Size = new Size(280, 20);
			this.txtBuildingRoom.TabIndex = 7;
			// 
			// lblBuildingRoom
			// 
			this.lblBuildingRoom.Location = new System.Drawing.Point(216, 80);
			this.lblBuildingRoom.Name = "lblBuildingRoom";
			this.lblBuildingRoom.Size = new Size(232, 16);
			this.lblBuildingRoom.TabIndex = 6;
			this.lblBuildingRoom.Text = "Default Building/Room";
			// 
			// txtDefaultTime
			// 
			this.txtDefaultTime.Location = new System.Drawing.Point(24, 96);
			this.txtDefaultTime.MaxLength = 10;
			this.txtDefaultTime.Name = "txtDefaultTime";
			this.txtDefaultTime.Size = new Size(144, 20);
			this.txtDefaultTime.TabIndex = 5;
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(24, 80);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new Size(160, 16);
			this.lblTime.TabIndex = 4;
			this.lblTime.Text = "Default Time (in mins)";
			// 
			// txtSessionDesc
			// 
			this.txtSessionDesc.Location = new System.Drawing.Point(216, 48);
			this.txtSessionDesc.MaxLength = 50;
			this.txtSessionDesc.Name = "txtSessionDesc";
			this.txtSessionDesc.Size = new Size(280, 20);
			this.txtSessionDesc.TabIndex = 3;
			// 
			// lblSessionDesc
			// 
			this.lblSessionDesc.Location = new System.Drawing.Point(216, 32);
			this.lblSessionDesc.Name = "lblSessionDesc";
			this.lblSessionDesc.Size = new Size(240, 16);
			this.lblSessionDesc.TabIndex = 2;
			this.lblSessionDesc.Text = "Short Description";
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(24, 48);
			this.txtCode.MaxLength = 15;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new Size(144, 20);
			this.txtCode.TabIndex = 1;
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(24, 32);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new Size(120, 16);
			this.lblCode.TabIndex = 0;
			this.lblCode.Text = "Code";
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.ContextMenu = this.cmnuAddEdit;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(12, 232);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = true;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// cmnuAddEdit
			// 
			this.cmnuAddEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuGroupType,
            this.mnuGroupSession});
			// 
			// mnuGroupType
			// 
			this.mnuGroupType.Index = 0;
			this.mnuGroupType.Text = "Group Type";
			this.mnuGroupType.Click += new System.EventHandler(this.mnu_Click);
			// 
			// mnuGroupSession
			// 
			this.mnuGroupSession.Index = 1;
			this.mnuGroupSession.Text = "Group Session";
			this.mnuGroupSession.Click += new System.EventHandler(this.mnu_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.ContextMenu = this.cmnuAddEdit;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(93, 232);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 5;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.ContextMenu = this.cmnuAddEdit;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(174, 232);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.btnDelete.ReadOnlyDisabled = false;
			this.btnDelete.Size = new System.Drawing.Size(85, 26);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(621, 506);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 9;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(707, 506);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelGroupAttendanceAdmin
			// 
			this.AccessibleName = "Group Attendance Administration";
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.grpSession);
			this.Controls.Add(this.grpType);
			this.Controls.Add(this.lstSession);
			this.Controls.Add(this.lstType);
			this.Controls.Add(this.lblGroupSession);
			this.Controls.Add(this.lblGroupType);
			this.Name = "PanelGroupAttendanceAdmin";
			this.Size = new System.Drawing.Size(795, 560);
			this.grpType.ResumeLayout(false);
			this.grpType.PerformLayout();
			this.grpSession.ResumeLayout(false);
			this.grpSession.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Only the action is recorded; the work happens in mnu_Click once a menu item is
			// chosen.
			Action = "Add";
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			Action = "Edit";
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			Action = "Delete";
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			int rtn;

			if (IsValid())
			{
				// The row is added to dt before its columns are filled, so dsFinal carries exactly
				// this one row to the server; Initialize clears dsFinal afterwards so rows never
				// pile up between saves.
				drFinal = dt.NewRow();
				dt.Rows.Add(drFinal);

				// Row data
				if (Action == "Add")
				{
					drFinal["ID"] = 0;
				}
				else if (Type == "Group Type")
				{
					// The ID comes from the type list or the session list depending on which menu
					// item opened the edit.
					drFinal["ID"] = (int)lstType.SelectedValue;
				}
				else
				{
					drFinal["ID"] = (int)lstSession.SelectedValue;
				}

				// A group type is stored with ParentID 0; a session takes the selected type's ID
				// as its parent, so a session cannot be saved with no type selected.
				if (Type == "Group Type") 
				{
					drFinal["ParentID"] = 0; 
					drFinal["ShortDesc"] = txtTypeDesc.Text;
				}
				else
				{
					drFinal["ParentID"] = (int)lstType.SelectedValue;
					drFinal["ShortDesc"] = txtSessionDesc.Text;
				}
				
				// The row is stamped with the same org unit that Initialize loaded data for.
				drFinal["OrgUnitID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
				drFinal["Code"] = txtCode.Text;
				// A blank or non-numeric default time is sent as DBNull rather than 0. IsValid has
				// already rejected non-numeric text, so in practice only an empty box reaches the
				// catch.
				try
				{
					drFinal["DefaultTime"] = int.Parse(txtDefaultTime.Text);
				}
				catch
				{
					drFinal["DefaultTime"] = System.DBNull.Value;
				}
				
				drFinal["DefaultBuildingRoom"] = txtBuildingRoom.Text;
				// Flags go out as 1 or 0, matching PopulateSession, which counts only 1 as
				// checked.
				drFinal["BillableDaily"] = this.chkBillable.Checked ? 1 : 0;
				drFinal["BillableWeekly"] = this.chkBillableWeekly.Checked ? 1 : 0;
				drFinal["Clinical"] = this.chkClinical.Checked ? 1 : 0;
				
				m = new Velreto.Server.Maintenance();			
				rtn = m.SetFacilityAdmin_GroupAttendance(dsFinal, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// The server returns the saved row's ID, which is kept so that Initialize can
				// select the same entry again after reloading; zero or less counts as failure and
				// the panel keeps its edits.
				if (rtn > 0)
				{
					if (Type == "Group Type")
					{
						iTypeValue = rtn;
					}
					else
					{
						iSessionValue = rtn;
					}
					Initialize();
				}
				else
				{
					// Removing the unsent row means a second attempt at Save sends a single row,
					// not two.
					dsFinal.Clear();
					MessageBox.Show("There was a problem saving your changes.", "Error: Group Attendance Administration");	
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Leaving edit mode asks for confirmation; in read-only mode Cancel simply reloads.
			if (editmode && MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			else
				Initialize();
		}

		/// <summary>
		/// The menu item's Text drives everything that follows, so the strings "Group Type" and
		/// "Group Session" must match the menu captions exactly. Action is set by whichever button
		/// opened the menu.
		/// </summary>
		private void mnu_Click(object sender, System.EventArgs e)
		{
			// Type is stored before the checks below, so it is already set even when a check
			// returns early.
			Type = ((MenuItem)sender).Text;
			if (Type == "Group Type")
			{
				// Control validation
				if (Action == "Add")
				{
					ClearType();
					ClearSession();
				}
				else if (lstType.SelectedIndex < 0)
				{
					MessageBox.Show("Please select a valid group type.");
					return;
				}

				// A delete goes to the server at once without entering edit mode; the first
				// argument is 0 for a type and 1 for a session, and a result of 0 means success.
				if (Action == "Delete")
				{
					// Delete can take place immediately
					if (DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						m = new Velreto.Server.Maintenance();
						if (m.DeleteGroupAttendance(0, (int)lstType.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0)
						{
							this.Initialize();
						}
						else
						{
							MessageBox.Show("There was an error deleting the item.");
						}
					}
				}
				else
				{
					// Only the type box is unlocked; the session fields stay read-only, and Save
					// later uses Type to build a type row.
					SetReadOnly(grpType.Controls, false);
					txtTypeDesc.Focus();
				}
			}
			else
			{
				// Control validation
				if (Action == "Add")
				{
					ClearSession();
					// A new session needs a selected type, because btnSave_Click takes its
					// ParentID from lstType.
					if (lstType.SelectedIndex < 0)
					{
						MessageBox.Show("Please select a valid group type.");
						return;
					}
				}
				else if (lstSession.SelectedIndex < 0)
				{
					MessageBox.Show("Please select a valid group session.");
					return;
				}

				if (Action == "Delete")
				{
					// Delete can take place immediately
					if (DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						m = new Velreto.Server.Maintenance();
						if (m.DeleteGroupAttendance(1, (int)lstSession.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0)
						{
							this.Initialize();
						}
						else
						{
							MessageBox.Show("There was an error deleting the item.");
						}
					}
				}
				else
				{
					// Only the session box is unlocked, and focus starts on the code field.
					SetReadOnly(grpSession.Controls, false);
					txtCode.Focus();
				}
			}
		}

		/// <summary>
		/// Handles a move in the type list: after any discard prompt it filters the sessions for
		/// the new type, refills both boxes and locks them.
		/// </summary>
		private void lstType_OnSelectedValueChanged(object sender, System.EventArgs e)
		{
			if (!bBack)
			{
				if (bInitialized)
				{
					// Setting DataSource or SelectedIndex raises this event as well, so the stored
					// index screens out changes that do not move the selection.
					if (lstType.SelectedIndex != iTypeIndex)
					{
						if (editmode && MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							// bBack stops the reset to the old index from re-entering this handler
							// and asking the discard question a second time.
							bBack = true;
							lstType.SelectedIndex = iTypeIndex;
							bBack = false;
							return;
						}

						iTypeIndex = lstType.SelectedIndex;
						// Remembering the ID lets Initialize select this type again after a later
						// reload.
						iTypeValue = (int)lstType.SelectedValue;
						// A new type starts with no session remembered, and the session list is
						// filtered again by the type's ID.
						iSessionIndex = 0;
						iSessionValue = 0;
						// Example: for type ID 42 the filter is "ParentID = 42", so only that
						// type's sessions are listed.
						lstSession.DataSource = new DataView(ds.Tables["xGroupAttendanceSession"], "ParentID = " + iTypeValue.ToString(), "", DataViewRowState.CurrentRows);
						
						ClearType();
						ClearSession();
						PopulateType();
						PopulateSession();

						SetReadOnly(grpType.Controls, true);
						SetReadOnly(grpSession.Controls, true);
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as the type handler, but the type list and its fields stay as they are.
		/// </summary>
		private void lstSession_OnSelectedValueChanged(object sender, System.EventArgs e)
		{
			if (!bBack)
			{
				if (bInitialized)
				{
					if (lstSession.SelectedIndex != iSessionIndex)
					{
						if (editmode && MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							bBack = true;
							lstSession.SelectedIndex = iSessionIndex;
							bBack = false;
							return;
						}
					
						iSessionIndex = lstSession.SelectedIndex;
						// Remembering the ID lets Initialize select this session again after a
						// save elsewhere reloads the data.
						iSessionValue = (int) lstSession.SelectedValue;
						
						ClearSession();
						PopulateSession();

						// Moving to a different entry always leaves edit mode, so any open edit is
						// dropped once the user has agreed to discard it.
						SetReadOnly(grpType.Controls, true);
						SetReadOnly(grpSession.Controls, true);
					}
				}
			}
		}
	}
}
