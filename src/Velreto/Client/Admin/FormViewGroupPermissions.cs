/*
 * Shows a modal dialog where an administrator picks a user group, facility, module and panel, then
 * lists that group's permission rows in a colour-coded grid. Initialize loads the lookup tables
 * from the server through PopulateUI, binds the four combo lists and then sets the selections; the
 * two-argument overload also fills the grid at once. PopulateGrid checks that a group and a
 * facility are chosen, asks the server for permission rows only when a selection changed, and
 * builds a RowFilter from the check boxes over the cached result. Changing the module rebinds the
 * panel list to that module's panels. The nested column class paints each cell in the colour of
 * its row's security level.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;


namespace Velreto.Client.Admin
{
    /// <summary>
    /// The form keeps two data sets: dsPermissions holds the lookup tables behind the lists, and ds
    /// holds the last fetched permission rows, which check-box changes refilter without a new
    /// server call.
    /// </summary>
    public class FormViewGroupPermissions : Form
    {
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private VelretoButton btnGo;
        private VelretoButton btnClose;
        /// <summary>
        /// Filled by PopulateUI with Module, Panel, Facility and Group tables; the module handler
        /// copies its Panel table again on every module change.
        /// </summary>
        private DataSet dsPermissions;
        /// <summary>
        /// The four iCurr fields hold the IDs used for the last server fetch and start at 0;
        /// PopulateGrid compares the current selections against them to decide whether ds must be
        /// fetched again.
        /// </summary>
        private int iCurrFacility;
        private int iCurrGroup;
        private int iCurrPanel;
        private int iCurrModule;
        private CustomComboBox cmbFacility;
        private CustomComboBox cmbPanel;
        private CustomComboBox cmbModule;
        private CustomComboBox cmbGroup;
        /// <summary>
        /// One instance serves both the lookup call in PopulateUI and the permission fetch in
        /// PopulateGrid.
        /// </summary>
        private Velreto.Server.UserAdmin objUA = new Velreto.Server.UserAdmin();
        /// <summary>
        /// Starts empty and is replaced on each fetch; PopulateGrid filters its UserGroupInfo
        /// table.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// False while PopulateUI binds the lists; cmbModule_SelectedIndexChanged does nothing
        /// while it is false.
        /// </summary>
        private bool bInitialized;
        private CheckBox chkEffectivePermOnly;
        /// <summary>
        /// The four level boxes map to xSecurityLevelID values in PopulateGrid: None Set 0,
        /// Read-Only 1, Read-Write 2, No Access 3. Three start ticked; None Set starts clear.
        /// </summary>
        private CheckBox chkNotSet;
        private CheckBox chkReadOnly;
        private CheckBox chkNoAccess;
        private CheckBox chkReadWrite;
        private DataGridCustom dgGroupPerm;
        /// <summary>
        /// When ticked the grid also shows field-level rows (xFieldID &gt;= 0); when clear only
        /// rows with xFieldID 0 appear.
        /// </summary>
        private CheckBox chkShowFields;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FormViewGroupPermissions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Only the designer container is disposed here; the data sets and the server object are
        /// not disposed by this method.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewGroupPermissions));
            this.chkEffectivePermOnly = new System.Windows.Forms.CheckBox();
            this.chkNotSet = new System.Windows.Forms.CheckBox();
            this.chkReadOnly = new System.Windows.Forms.CheckBox();
            this.chkNoAccess = new System.Windows.Forms.CheckBox();
            this.chkReadWrite = new System.Windows.Forms.CheckBox();
            this.cmbFacility = new Velreto.Client.Common.CustomComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPanel = new Velreto.Client.Common.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbModule = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgGroupPerm = new Velreto.Client.Common.DataGridCustom();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.chkShowFields = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgGroupPerm)).BeginInit();
            this.SuspendLayout();
            // 
            // chkEffectivePermOnly
            // 
            this.chkEffectivePermOnly.Location = new System.Drawing.Point(296, 104);
            this.chkEffectivePermOnly.Name = "chkEffectivePermOnly";
            this.chkEffectivePermOnly.Size = new System.Drawing.Size(208, 24);
            this.chkEffectivePermOnly.TabIndex = 8;
            this.chkEffectivePermOnly.Text = "Include Overridden Permissions";
            // 
            // chkNotSet
            // 
            this.chkNotSet.ForeColor = System.Drawing.Color.Red;
            this.chkNotSet.Location = new System.Drawing.Point(128, 128);
            this.chkNotSet.Name = "chkNotSet";
            this.chkNotSet.Size = new System.Drawing.Size(104, 24);
            this.chkNotSet.TabIndex = 7;
            this.chkNotSet.Text = "None Set";
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.Checked = true;
            this.chkReadOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReadOnly.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.chkReadOnly.Location = new System.Drawing.Point(16, 128);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(104, 24);
            this.chkReadOnly.TabIndex = 5;
            this.chkReadOnly.Text = "Read-Only";
            // 
            // chkNoAccess
            // 
            this.chkNoAccess.Checked = true;
            this.chkNoAccess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoAccess.ForeColor = System.Drawing.Color.Red;
            this.chkNoAccess.Location = new System.Drawing.Point(128, 104);
            this.chkNoAccess.Name = "chkNoAccess";
            this.chkNoAccess.Size = new System.Drawing.Size(104, 24);
            this.chkNoAccess.TabIndex = 6;
            this.chkNoAccess.Text = "No Access";
            // 
            // chkReadWrite
            // 
            this.chkReadWrite.Checked = true;
            this.chkReadWrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReadWrite.ForeColor = System.Drawing.Color.Green;
            this.chkReadWrite.Location = new System.Drawing.Point(16, 104);
            this.chkReadWrite.Name = "chkReadWrite";
            this.chkReadWrite.Size = new System.Drawing.Size(104, 24);
            this.chkReadWrite.TabIndex = 4;
            this.chkReadWrite.Text = "Read-Write";
            // 
            // cmbFacility
            // 
            this.cmbFacility.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacility.Location = new System.Drawing.Point(296, 24);
            this.cmbFacility.Name = "cmbFacility";
            this.cmbFacility.Size = new System.Drawing.Size(336, 21);
            this.cmbFacility.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(296, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "Facility";
            // 
            // cmbPanel
            // 
            this.cmbPanel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.Location = new System.Drawing.Point(296, 72);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(256, 21);
            this.cmbPanel.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(296, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 15;
            this.label4.Text = "Panel";
            // 
            // cmbModule
            // 
            this.cmbModule.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModule.Location = new System.Drawing.Point(16, 72);
            this.cmbModule.Name = "cmbModule";
            this.cmbModule.Size = new System.Drawing.Size(248, 21);
            this.cmbModule.TabIndex = 1;
            this.cmbModule.SelectedIndexChanged += new System.EventHandler(this.cmbModule_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "Module";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(16, 24);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(248, 21);
            this.cmbGroup.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Group";
            // 
            // dgGroupPerm
            // 
            this.dgGroupPerm.AllowSorting = false;
            this.dgGroupPerm.BackColor = System.Drawing.Color.White;
            this.dgGroupPerm.BackgroundColor = System.Drawing.Color.White;
            this.dgGroupPerm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgGroupPerm.CaptionVisible = false;
            this.dgGroupPerm.DataMember = "";
            this.dgGroupPerm.EpisodeNumber = "";
            this.dgGroupPerm.FlatMode = true;
            this.dgGroupPerm.ForeColor = System.Drawing.Color.Black;
            this.dgGroupPerm.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgGroupPerm.Location = new System.Drawing.Point(16, 160);
            this.dgGroupPerm.MultipleEpisodes = false;
            this.dgGroupPerm.MultiSelect = false;
            this.dgGroupPerm.Name = "dgGroupPerm";
            this.dgGroupPerm.PanelName = "";
            this.dgGroupPerm.ParentRowsVisible = false;
            this.dgGroupPerm.ReadOnly = true;
            this.dgGroupPerm.RowHeadersVisible = false;
            this.dgGroupPerm.SelectionBackColor = System.Drawing.Color.White;
            this.dgGroupPerm.SelectionForeColor = System.Drawing.Color.Black;
            this.dgGroupPerm.Size = new System.Drawing.Size(616, 368);
            this.dgGroupPerm.TabIndex = 16;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(552, 120);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnGo.ReadOnlyDisabled = false;
            this.btnGo.Size = new System.Drawing.Size(80, 32);
            this.btnGo.TabIndex = 10;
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
            this.btnClose.Location = new System.Drawing.Point(552, 534);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkShowFields
            // 
            this.chkShowFields.Location = new System.Drawing.Point(296, 128);
            this.chkShowFields.Name = "chkShowFields";
            this.chkShowFields.Size = new System.Drawing.Size(104, 24);
            this.chkShowFields.TabIndex = 9;
            this.chkShowFields.Text = "Show Fields";
            // 
            // FormViewGroupPermissions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(642, 578);
            this.ControlBox = false;
            this.Controls.Add(this.chkShowFields);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.dgGroupPerm);
            this.Controls.Add(this.chkEffectivePermOnly);
            this.Controls.Add(this.chkNotSet);
            this.Controls.Add(this.chkReadOnly);
            this.Controls.Add(this.chkNoAccess);
            this.Controls.Add(this.chkReadWrite);
            this.Controls.Add(this.cmbFacility);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbPanel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbModule);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormViewGroupPermissions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormViewGroupPermissions";
            ((System.ComponentModel.ISupportInitialize)(this.dgGroupPerm)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// This overload only sets the selections; the grid stays empty until GO is pressed.
        /// </summary>
        public void Initialize(int GroupID)
        {
            // The flag stays false while the lists are bound. Binding cmbModule raises
            // SelectedIndexChanged before ValueMember is set, and the handler's (int) cast of
            // SelectedValue would then fail.
            bInitialized = false;
            PopulateUI();
            bInitialized = true;
            // Index 0 is the blank facility row, so this overload leaves the facility unchosen and
            // GO reports it as required until the user picks one.
            cmbFacility.SelectedIndex = 0;
            // Module must be selected before Panel, because the module handler rebinds cmbPanel
            // and resets its selection.
            cmbModule.SelectedIndex = 0;
            cmbPanel.SelectedIndex = 0;
            // Group is set by value rather than index because the caller passes an ID, and the
            // list is sorted by name, so indexes do not follow IDs.
            cmbGroup.SelectedValue = GroupID;
		}




		/// <summary>
		/// Follows the same order as the one-argument overload but selects the facility by ID and
		/// then fills the grid, so the dialog opens with results; PopulateGrid's validation still
		/// runs and shows a message if group or facility ended on the blank row.
		/// </summary>
		public void Initialize(int GroupID, int FacilityID)
		{
			bInitialized = false;
			PopulateUI();
			bInitialized = true;
			cmbFacility.SelectedValue = FacilityID;
			cmbModule.SelectedIndex = 0;
			cmbPanel.SelectedIndex = 0;
			cmbGroup.SelectedValue = GroupID;
			PopulateGrid();
		}


        /// <summary>
        /// ControlBox is false in the designer code, so this button is the form's own way to close.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        public void PopulateUI()
        {
            dsPermissions = new DataSet();
            // The security key comes from the SecurityContext held in the client cache; the
            // returned data set must contain tables named Module, Panel, Facility and Group, since
            // the code below reads them by name.
            dsPermissions = objUA.PopulateUserGroupPermissions(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // SortName is added only on the client, so the "All" row can sort first by a padded
            // key while the list still displays plain "All".
            dsPermissions.Tables["Module"].Columns.Add("SortName", typeof(string));
            dsPermissions.Tables["Panel"].Columns.Add("SortName", typeof(string));
            DataRow dr;
            // If the server already sent a ModuleID 0 row, it is relabelled "All" rather than a
            // second one being added.
            if (dsPermissions.Tables["Module"].Select("ModuleID = 0").Length == 0)
            {
                // Real modules sort by their own names.
                foreach (DataRow drRow in dsPermissions.Tables["Module"].Rows)
                {
                    drRow["SortName"] = drRow["ModuleName"];
                }
                dr = dsPermissions.Tables["Module"].NewRow();
                dr["ModuleID"] = 0;
                dr["ModuleName"] = "All";
                // The leading spaces make "All" sort before every real name, so it lands at index
                // 0 and the SelectedIndex = 0 calls in Initialize pick it.
                dr["SortName"] = "    All";
                dsPermissions.Tables["Module"].Rows.Add(dr);
            }
            else
            {
                foreach (DataRow drRow in dsPermissions.Tables["Module"].Rows)
                {
                    if ((int)drRow["ModuleID"] == 0)
                    {
                        drRow["ModuleName"] = "All";
                        drRow["SortName"] = "     All";
                    }
                    else
                    {
                        drRow["SortName"] = drRow["ModuleName"].ToString();
                    }
                }
            }
            // Panels get the same treatment as modules, keyed on xPanelID; the "All" panel with ID
            // 0 is also kept by the module filter in cmbModule_SelectedIndexChanged.
            if (dsPermissions.Tables["Panel"].Select("xPanelID = 0").Length == 0)
            {
                foreach (DataRow drRow in dsPermissions.Tables["Panel"].Rows)
                {
                    drRow["SortName"] = drRow["PanelName"];
                }

                dr = dsPermissions.Tables["Panel"].NewRow();
                dr["xPanelID"] = 0;
                dr["PanelName"] = "All";
                dr["SortName"] = "    All";
                dsPermissions.Tables["Panel"].Rows.Add(dr);
            }
            else
            {
                foreach (DataRow drRow in dsPermissions.Tables["Panel"].Rows)
                {
                    if ((int)drRow["xPanelID"] == 0)
                    {
                        drRow["PanelName"] = "All";
                        drRow["SortName"] = "   All";
                    }
                    else
                    {
                        drRow["SortName"] = drRow["PanelName"].ToString();
                    }
                }
            }
            // A blank row with ID 0 is added to Facility and Group. Sorted by name, the empty
            // string comes first, so index 0 means nothing chosen, and IsValid tests for that.
            dr = dsPermissions.Tables["Facility"].NewRow();
            dr["FacilityName"] = "";
            dr["FacilityID"] = 0;
            dsPermissions.Tables["Facility"].Rows.Add(dr);
            dr = dsPermissions.Tables["Group"].NewRow();
            dr["GroupName"] = "";
            dr["GroupID"] = 0;
            dsPermissions.Tables["Group"].Rows.Add(dr);
            // Each list binds to its own copy of the table, so later changes to dsPermissions do
            // not show in the combos.
            DataView dvFacility = new DataView(dsPermissions.Tables["Facility"].Copy(), "", "FacilityName", DataViewRowState.CurrentRows);
            DataView dvGroup = new DataView(dsPermissions.Tables["Group"].Copy(), "", "GroupName", DataViewRowState.CurrentRows);
            DataView dvPanel = new DataView(dsPermissions.Tables["Panel"].Copy(), "", "SortName", DataViewRowState.CurrentRows);
            DataView dvModule = new DataView(dsPermissions.Tables["Module"].Copy(), "", "SortName", DataViewRowState.CurrentRows);
            // After binding, each list's first item is the blank row or the "All" row, which
            // Initialize relies on when it selects index 0.
            cmbFacility.DataSource = dvFacility;
            cmbFacility.DisplayMember = "FacilityName";
            cmbFacility.ValueMember = "FacilityID";
            cmbGroup.DataSource = dvGroup;
            cmbGroup.DisplayMember = "GroupName";
            cmbGroup.ValueMember = "GroupID";
            cmbPanel.DataSource = dvPanel;
            cmbPanel.DisplayMember = "PanelName";
            cmbPanel.ValueMember = "xPanelID";
            cmbModule.DataSource = dvModule;
            cmbModule.DisplayMember = "ModuleName";
            cmbModule.ValueMember = "ModuleID";
            dgGroupPerm.AllowSorting = false;
            // PopulateUI runs on every Initialize call, and this guard keeps the style from being
            // added twice. MappingName must equal the "UserGroupInfo" table that PopulateGrid
            // binds.
            if (dgGroupPerm.TableStyles.Count == 0)
            {
                DataGridTableStyle TableStyle = new DataGridTableStyle();
                TableStyle.RowHeadersVisible = false;
                TableStyle.MappingName = "UserGroupInfo";
                TableStyle.AllowSorting = false;
                // Every text column is a DataGridPermissionsColumn, so each cell is coloured by
                // its row's level; the last column is a DataGridNotesColumn bound to
                // EffectivePermission.
                DataGridPermissionsColumn column0 = new DataGridPermissionsColumn();
                column0.MappingName = "ModuleName";
                column0.HeaderText = "Module";
                // The six widths add up to 598 pixels (100 + 150 + 100 + 75 + 143 + 30), inside
                // the grid's 616-pixel width.
                column0.Width = 100;
                DataGridPermissionsColumn column1 = new DataGridPermissionsColumn();
                column1.MappingName = "PanelName";
                column1.HeaderText = "Panel";
                column1.Width = 150;
                DataGridPermissionsColumn column2 = new DataGridPermissionsColumn();
                column2.MappingName = "FieldName";
                column2.HeaderText = "Field";
                column2.Width = 100;
                DataGridPermissionsColumn column3 = new DataGridPermissionsColumn();
                column3.MappingName = "SecurityLevelDesc";
                column3.HeaderText = "Permission";
                column3.Width = 75;
                DataGridPermissionsColumn column4 = new DataGridPermissionsColumn();
                column4.MappingName = "GroupName";
                column4.HeaderText = "Group";
                column4.Width = 143;
                DataGridNotesColumn ColEffective = new DataGridNotesColumn();
                ColEffective.MappingName = "EffectivePermission";
                ColEffective.HeaderText = "";
                ColEffective.Width = 30;
                ColEffective.ImageIndex = 2;
                // The order of these calls sets the on-screen column order: Panel, Group, Field,
                // Module, Permission, then the icon.
                AddGridColumn(column1, TableStyle);
                AddGridColumn(column4, TableStyle);
                AddGridColumn(column2, TableStyle);
                AddGridColumn(column0, TableStyle);
                AddGridColumn(column3, TableStyle);
                AddGridColumn(ColEffective, TableStyle);
                dgGroupPerm.TableStyles.Add(TableStyle);
            }
            dgGroupPerm.Enabled = true;
            // Results from an earlier group or facility are cleared until PopulateGrid binds a new
            // view.
            dgGroupPerm.DataSource = null;
        }

        /// <summary>
        /// Columns appear in the order they are added; the style is attached to the grid only after
        /// all of them are in.
        /// </summary>
        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// Both messages are shown together so the user sees every missing choice at once.
        /// </summary>
        private bool IsValid()
        {
            bool valid = true;
            string errorMsg = "";
            if (cmbGroup.SelectedIndex == 0)
            {
                valid = false;
                errorMsg += "Group is required.\n\r";
            }
            // Both checks run even when the first fails, so errorMsg can hold two lines.
            if (cmbFacility.SelectedIndex == 0)
            {
                valid = false;
                errorMsg += "Facility is required.\n\r";
            }
            if (errorMsg.Length > 0)
            {
                // One box is shown for all missing choices rather than one per choice.
                MessageBox.Show(errorMsg);
            }
            return valid;
        }

        /// <summary>
        /// GO reruns the validation and the filter; a server fetch happens only when a selection
        /// changed since the last one.
        /// </summary>
        private void btnGo_Click(object sender, System.EventArgs e)
        {
            PopulateGrid();
        }

        private void PopulateGrid()
        {
            // filter collects the AND terms for effective permission and fields; permFilter
            // collects the level terms joined by OR.
            string filter = "";
            if (IsValid() == true)
            {
                // The server is asked again only when one of the four selections differs from the
                // last fetch. Changing just the check boxes refilters the cached ds.
                if ((iCurrFacility != (int)cmbFacility.SelectedValue) ||
                    (iCurrGroup != (int)cmbGroup.SelectedValue) ||
                    (iCurrPanel != (int)cmbPanel.SelectedValue) ||
                    (iCurrModule != (int)cmbModule.SelectedValue))
                {
                    // Module or panel may be 0, the ID of the "All" row; the fifth argument is
                    // always passed as 0.
                    ds = objUA.GetUserGroupPermissionsSelect((int)cmbFacility.SelectedValue, (int)cmbModule.SelectedValue, (int)cmbGroup.SelectedValue, (int)cmbPanel.SelectedValue, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // The IDs are stored only after the call returns, so if the fetch throws they
                    // keep their old values and the next GO tries again.
                    iCurrFacility = (int)cmbFacility.SelectedValue;
                    iCurrModule = (int)cmbModule.SelectedValue;
                    iCurrGroup = (int)cmbGroup.SelectedValue;
                    iCurrPanel = (int)cmbPanel.SelectedValue;
                }
                string permFilter = "";
                // The boxes are checked in the order 3, 0, 1, 2. For example, with No Access and
                // Read-Write ticked, permFilter becomes " xSecurityLevelID = 3  OR
                // xSecurityLevelID = 2 ".
                if ((chkNoAccess.Checked == true) ||
                    (chkNotSet.Checked == true) ||
                    (chkReadOnly.Checked == true) ||
                    (chkReadWrite.Checked == true))
                {
                    permFilter = "";
                    if (chkNoAccess.Checked == true)
                    {
                        if (permFilter.Length > 0)
                        {
                            permFilter += " OR xSecurityLevelID = 3 ";
                        }
                        else
                        {
                            permFilter = " xSecurityLevelID = 3 ";
                        }
                    }
                    if (chkNotSet.Checked == true)
                    {
                        if (permFilter.Length > 0)
                        {
                            permFilter += " OR xSecurityLevelID = 0 ";
                        }
                        else
                        {
                            permFilter = " xSecurityLevelID = 0 ";
                        }
                    }
                    if (chkReadOnly.Checked == true)
                    {
                        if (permFilter.Length > 0)
                        {
                            permFilter += " OR xSecurityLevelID = 1 ";
                        }
                        else
                        {
                            permFilter = " xSecurityLevelID = 1 ";
                        }
                    }
                    if (chkReadWrite.Checked == true)
                    {
                        if (permFilter.Length > 0)
                        {
                            permFilter += " OR xSecurityLevelID = 2 ";
                        }
                        else
                        {
                            permFilter = " xSecurityLevelID = 2 ";
                        }
                    }
                }
                // The level boxes only add to the filter when at least one is ticked. With none
                // ticked, "xSecurityLevelID < 0" matches no row of level 0 to 3, so the list comes
                // up empty rather than unfiltered.
                if ((filter.Length == 0) && (permFilter.Length == 0))
                {
                    filter = "xSecurityLevelID < 0";
                }
                else
                {
                    // Ticking the overridden box widens "= 1" to "<= 1", which also lets through
                    // rows whose EffectivePermission is below 1. With Read-Only and Read-Write
                    // ticked and both other boxes clear, the result is "EffectivePermission = 1
                    // AND xFieldID = 0  AND ( xSecurityLevelID = 1  OR xSecurityLevelID = 2 )".
                    if (chkEffectivePermOnly.Checked == true)
                    {
                        if (filter.Length > 0)
                        {
                            filter += " AND EffectivePermission <= 1";
                        }
                        else
                        {
                            filter = "EffectivePermission <= 1 ";
                        }
                    }
                    else
                    {
                        if (filter.Length > 0)
                        {
                            filter += " AND EffectivePermission = 1";
                        }
                        else
                        {
                            filter = "EffectivePermission = 1 ";
                        }
                    }
                    if (chkShowFields.Checked == true)
                    {
                        if (filter.Length > 0)
                        {
                            filter += " AND xFieldID >= 0 ";
                        }
                        else
                        {
                            filter = "xFieldID >= 0 ";
                        }
                    }
                    else
                    {
                        if (filter.Length > 0)
                        {
                            filter += " AND xFieldID = 0 ";
                        }
                        else
                        {
                            filter = "xFieldID = 0";
                        }
                    }
                    if (permFilter.Length > 0)
                    {
                        // The level terms are joined by OR, so they must stay in parentheses or
                        // the AND terms would bind to the first level only.
                        filter += " AND (" + permFilter + ")";
                    }
                }
                dgGroupPerm.DataSource = null;
                // Rows are shown ordered by PanelName.
                DataView dv = new DataView(ds.Tables["UserGroupInfo"], filter, "PanelName", DataViewRowState.CurrentRows);
                // The view's table is UserGroupInfo, the same name as the table style's
                // MappingName, so the custom columns are used for it.
                dgGroupPerm.DataSource = dv;
            }
        }

        private void cmbModule_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (bInitialized == true)
            {
                // Unbinding first drops the old panel list before the filtered view is attached;
                // after rebinding, the selection moves to the first row of the new view, normally
                // the "All" row.
                cmbPanel.DataSource = null;
                string filter = "";
                // The flag set in Initialize keeps this from running during the first binding.
                if ((int)cmbModule.SelectedValue == 0)
                {
                    filter = "";
                }
                else
                {
                    // The "xPanelID = 0" term keeps the "All" panel in the list whatever module is
                    // chosen. Module 0 removes the filter entirely.
                    filter = "xSecurityModuleID = " + cmbModule.SelectedValue.ToString() + " OR xPanelID = 0";
                }
                // A fresh copy is made each time, so the panel list never shares rows with
                // dsPermissions and the filter on one view cannot affect another.
                DataView dvPanel = new DataView(dsPermissions.Tables["Panel"].Copy(), filter, "SortName", DataViewRowState.CurrentRows);
                cmbPanel.DataSource = dvPanel;
                cmbPanel.DisplayMember = "PanelName";
                cmbPanel.ValueMember = "xPanelID";
            }
        }

        /// <summary>
        /// A text column that colours each cell by the row's xSecurityLevelID. It casts Source.List
        /// to DataView, so it only works when bound to a DataView.
        /// </summary>
        private class DataGridPermissionsColumn : DataGridTextBoxColumn
        {
            /// <summary>
            /// The editing text box gets a dark grey, borderless look that matches the grey
            /// current-row highlight drawn in Paint.
            /// </summary>
            public DataGridPermissionsColumn()
            {
                this.TextBox.BackColor = System.Drawing.Color.DarkGray;
                this.TextBox.BorderStyle = BorderStyle.None;
            }

            protected override int GetMinimumHeight()
            {
                // The extra pixel gives each row room beyond the text box's preferred height.
                return TextBox.PreferredHeight + 1;
            }

            /// <summary>
            /// Exposes the protected minimum height to code outside the column.
            /// </summary>
            public int GetHeight()
            {
                return this.GetMinimumHeight();
            }

            protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, CurrencyManager Source, int RowNum, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
            {
                // RowNum indexes this view, so the colour comes from the same filtered and sorted
                // row that is being painted.
                DataView dv = (DataView)Source.List;
                Brush TextBrush = Brushes.Black;
                Brush BackPaint = Brushes.White;
                // The current row is marked with a grey background, because the grid's own
                // selection colours are set to white and black.
                if (RowNum == this.DataGridTableStyle.DataGrid.CurrentRowIndex)
                {
                    BackPaint = Brushes.DarkGray;
                }
                else
                {
                    BackPaint = Brushes.White;
                }
                // The text uses the column's Format string; with an empty Format the pattern is
                // "{0:}", which prints the value in its default form.
                string Text = string.Format("{0:" + this.Format + "}", this.GetColumnValueAtRow(Source, RowNum));
                // If xSecurityLevelID is DBNull or not an int, the cast throws, the empty catch
                // swallows it and the text stays black; levels outside 0 to 3 also stay black.
                try
                {
                    // The text colours match the level check boxes: 0 and 3 red, 1 dark goldenrod,
                    // 2 green.
                    switch ((int)dv[RowNum]["xSecurityLevelID"])
                    {
                        case 0: 
                            TextBrush = Brushes.Red;
                            break;
                        case 1:
                            TextBrush = Brushes.DarkGoldenrod;
                            break;
                        case 2:
                            TextBrush = Brushes.Green;
                            break;
                        case 3:
                            TextBrush = Brushes.Red;
                            break;
                    }
                }
                catch{}
                // The cell is filled with BackPaint and the text is drawn in TextBrush inside
                // Bounds.
                PaintText(g, Bounds, Text, BackPaint, TextBrush, AlignToRight);
            }
        }
    }
}
