/*
 * Lets an administrator look up the stored permissions of one user at one facility, narrowed by
 * group, module and panel and shown in a read-only grid. Initialize runs PopulateUI, which fetches
 * the lookup tables through objUA with a key from the cached SecurityContext, adds "All" and blank
 * rows, binds each combo to a sorted copy and builds the grid's column styles once. btnGo_Click
 * checks IsValid, fetches permission rows only when the selection has changed, turns the
 * checkboxes into a DataView row filter and binds the result. Changing the module refilters the
 * panel combo once bInitialized is set, and the nested column class colours each cell by access
 * level.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for FormViewUserPermissions.
	/// </summary>
	public class FormViewUserPermissions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Velreto.Client.Common.VelretoButton btnGo;
		private System.Windows.Forms.CheckBox chkReadWrite;
		private System.Windows.Forms.CheckBox chkNoAccess;
		private System.Windows.Forms.CheckBox chkReadOnly;
		private System.Windows.Forms.CheckBox chkNotSet;
        private System.Windows.Forms.CheckBox chkEffectivePermOnly;
        private System.Windows.Forms.CheckBox chkShowFields;
        private Velreto.Client.Common.VelretoButton btnClose;
        /// <summary>
        /// Server-side admin object used both for the lookup fetch in PopulateUI and for the
        /// permission query in btnGo_Click.
        /// </summary>
        private Velreto.Server.UserAdmin objUA = new UserAdmin();
        /// <summary>
        /// Holds the lookup tables Group, Module, Panel, Facility and User after PopulateUI has
        /// added the SortName column and the extra rows. It is never bound directly, so
        /// cmbModule_SelectedIndexChanged can take a fresh copy of Panel each time.
        /// </summary>
        private DataSet dsPermissions;
        /// <summary>
        /// Starts empty; it is filled by the first GO whose selection differs from the iCurr
        /// fields.
        /// </summary>
        private DataSet ds = new DataSet();
		private Velreto.Client.Common.CustomComboBox cmbUser;
		private Velreto.Client.Common.CustomComboBox cmbGroup;
		private Velreto.Client.Common.CustomComboBox cmbModule;
		private Velreto.Client.Common.CustomComboBox cmbPanel;
		private Velreto.Client.Common.CustomComboBox cmbFacility;
		private Velreto.Client.Common.DataGridCustom dgUserPerm;
		/// <summary>
		/// Selection used for the last server fetch into ds. It is compared in btnGo_Click to skip
		/// repeat queries.
		/// </summary>
		private int iCurrUser;
		/// <summary>
		/// These four play the same role as iCurrUser for the facility, group, panel and module
		/// combos.
		/// </summary>
		private int iCurrFacility;
		private int iCurrGroup;
		private int iCurrPanel;
		private int iCurrModule;
		/// <summary>
		/// False until Initialize has bound the combos, and read only by
		/// cmbModule_SelectedIndexChanged.
		/// </summary>
		private bool bInitialized;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls. The combos stay empty until Initialize is called, and the
		/// casts of SelectedValue in btnGo_Click need that bound data.
		/// </summary>
		public FormViewUserPermissions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewUserPermissions));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkReadWrite = new System.Windows.Forms.CheckBox();
            this.chkNoAccess = new System.Windows.Forms.CheckBox();
            this.chkReadOnly = new System.Windows.Forms.CheckBox();
            this.chkNotSet = new System.Windows.Forms.CheckBox();
            this.chkEffectivePermOnly = new System.Windows.Forms.CheckBox();
            this.chkShowFields = new System.Windows.Forms.CheckBox();
            this.cmbFacility = new Velreto.Client.Common.CustomComboBox();
            this.cmbPanel = new Velreto.Client.Common.CustomComboBox();
            this.cmbModule = new Velreto.Client.Common.CustomComboBox();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.cmbUser = new Velreto.Client.Common.CustomComboBox();
            this.dgUserPerm = new Velreto.Client.Common.DataGridCustom();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgUserPerm)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "User";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Group";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(232, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Module";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(384, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Panel";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(232, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Facility";
            // 
            // chkReadWrite
            // 
            this.chkReadWrite.BackColor = System.Drawing.SystemColors.Control;
            this.chkReadWrite.Checked = true;
            this.chkReadWrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReadWrite.ForeColor = System.Drawing.Color.Green;
            this.chkReadWrite.Location = new System.Drawing.Point(16, 104);
            this.chkReadWrite.Name = "chkReadWrite";
            this.chkReadWrite.Size = new System.Drawing.Size(104, 24);
            this.chkReadWrite.TabIndex = 10;
            this.chkReadWrite.Text = "Read-Write";
            this.chkReadWrite.UseVisualStyleBackColor = false;
            // 
            // chkNoAccess
            // 
            this.chkNoAccess.Checked = true;
            this.chkNoAccess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoAccess.ForeColor = System.Drawing.Color.Red;
            this.chkNoAccess.Location = new System.Drawing.Point(128, 104);
            this.chkNoAccess.Name = "chkNoAccess";
            this.chkNoAccess.Size = new System.Drawing.Size(104, 24);
            this.chkNoAccess.TabIndex = 11;
            this.chkNoAccess.Text = "No Access";
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.Checked = true;
            this.chkReadOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReadOnly.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.chkReadOnly.Location = new System.Drawing.Point(16, 128);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(104, 24);
            this.chkReadOnly.TabIndex = 12;
            this.chkReadOnly.Text = "Read-Only";
            // 
            // chkNotSet
            // 
            this.chkNotSet.ForeColor = System.Drawing.Color.Red;
            this.chkNotSet.Location = new System.Drawing.Point(128, 128);
            this.chkNotSet.Name = "chkNotSet";
            this.chkNotSet.Size = new System.Drawing.Size(104, 24);
            this.chkNotSet.TabIndex = 13;
            this.chkNotSet.Text = "None Set";
            // 
            // chkEffectivePermOnly
            // 
            this.chkEffectivePermOnly.Location = new System.Drawing.Point(280, 104);
            this.chkEffectivePermOnly.Name = "chkEffectivePermOnly";
            this.chkEffectivePermOnly.Size = new System.Drawing.Size(200, 24);
            this.chkEffectivePermOnly.TabIndex = 14;
            this.chkEffectivePermOnly.Text = "Include Overridden Permissions";
            // 
            // chkShowFields
            // 
            this.chkShowFields.Location = new System.Drawing.Point(280, 128);
            this.chkShowFields.Name = "chkShowFields";
            this.chkShowFields.Size = new System.Drawing.Size(104, 24);
            this.chkShowFields.TabIndex = 15;
            this.chkShowFields.Text = "Show Fields";
            // 
            // cmbFacility
            // 
            this.cmbFacility.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacility.Location = new System.Drawing.Point(232, 24);
            this.cmbFacility.Name = "cmbFacility";
            this.cmbFacility.Size = new System.Drawing.Size(344, 21);
            this.cmbFacility.TabIndex = 9;
            // 
            // cmbPanel
            // 
            this.cmbPanel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.Location = new System.Drawing.Point(384, 72);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(192, 21);
            this.cmbPanel.TabIndex = 7;
            // 
            // cmbModule
            // 
            this.cmbModule.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModule.Location = new System.Drawing.Point(232, 72);
            this.cmbModule.Name = "cmbModule";
            this.cmbModule.Size = new System.Drawing.Size(128, 21);
            this.cmbModule.TabIndex = 5;
            this.cmbModule.SelectedIndexChanged += new System.EventHandler(this.cmbModule_SelectedIndexChanged);
            // 
            // cmbGroup
            // 
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(16, 72);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(200, 21);
            this.cmbGroup.TabIndex = 3;
            // 
            // cmbUser
            // 
            this.cmbUser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Location = new System.Drawing.Point(16, 24);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(200, 21);
            this.cmbUser.TabIndex = 1;
            // 
            // dgUserPerm
            // 
            this.dgUserPerm.AllowSorting = false;
            this.dgUserPerm.BackColor = System.Drawing.Color.White;
            this.dgUserPerm.BackgroundColor = System.Drawing.Color.White;
            this.dgUserPerm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgUserPerm.CaptionVisible = false;
            this.dgUserPerm.DataMember = "";
            this.dgUserPerm.EpisodeNumber = "";
            this.dgUserPerm.FlatMode = true;
            this.dgUserPerm.ForeColor = System.Drawing.Color.Black;
            this.dgUserPerm.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgUserPerm.Location = new System.Drawing.Point(16, 168);
            this.dgUserPerm.MultipleEpisodes = false;
            this.dgUserPerm.MultiSelect = false;
            this.dgUserPerm.Name = "dgUserPerm";
            this.dgUserPerm.PanelName = "";
            this.dgUserPerm.ParentRowsVisible = false;
            this.dgUserPerm.ReadOnly = true;
            this.dgUserPerm.RowHeadersVisible = false;
            this.dgUserPerm.SelectionBackColor = System.Drawing.Color.White;
            this.dgUserPerm.SelectionForeColor = System.Drawing.Color.Black;
            this.dgUserPerm.Size = new System.Drawing.Size(560, 348);
            this.dgUserPerm.TabIndex = 17;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(496, 120);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnGo.ReadOnlyDisabled = false;
            this.btnGo.Size = new System.Drawing.Size(80, 32);
            this.btnGo.TabIndex = 16;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(496, 522);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormViewUserPermissions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 566);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgUserPerm);
            this.Controls.Add(this.chkReadOnly);
            this.Controls.Add(this.chkNoAccess);
            this.Controls.Add(this.chkReadWrite);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.chkShowFields);
            this.Controls.Add(this.chkEffectivePermOnly);
            this.Controls.Add(this.chkNotSet);
            this.Controls.Add(this.cmbFacility);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbPanel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbModule);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormViewUserPermissions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormViewUserPermissions";
            ((System.ComponentModel.ISupportInitialize)(this.dgUserPerm)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Loads the lookups and preselects the user given by UserID. Facility is left blank, and
        /// module, panel and group are set to their first rows.
        /// </summary>
        public void Initialize(int UserID)
        {
            // Keeps cmbModule_SelectedIndexChanged from rebuilding the panel list while PopulateUI
            // binds the combos. It is set back to true before the selections below, so later
            // module changes filter the panels.
            bInitialized = false;
            PopulateUI();
            bInitialized = true;
            // Index 0 is the blank facility row added in PopulateUI, which sorts first on its
            // empty name. IsValid rejects it, so the reviewer must pick a facility.
            cmbFacility.SelectedIndex = 0;
            cmbUser.SelectedValue = UserID;
            // Now that bInitialized is true, a change of module index here runs
            // cmbModule_SelectedIndexChanged, which rebinds cmbPanel.
            cmbModule.SelectedIndex = 0;
            // Panel is set after module because the module handler replaces cmbPanel's data
            // source, which would discard an earlier panel choice.
            cmbPanel.SelectedIndex = 0;
            cmbGroup.SelectedIndex = 0;
        }

        public void PopulateUI()
        {
			dsPermissions = new DataSet();
            // The call needs a SecurityContext in the Cache, and its GenerateKey result is passed
            // to the server. The returned set must hold tables named Group, Module, Panel,
            // Facility and User, since each is looked up by name below.
            dsPermissions = objUA.PopulateUserGroupPermissions(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// SortName lets the "All" rows be pushed to the top by padding, while GroupName,
			// ModuleName and PanelName keep the text the user sees.
			dsPermissions.Tables["Group"].Columns.Add("SortName", Type.GetType("System.String"));
			dsPermissions.Tables["Module"].Columns.Add("SortName", Type.GetType("System.String"));
			dsPermissions.Tables["Panel"].Columns.Add("SortName", Type.GetType("System.String"));
			
			DataRow dr;

			
			// If the server already returns a GroupID 0 row it is relabelled "All". Otherwise one
			// is added, so the combo always offers an "All" entry with value 0.
			if (dsPermissions.Tables["Group"].Select("GroupID = 0").Length != 0)
			{
				foreach (DataRow row in dsPermissions.Tables["Group"].Rows)
				{
					// The cast needs GroupID to hold an int. A null or any other type throws here.
					if (((int)row["GroupID"]) == 0)
					{
						row["GroupName"] = "All";
						// The leading spaces sort "All" ahead of any name that does not itself
						// start with spaces.
						row["SortName"] = "     All";
					}
					else
					{
						row["SortName"] = row["GroupName"].ToString();
					}
				}
			}
			else
			{
				// No zero row came back, so every existing row sorts on its own name, and then the
				// added "All" row is appended.
				foreach (DataRow row in dsPermissions.Tables["Group"].Rows)
				{
					row["SortName"] = row["GroupName"];
				}
				dr = dsPermissions.Tables["Group"].NewRow();
				dr["GroupID"] = 0;
				dr["GroupName"] = "All";
				dr["SortName"] = "    All";
				dsPermissions.Tables["Group"].Rows.Add(dr);
			}

			// This is the same relabel-or-add step as for groups, keyed on ModuleID.
			if (dsPermissions.Tables["Module"].Select("ModuleID = 0").Length != 0)
			{
				foreach (DataRow row in dsPermissions.Tables["Module"].Rows)
				{
					if (((int)row["ModuleID"]) == 0)
					{
						row["ModuleName"] = "All";
						row["SortName"] = "     All";
					}
					else
					{
						row["SortName"] = row["ModuleName"].ToString();
					}
				}
			}
			else
			{
				foreach (DataRow row in dsPermissions.Tables["Module"].Rows)
				{
					row["SortName"] = row["ModuleName"];
				}
				dr = dsPermissions.Tables["Module"].NewRow();
				dr["ModuleID"] = 0;
				dr["ModuleName"] = "All";
				dr["SortName"] = "    All";
				dsPermissions.Tables["Module"].Rows.Add(dr);
			}
			// This is the same step again for panels, keyed on xPanelID. The "All" row keeps
			// xPanelID 0, so the module filter can keep it visible.
			if (dsPermissions.Tables["Panel"].Select("xPanelID = 0").Length != 0)
			{
				foreach (DataRow row in dsPermissions.Tables["Panel"].Rows)
				{
					if (((int)row["xPanelID"]) == 0)
					{
						row["PanelName"] = "All";
						row["SortName"] = "   All";
					}
					else
					{
						row["SortName"] = row["PanelName"].ToString();
					}
				}
			}
			else
			{
				foreach (DataRow row in dsPermissions.Tables["Panel"].Rows)
				{
					row["SortName"] = row["PanelName"];
				}
				dr = dsPermissions.Tables["Panel"].NewRow();
				dr["xPanelID"] = 0;
				dr["PanelName"] = "All";
				dr["SortName"] = "    All";
				dsPermissions.Tables["Panel"].Rows.Add(dr);
			}

			// Blank facility and user rows with ID 0 stand for "nothing chosen". Their empty names
			// sort them to index 0, which IsValid checks.
			dr = dsPermissions.Tables["Facility"].NewRow();
			dr["FacilityName"] ="";
			dr["FacilityID"] = 0;
			dsPermissions.Tables["Facility"].Rows.Add(dr);

			dr = dsPermissions.Tables["User"].NewRow();
			dr["FullName"] ="";
			dr["UserID"] = 0;
			dsPermissions.Tables["User"].Rows.Add(dr);

            // Each combo gets its own copy of the table. dsPermissions stays unbound, so the
            // module handler can filter a fresh copy of "Panel".
            DataView dvFacility = new DataView(dsPermissions.Tables["Facility"].Copy(), "", "FacilityName", DataViewRowState.CurrentRows);
			// Groups, modules and panels sort on SortName so that their "All" rows come first.
			// Facilities and users sort on the display name, so their blank row comes first.
			DataView dvGroup = new DataView(dsPermissions.Tables["Group"].Copy(), "", "SortName", DataViewRowState.CurrentRows);
            DataView dvUser = new DataView(dsPermissions.Tables["User"].Copy(), "", "FullName", DataViewRowState.CurrentRows);
            DataView dvPanel = new DataView(dsPermissions.Tables["Panel"].Copy(), "", "SortName", DataViewRowState.CurrentRows);
            DataView dvModule = new DataView(dsPermissions.Tables["Module"].Copy(), "", "SortName", DataViewRowState.CurrentRows);

            // SelectedValue yields the int ID column only once ValueMember is set, and the casts
            // in btnGo_Click rely on that.
            cmbFacility.DataSource = dvFacility;
            cmbFacility.DisplayMember = "FacilityName";
            cmbFacility.ValueMember = "FacilityID";

            cmbGroup.DataSource = dvGroup;
            cmbGroup.DisplayMember = "GroupName";
            cmbGroup.ValueMember = "GroupID";

            cmbUser.DataSource = dvUser;
            cmbUser.DisplayMember = "FullName";
            cmbUser.ValueMember = "UserID";

            cmbPanel.DataSource = dvPanel;
            cmbPanel.DisplayMember = "PanelName";
            cmbPanel.ValueMember = "xPanelID";

            // When PopulateUI runs from Initialize, bInitialized is false, so binding cmbModule
            // does not rebuild the panel list bound just above.
            cmbModule.DataSource = dvModule;
            cmbModule.DisplayMember = "ModuleName";
            cmbModule.ValueMember = "ModuleID";

            // PopulateUI can run more than once, so the column styles are added only the first
            // time.
            if (dgUserPerm.TableStyles.Count == 0)
            {
                DataGridTableStyle ts = new DataGridTableStyle();
                ts.RowHeadersVisible = false;
                // Must match the table name of the view bound in btnGo_Click, or the grid falls
                // back to default columns.
                ts.MappingName = "UserGroupInfo";
                ts.AllowSorting = false;
                // There are five columns: four access-coloured text columns and one notes column
                // on EffectivePermission. Their widths add up to 150 + 118 + 75 + 170 + 30 = 543
                // pixels, which fits inside the 560-pixel grid.
                DataGridPermissionsColumn dg1 = new DataGridPermissionsColumn();
                dg1.MappingName = "PanelName";
                dg1.HeaderText = "Panel";
                dg1.Width = 150;

                DataGridPermissionsColumn dg2 = new DataGridPermissionsColumn();
                dg2.MappingName = "FieldName";
                dg2.HeaderText = "Field";
                dg2.Width = 118;

                DataGridPermissionsColumn dg4 = new DataGridPermissionsColumn();
                dg4.MappingName = "SecurityLevelDesc";
                dg4.HeaderText = "Permission";
                dg4.Width = 75;

                DataGridPermissionsColumn dg5 = new DataGridPermissionsColumn();
                dg5.MappingName = "GroupName";
                dg5.HeaderText = "Group";
                dg5.Width = 170;

                DataGridNotesColumn dg6 = new DataGridNotesColumn();
                dg6.MappingName = "EffectivePermission";
                dg6.HeaderText = "";
                dg6.Width = 30;
                dg6.ImageIndex = 2;

                // The order of these calls sets the left-to-right order of the columns.
                AddGridColumn(dg1, ts);
                AddGridColumn(dg2, ts);
                AddGridColumn(dg4, ts);
                AddGridColumn(dg5, ts);
                AddGridColumn(dg6, ts);

                dgUserPerm.TableStyles.Add(ts);
            }
            dgUserPerm.Enabled = true;
            // Clears old results until GO is pressed for the new selection.
            dgUserPerm.DataSource = null;
		}
		
		/// <summary>
		/// Appends the column style to the table style. The grid only sees it once ts is added to
		/// TableStyles.
		/// </summary>
		private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
		{
			ts.GridColumnStyles.Add(cs);
		}

        private void btnGo_Click(object sender, EventArgs e)
        {
            // When IsValid fails it has already shown its message, and the grid keeps whatever it
            // last displayed.
            if(IsValid())
            {
                // The server is queried only when one of the five selections differs from the last
                // fetched set. Otherwise the checkbox filters are just reapplied to the cached ds.
                // The iCurr fields start at 0.
                if(iCurrFacility != (int)cmbFacility.SelectedValue
                ||iCurrUser != (int)cmbUser.SelectedValue
                ||iCurrGroup != (int)cmbGroup.SelectedValue
                ||iCurrPanel != (int)cmbPanel.SelectedValue
                ||iCurrModule != (int)cmbModule.SelectedValue)
                {
                    // The arguments go facility, module, group, panel, user, then the key, which
                    // is not the on-screen order. The result replaces ds and must contain a
                    // UserGroupInfo table.
                    ds = objUA.GetUserGroupPermissionsSelect((int)cmbFacility.SelectedValue
                                                            ,(int)cmbModule.SelectedValue
                                                            ,(int)cmbGroup.SelectedValue
                                                            ,(int)cmbPanel.SelectedValue
                                                            ,(int)cmbUser.SelectedValue
                                                            ,((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    
                    // The selection is recorded only after the fetch returns. If the call throws,
                    // the iCurr fields keep their old values and the next GO queries again.
                    iCurrFacility = (int)cmbFacility.SelectedValue;
                    iCurrUser = (int)cmbUser.SelectedValue;
                    iCurrModule = (int)cmbModule.SelectedValue;
                    iCurrGroup = (int)cmbGroup.SelectedValue;
                    iCurrPanel = (int)cmbPanel.SelectedValue;
                }
				
				// strFilter collects the EffectivePermission and xFieldID conditions, and
				// strPermRowFilter collects the ticked access levels.
				string strFilter="";
                string strPermRowFilter = "";
                // Builds an OR list of the ticked access levels: 3 = No Access, 0 = None Set, 1 =
                // Read-Only, 2 = Read-Write. With No Access and Read-Write ticked this gives "
                // xSecurityLevelID = 3  OR xSecurityLevelID = 2 ".
                if (chkNoAccess.Checked || chkNotSet.Checked || chkReadOnly.Checked || chkReadWrite.Checked)
				{
                    strPermRowFilter = "";
                    // The checks run in the order No Access, None Set, Read-Only, Read-Write. Each
                    // one prefixes " OR " only when the list is already non-empty.
                    if (chkNoAccess.Checked)
                    {
                        if (strPermRowFilter.Length > 0)
                        {
                            strPermRowFilter += " OR xSecurityLevelID = 3 ";
                        }
                        else
                        {
                            strPermRowFilter = " xSecurityLevelID = 3 ";
                        }
                    }
                    if (chkNotSet.Checked)
                    {
                        if (strPermRowFilter.Length > 0)
                        {
                            strPermRowFilter += " OR xSecurityLevelID = 0 ";
                        }
                        else
                        {
                            strPermRowFilter = " xSecurityLevelID = 0 ";
                        }
                    }
                    if (chkReadOnly.Checked)
                    {
                        if (strPermRowFilter.Length > 0)
                        {
                            strPermRowFilter += " OR xSecurityLevelID = 1 ";
                        }
                        else
                        {
                            strPermRowFilter = " xSecurityLevelID = 1 ";
                        }
                    }
                    if (chkReadWrite.Checked)
                    {
                        if (strPermRowFilter.Length > 0)
                        {
                            strPermRowFilter += " OR xSecurityLevelID = 2 ";
                        }
                        else
                        {
                            strPermRowFilter = " xSecurityLevelID = 2 ";
                        }
                    }
				}

                // strFilter is always empty here, so only the level list decides. With no level
                // ticked, the filter matches none of the levels 0 to 3.
                if(strFilter == "" && strPermRowFilter.Length == 0)
                {
                    strFilter = "xSecurityLevelID < 0";
                }
                else
                {
                    // Ticking "Include Overridden Permissions" widens the match to
                    // EffectivePermission <= 1. Unticked, only rows with EffectivePermission = 1
                    // are shown.
                    if(chkEffectivePermOnly.Checked)
                    {
                        if(strFilter.Length>0)
                        {
                            strFilter += " AND EffectivePermission <= 1";
                        }
                        else
                        {
                            strFilter = "EffectivePermission <= 1 ";
                        }
                    }
                    else
                    {
                        if (strFilter.Length > 0)
                        {
                            strFilter += " AND EffectivePermission = 1";
                        }
                        else
                        {
                            strFilter = "EffectivePermission = 1 ";
                        }
                    }
                    // Show Fields admits every row with xFieldID >= 0. Otherwise only rows with
                    // xFieldID 0 are listed.
                    if (chkShowFields.Checked)
                    {
                        if (strFilter.Length > 0)
                        {
                            strFilter += " AND xFieldID >= 0 ";
                        }
                        else
                        {
                            strFilter = "xFieldID >= 0 ";
                        }
                    }
                    else
                    {
                        if (strFilter.Length > 0)
                        {
                            strFilter += " AND xFieldID = 0 ";
                        }
                        else
                        {
                            strFilter = "xFieldID = 0";
                        }
                    }
                    // With the designer defaults (Read-Write, No Access and Read-Only ticked, the
                    // other three not), the final filter is "EffectivePermission = 1 AND xFieldID
                    // = 0 AND ( xSecurityLevelID = 3 OR xSecurityLevelID = 1 OR xSecurityLevelID =
                    // 2 )", spacing aside.
                    if (strPermRowFilter.Length > 0)
                    {
                        // The parentheses make the AND apply to the whole level list. Example:
                        // "EffectivePermission = 1 AND xFieldID = 0  AND ( xSecurityLevelID = 1
                        // )".
                        strFilter = strFilter + " AND (" + strPermRowFilter + ")";
                    }
                }

                dgUserPerm.DataSource = null;
                // The view is built over a copy, so the grid never holds rows of the cached ds.
                // Its table keeps the name "UserGroupInfo", which the table style maps to.
                DataView view = new DataView(ds.Tables["UserGroupInfo"].Copy(), strFilter, "PanelName", DataViewRowState.CurrentRows);
				// The view is sorted by PanelName, and sorting is turned off in the grid, so that
				// order stays as shown.
				dgUserPerm.DataSource = view;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// The designer hides the control box, so this button is the form's visible way to
			// close.
			Close();
		}

		/// <summary>
		/// User and facility must both be chosen. All missing items are reported in one message
		/// box.
		/// </summary>
		private bool IsValid()
		{
			bool isValid = true;
			string strErrorMessage="";
			// Index 0 is the blank row, not a real user.
			if(cmbUser.SelectedIndex == 0)
			{
				isValid = false;
				strErrorMessage += "User is required.\n\r";
			}

			if(cmbFacility.SelectedIndex == 0)
			{
				isValid = false;
				strErrorMessage += "Facility is required.\n\r";
			}

			if(strErrorMessage.Length > 0)
			{
				MessageBox.Show(strErrorMessage);
			}

			return isValid;
		}

        /// <summary>
        /// Text column that draws each cell in its row's access-level colour.
        /// </summary>
        private class DataGridPermissionsColumn : DataGridTextBoxColumn
        {
            /// <summary>
            /// The editing text box is shaded dark gray to match the current-row shading drawn in
            /// Paint.
            /// </summary>
            public DataGridPermissionsColumn()
            {
                this.TextBox.BackColor = Color.DarkGray;
                this.TextBox.BorderStyle = BorderStyle.None;
            }

            protected override int GetMinimumHeight()
            {
                // Adds one pixel to the text box's preferred height for each row.
                return this.TextBox.PreferredHeight + 1;
            }
            /// <summary>
            /// Gives public access to the protected minimum row height.
            /// </summary>
            public int GetHeight()
            {
                return this.GetMinimumHeight();
            }

            protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
            {
                // Holds only while the grid is bound to a DataView, as btnGo_Click does.
                DataView view = (System.Data.DataView)Source.List;
                // Black stays for any row whose level matches none of the cases below.
                Brush fgbrush = Brushes.Black;
                Brush bgbrush;
                // The current row is shaded here because the designer sets the grid's selection
                // colours to white on black.
                if (RowNum == this.DataGridTableStyle.DataGrid.CurrentRowIndex)
                {
                    bgbrush = Brushes.DarkGray;
                }
                else
                {
                    bgbrush = Brushes.White;
                }
                // The column's Format string is spliced into a composite format. For example, a
                // Format of "N2" gives "{0:N2}".
                string text = String.Format("{0:" + this.Format + "}", this.GetColumnValueAtRow(Source, RowNum));
                // If xSecurityLevelID is missing or not an int, the cast throws and the text is
                // drawn in black.
                try
                {
                    // Indexes the bound view by RowNum, the same position the grid passed to
                    // GetColumnValueAtRow.
                    DataRowView rv = (DataRowView)view[RowNum];
                    // The colours match the ForeColor of the level checkboxes, so the grid reads
                    // like the filter legend.
                    switch ((int)rv["xSecurityLevelID"])
                    {
                        case 0:
                            fgbrush = Brushes.Red;
                            break;
                        case 1:
                            fgbrush = Brushes.DarkGoldenrod;
                            break;
                        case 2:
                            fgbrush = Brushes.Green;
                            break;
                        case 3:
                            fgbrush = Brushes.Red;
                            break;
                    }
                }
                catch
                {
                    
                }
                // PaintText fills Bounds with bgbrush and draws the text with fgbrush.
                this.PaintText(g, Bounds, text, bgbrush, fgbrush, AlignToRight);
            }
        }

		private void cmbModule_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(bInitialized)
			{
				// Unbinding first avoids the old view staying attached while the filter changes.
				cmbPanel.DataSource = null;
				string filter = "";
				// Module 0 ("All") shows every panel. Any other module shows its panels plus the
				// xPanelID 0 "All" row, so an "All" choice stays available after filtering.
				if((int)cmbModule.SelectedValue == 0)
				{
					filter = "";
				}
				else
				{
					// For module 5 this gives "xSecurityModuleID = 5 OR xPanelID = 0", which keeps
					// that module's panels and the "All" row. The Panel table needs an
					// xSecurityModuleID column.
					filter = "xSecurityModuleID = "+cmbModule.SelectedValue.ToString() + " OR xPanelID = 0";
				}

                // The copy comes from dsPermissions, so it already holds the "All" row and the
                // SortName values added in PopulateUI.
                DataView view = new DataView(dsPermissions.Tables["Panel"].Copy(), filter, "SortName", DataViewRowState.CurrentRows);

                // Rebinding resets the panel selection, so a panel picked before the module change
                // is lost.
                cmbPanel.DataSource = view;
				cmbPanel.DisplayMember= "PanelName";
				cmbPanel.ValueMember = "xPanelID";
			}
		}
	}
}
