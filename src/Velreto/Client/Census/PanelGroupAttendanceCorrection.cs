/*
 * Lets a user browse an episode's group attendance detail rows within a date range and a group
 * type or session filter, and correct or delete one row. Initialize must run first: it copies the
 * cached lookup table, binds the filter and detail combos, and calls ResetDataGrid, which fetches
 * the rows from the Billing server object into dsDetail. PopulateUI copies the grid's current row
 * into the detail fields and sets EditID, and DisableUI and EnableUI switch between browsing and
 * editing through EditMode. Go stores the filter in fields that ResetDataGrid reads. Save and
 * delete call the server, reload the grid and return to browse mode.
 */
#region
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;
#endregion

namespace Velreto.Client.Census
{
	public class PanelGroupAttendanceCorrection : Velreto.Client.Common.CustomUserControl
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set true only as the last step of Initialize. The group type handler checks it before
        /// rebuilding the session list.
        /// </summary>
        private bool Initialized = false;
        /// <summary>
        /// Private copy of the cached lookup table. Group types (ParentID 0) and sessions (ParentID
        /// above 0) both come from it, and it feeds three combos.
        /// </summary>
        private System.Data.DataTable dtGA;
        /// <summary>
        /// True from EnableUI until the next DisableUI. The grid handler uses it to decide whether
        /// a row change needs confirmation.
        /// </summary>
        private bool EditMode = false;
        /// <summary>
        /// GroupAttendanceDetailID of the row shown in the detail area. Save and delete use it as
        /// the key.
        /// </summary>
        private int EditID;
        /// <summary>
        /// Date text last accepted by Go, or the default set by Initialize. ResetDataGrid parses it
        /// into the request.
        /// </summary>
        private string BeginDate = "";
        private string EndDate = "";
        /// <summary>
        /// Result of the last server select. Its GroupAttendance table is both the grid's data
        /// source and the source of the detail fields.
        /// </summary>
        private System.Data.DataSet dsDetail;
        /// <summary>
        /// Filter ID sent with each select. It holds either a group type ID or a session ID,
        /// depending on what Go chose.
        /// </summary>
        private int xGroupAttendanceID = 0;

        public PanelGroupAttendanceCorrection()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Reports true while a row is open for editing, that is, after EnableUI and before the
        /// next DisableUI.
        /// </summary>
        public bool CheckEditMode()
        {
            return EditMode;
        }

        /// <summary>
        /// Loads lookups, applies the access check, sets the default filter, runs the first server
        /// query and leaves the panel in browse mode. The button and grid handlers read dsDetail,
        /// so this must complete before they can work.
        /// </summary>
        public void Initialize()
        {

            // Clearing the flag first means that, on a repeat call, rebinding cmbGroupType below
            // does not run ResetSession through the event handler.
            this.Initialized = false;

            // The cached table is copied, so the DataViews below filter and sort a private table
            // and leave the shared cache untouched.
            this.dtGA = ((DataSet)Velreto.Client.Cache.GetCacheObject("GroupAttendanceSupport")).Tables["xGroupAttendance"].Copy();

            // An access level above 2 hides the panel and returns before anything is bound. In
            // that case Initialized stays false and dsDetail is never loaded.
            if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Group Attendance Correction", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }
            else
            {
                this.Visible = true;
            }

            string vw_filter = "";

            // groupType
            vw_filter = "(OrgUnitID = 0 OR OrgUnitID = " + ((Velreto.Client.SecurityContext)
                            Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + ") " +
                            "AND ParentID = 0";

            // Rows with ParentID 0 are the group types. Index 0 then selects the first type in
            // SortID, ShortDesc order.
            DataView vw_GroupType = new DataView(this.dtGA, vw_filter, "SortID, ShortDesc", DataViewRowState.CurrentRows);

            this.cmbGroupType.DataSource = vw_GroupType;
            this.cmbGroupType.DisplayMember = "ShortDesc";
            this.cmbGroupType.ValueMember = "xGroupAttendanceID";
            this.cmbGroupType.SelectedIndex = 0;

            // The begin date defaults to the start of the episode as MM/dd/yyyy. The end date is
            // left blank, which means the range is open-ended.
            this.dtpcBeginDate.Text = System.DateTime.Parse(((Velreto.Client.ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext")).EpisodeBegin.ToString()).ToString("MM/dd/yyyy");
            this.dtpcEndDate.Text = "";
            this.BeginDate = this.dtpcBeginDate.Text;
            this.EndDate = "";
            // A value of 0 means no type or session filter on the first load.
            this.xGroupAttendanceID = 0;

            // ResetSession reads cmbGroupType.SelectedValue, so it has to run after the group type
            // combo is bound and a selection is made.
            this.ResetSession();

            // Clinicians are limited to the user's org unit. ActiveStatus DESC puts active
            // clinicians first.
            this.cmbClinician.DataSource = new DataView(((DataSet)Velreto.Client.Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"],
                                                        "OrgUnitID = " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(),
                                                        "ActiveStatus DESC, ClinicianName", 
                                                        DataViewRowState.CurrentRows); ;
            this.cmbClinician.DisplayMember = "ClinicianName";
            this.cmbClinician.ValueMember = "ClinicianID";

            vw_filter = "(OrgUnitID = 0 OR OrgUnitID = " + ((SecurityContext)
                            Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + ") " +
                            "AND ParentID > 0";

            // Unlike cmbGroupSession, this list is not narrowed by the selected group type: it holds
            // every session (ParentID > 0) of the org unit and the shared ones with OrgUnitID 0.
            DataView vw_GroupSession = new DataView(this.dtGA, vw_filter, "FullDesc", DataViewRowState.CurrentRows);
            
            this.cmbSession.DataSource = vw_GroupSession;
            this.cmbSession.DisplayMember = "FullDesc";
            this.cmbSession.ValueMember = "xGroupAttendanceID";

            // This must come before DisableUI, which reads the row count of dsDetail to decide
            // whether Edit and Delete stay enabled.
            this.ResetDataGrid();
            this.DisableUI();

            this.Initialized = true;
        }

        /// <summary>
        /// This rebuilds the one-row request from the stored filter values, not from the controls.
        /// The grid therefore always shows the range last accepted by Go.
        /// </summary>
        private void ResetDataGrid()
        {

            // A new server object is created for each request. The same pattern appears in delete
            // and save.
            Velreto.ServerProxy.Billing Svr = new Velreto.Server.Billing();

            // The request is a DataSet holding one InfoTab row with the episode, the date range
            // and the attendance filter ID.
            DataSet vw_infoDS = new DataSet("InfoDS");

            DataTable vw_infoTab = new DataTable("InfoTab");
            vw_infoTab.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
            vw_infoTab.Columns.Add(new DataColumn("BeginDate", typeof(System.DateTime)));
            vw_infoTab.Columns.Add(new DataColumn("EndDate", typeof(System.DateTime)));
            vw_infoTab.Columns.Add(new DataColumn("xGroupAttendanceID", typeof(int)));
            vw_infoDS.Tables.Add(vw_infoTab);
            
            DataRow vw_row = vw_infoDS.Tables["InfoTab"].NewRow();

            vw_row["EpisodeID"] = ((ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext")).EpisodeID;
            // BeginDate is not empty here, because Initialize sets it and Go stores it only after
            // IsValid2 has required it.
            vw_row["BeginDate"] = System.DateTime.Parse(this.BeginDate);
            if (this.EndDate.Length > 0)
            {
                vw_row["EndDate"] = System.DateTime.Parse(this.EndDate);
            }
            else
            {
                // A blank end date is sent as DBNull, so the range has no upper limit.
                vw_row["EndDate"] = System.DBNull.Value;
            }
            // For example, Go with type 12 and session row 0 sends 12. Choosing session 37 sends
            // 37.
            vw_row["xGroupAttendanceID"] = this.xGroupAttendanceID;
            
            vw_infoDS.Tables["InfoTab"].Rows.Add(vw_row);
            
            // Date columns are run through the time-zone conversion before the request goes to the
            // server.
            CommonFunctions.TZProcessDataSet(vw_infoDS, "server", "server");
 
            // The returned DataSet replaces dsDetail entirely, and everything else reads its
            // GroupAttendance table. A fresh key is generated for each call.
            this.dsDetail = Svr.GroupAttendanceCorrectionSelect(vw_infoDS, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            this.dgDetail.PanelName = "Group Attendance Correction";

            // Table styles are added only on the first load. ResetDataGrid runs after every Go,
            // save and delete, and adding the styles each time would duplicate the columns.
            if (this.dgDetail.TableStyles.Count == 0)
            {
                DataGridTableStyle vw_ts = new DataGridTableStyle();
                vw_ts.RowHeadersVisible = false;
                // The mapping name must match the bound table's name, GroupAttendance, or these
                // column styles are not applied.
                vw_ts.MappingName = "GroupAttendance";

                // Columns appear in the order they are added: notes flag, session date,
                // description, time, clinician.
                DataGridColumnStyle vw_cs0 = new DataGridNotesColumn();
                vw_cs0.MappingName = "NoteFlag";
                vw_cs0.HeaderText = "Notes";
                vw_cs0.Width = 40;
                AddGridColumn(vw_cs0, vw_ts);

                DataGridColumnStyle vw_cs2 = new DataGridShortDateColumn();
                vw_cs2.MappingName = "SessionDate";
                vw_cs2.HeaderText = "Session Date";
                vw_cs2.Width = 100;
                AddGridColumn(vw_cs2, vw_ts);

                DataGridColumnStyle vw_cs3 = new DataGridTextBoxColumnCustom();
                vw_cs3.MappingName = "Description";
                vw_cs3.HeaderText = "Description";
                vw_cs3.Width = 386;
                AddGridColumn(vw_cs3, vw_ts);

                DataGridColumnStyle vw_cs4 = new DataGridTextBoxColumnCustom();
                vw_cs4.MappingName = "SessionTime";
                vw_cs4.HeaderText = "Time (in mins)";
                vw_cs4.Width = 100;
                AddGridColumn(vw_cs4, vw_ts);

                DataGridColumnStyle vw_cs5 = new DataGridTextBoxColumnCustom();
                vw_cs5.MappingName = "Clinician";
                vw_cs5.HeaderText = "Clinician";
                vw_cs5.Width = 150;
                AddGridColumn(vw_cs5, vw_ts);

                this.dgDetail.TableStyles.Add(vw_ts);
            }

            // The data source is cleared first so the grid rebinds to the newly returned table,
            // even though that table has the same name.
            this.dgDetail.DataSource = null;
            this.dgDetail.DataSource = this.dsDetail.Tables["GroupAttendance"];

            // The new table has its own binding entry, so the current row is its first row when
            // any rows exist. PopulateUI shows that row.
            this.PopulateUI();

        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }
        
        /// <summary>
        /// Empties every detail field and EditID. PopulateUI always calls this first, so fields
        /// from a previously shown row do not carry over to an empty result.
        /// </summary>
        private void ClearUI()
        {
            // An EditID of 0 marks that no row is loaded.
            this.EditID = 0;

            ((CurrencyManager)this.cmbSession.BindingContext[this.cmbSession.DataSource]).Position = 0;
            // The binding position is set to 0 and then the selection is cleared, so the combo
            // shows no entry until PopulateUI picks one.
            this.cmbSession.SelectedIndex = -1;

            ((CurrencyManager)this.cmbClinician.BindingContext[this.cmbClinician.DataSource]).Position = 0;
            this.cmbClinician.SelectedIndex = -1;

            // The date picker is blanked with empty text, the same way Initialize blanks the end
            // date.
            this.dtpSessionDate.Text = ""; 
            this.txtBuildingRoom.Text = "";
            this.txtTime.Text = "";
            this.txtNotes.Text = "";
        }

        /// <summary>
        /// Reads the row at the current binding position of the same table the grid is bound to, so
        /// the detail area follows the grid cursor.
        /// </summary>
        private void PopulateUI()
        {
            this.ClearUI();

            CurrencyManager bmGA = (CurrencyManager)this.BindingContext[this.dsDetail.Tables["GroupAttendance"]];

            // Position is -1 when the table has no rows. The fields then stay cleared and EditID
            // stays 0.
            if (bmGA.Position >= 0)
            {
                // Indexing Rows by Position matches the grid's order because the grid has
                // AllowSorting set to false.
                DataRow vw_row = this.dsDetail.Tables["GroupAttendance"].Rows[bmGA.Position];

                this.EditID = (int)vw_row["GroupAttendanceDetailID"];
                this.dtpSessionDate.Text = ((System.DateTime)vw_row["SessionDate"]).ToString("MM/dd/yyyy");
                // If ClinicianID is DBNull, the cast throws and the exception is swallowed, so the
                // clinician combo stays with no selection rather than failing the whole load.
                try
                {
                    this.cmbClinician.SelectedValue = (int)vw_row["ClinicianID"];
                }
                catch
                {
                }
                this.txtTime.Text = vw_row["SessionTime"].ToString();
                this.txtBuildingRoom.Text = vw_row["BuildingRoom"].ToString();
                // The same guard applies to the session. cmbSession lists every session of the org
                // unit, so any stored session of that unit can be selected.
                try
                {
                    this.cmbSession.SelectedValue = (int)vw_row["xGroupAttendanceID"];
                }
                catch
                {
                }
                // ToString turns a DBNull note into an empty string, just as it does for
                // SessionTime and BuildingRoom above.
                this.txtNotes.Text = vw_row["Notes"].ToString();
            }

        }

        /// <summary>
        /// This locks the filter controls and the grid actions so the range cannot change while one
        /// row is being edited.
        /// </summary>
        private void EnableUI()
        {
            this.EditMode = true;

            this.dtpcBeginDate.SetReadOnly(true);
            this.dtpcEndDate.SetReadOnly(true);
            this.cmbGroupSession.Enabled = false;
            this.cmbGroupType.Enabled = false;
            this.btnGo.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;

            // The detail fields open only here. Everything above locks the filter and the grid
            // actions.
            this.dtpSessionDate.SetReadOnly(false);
            this.cmbSession.Enabled = true;

            this.txtBuildingRoom.ReadOnly = false;
            this.txtBuildingRoom.TabStop = true;

            this.txtTime.ReadOnly = false;
            this.txtTime.TabStop = true;

            this.cmbClinician.Enabled = true;

            this.txtNotes.ReadOnly = false;
            this.txtNotes.TabStop = true;

            this.btnSave.Enabled = true;
            this.btnCancel.Enabled = true;

            ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Group Attendance Correction");

        }

        /// <summary>
        /// Returns to browse mode. It runs after every reload, so the Edit and Delete buttons
        /// always reflect the current row count of dsDetail.
        /// </summary>
        private void DisableUI()
        {
            this.EditMode = false;

            this.dtpcBeginDate.SetReadOnly(false);
            this.dtpcEndDate.SetReadOnly(false);
            this.cmbGroupSession.Enabled = true;
            this.cmbGroupType.Enabled = true;
            this.btnGo.Enabled = true;
            this.btnEdit.Enabled = true;
            this.btnDelete.Enabled = true;

            this.dtpSessionDate.SetReadOnly(true);
            this.cmbSession.Enabled = false;

            this.txtBuildingRoom.ReadOnly = true;
            this.txtBuildingRoom.TabStop = false;

            this.txtTime.ReadOnly = true;
            this.txtTime.TabStop = false;

            this.cmbClinician.Enabled = false;

            this.txtNotes.ReadOnly = true;
            this.txtNotes.TabStop = false;

            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;

            // With no rows there is nothing to edit or delete. The buttons are turned off again
            // after being enabled above.
            if (this.dsDetail.Tables["GroupAttendance"].Rows.Count == 0)
            {
                // For example, a range with zero rows leaves Go enabled but Edit and Delete
                // disabled, so EditID 0 is never sent to the server.
                this.btnDelete.Enabled = false;
                this.btnEdit.Enabled = false;
            }

            ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Group Attendance Correction");
        }

        /// <summary>
        /// Rebuilds the group session filter combo from dtGA for the currently selected group type.
        /// </summary>
        private void ResetSession()
        {
            // The row with xGroupAttendanceID 0 always passes the filter and sits at index 0.
            // Child sessions are added only when the selected type is above 0. For example, type
            // 12 gives "12 > 0 AND ParentID = 12". Type 0 gives "0 > 0", which is false, so only
            // the 0 row is listed.
            string vw_filter = "(OrgUnitID = 0 OR OrgUnitID = " + ((Velreto.Client.SecurityContext)
                            Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + ") " +
                            "AND (xGroupAttendanceID = 0 OR (" + this.cmbGroupType.SelectedValue.ToString() + " > 0 AND ParentID = " + this.cmbGroupType.SelectedValue.ToString() + "))";

            // This is a new view each time, so the session list always matches the type that is
            // currently selected.
            DataView vw_GroupSession = new DataView(this.dtGA, vw_filter, "SortID, ShortDesc", DataViewRowState.CurrentRows);

            this.cmbGroupSession.DataSource = vw_GroupSession;
            this.cmbGroupSession.DisplayMember = "ShortDesc";
            this.cmbGroupSession.ValueMember = "xGroupAttendanceID";
            // Choosing a new type resets the session to the 0 row, so an earlier session choice
            // cannot stay paired with a different type.
            this.cmbGroupSession.SelectedIndex = 0;

        }

		#region Component Designer generated code
		
		private System.Windows.Forms.GroupBox grpDetail;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private Velreto.Client.Common.CustomComboBox cmbClinician;
        private System.Windows.Forms.Label lblClinician;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.TextBox txtBuildingRoom;
        private System.Windows.Forms.Label lblBuildingRoom;
        private Velreto.Client.Common.CustomComboBox cmbSession;
        private System.Windows.Forms.Label lblSession;
        private Velreto.Client.Common.DateTimePickerCustom dtpSessionDate;
        private System.Windows.Forms.Label lblSessionDate;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.DataGridCustom dgDetail;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
        private Velreto.Client.Common.CustomComboBox cmbGroupType;
        private Velreto.Client.Common.CustomComboBox cmbGroupSession;
        private Velreto.Client.Common.VelretoButton btnGo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        
        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit Dispose. The base class
			// handles the rest.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
            this.lblClinician = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtBuildingRoom = new System.Windows.Forms.TextBox();
            this.lblBuildingRoom = new System.Windows.Forms.Label();
            this.cmbSession = new Velreto.Client.Common.CustomComboBox();
            this.lblSession = new System.Windows.Forms.Label();
            this.dtpSessionDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblSessionDate = new System.Windows.Forms.Label();
            this.dgDetail = new Velreto.Client.Common.DataGridCustom();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cmbGroupType = new Velreto.Client.Common.CustomComboBox();
            this.cmbGroupSession = new Velreto.Client.Common.CustomComboBox();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDetail
            // 
            this.grpDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDetail.Controls.Add(this.btnSave);
            this.grpDetail.Controls.Add(this.btnCancel);
            this.grpDetail.Controls.Add(this.txtNotes);
            this.grpDetail.Controls.Add(this.lblNotes);
            this.grpDetail.Controls.Add(this.cmbClinician);
            this.grpDetail.Controls.Add(this.lblClinician);
            this.grpDetail.Controls.Add(this.txtTime);
            this.grpDetail.Controls.Add(this.lblTime);
            this.grpDetail.Controls.Add(this.txtBuildingRoom);
            this.grpDetail.Controls.Add(this.lblBuildingRoom);
            this.grpDetail.Controls.Add(this.cmbSession);
            this.grpDetail.Controls.Add(this.lblSession);
            this.grpDetail.Controls.Add(this.dtpSessionDate);
            this.grpDetail.Controls.Add(this.lblSessionDate);
            this.grpDetail.Location = new System.Drawing.Point(8, 344);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Size = new System.Drawing.Size(784, 253);
            this.grpDetail.TabIndex = 8;
            this.grpDetail.TabStop = false;
            this.grpDetail.Text = "Group Attendance Detail";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(602, 214);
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
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(688, 214);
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
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(16, 136);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(752, 72);
            this.txtNotes.TabIndex = 5;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(16, 120);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(128, 16);
            this.lblNotes.TabIndex = 14;
            this.lblNotes.Text = "Notes";
            // 
            // cmbClinician
            // 
            this.cmbClinician.AccessibleName = "Clinician";
            this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.Location = new System.Drawing.Point(200, 88);
            this.cmbClinician.Name = "cmbClinician";
            this.cmbClinician.Size = new System.Drawing.Size(216, 21);
            this.cmbClinician.TabIndex = 4;
            // 
            // lblClinician
            // 
            this.lblClinician.Location = new System.Drawing.Point(200, 72);
            this.lblClinician.Name = "lblClinician";
            this.lblClinician.Size = new System.Drawing.Size(144, 16);
            this.lblClinician.TabIndex = 12;
            this.lblClinician.Text = "Clinician";
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Time (in mins)";
            this.txtTime.Location = new System.Drawing.Point(16, 88);
            this.txtTime.MaxLength = 10;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(120, 20);
            this.txtTime.TabIndex = 3;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(16, 72);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(112, 16);
            this.lblTime.TabIndex = 10;
            this.lblTime.Text = "Time (in mins)";
            // 
            // txtBuildingRoom
            // 
            this.txtBuildingRoom.AccessibleName = "Building/Room";
            this.txtBuildingRoom.Location = new System.Drawing.Point(440, 40);
            this.txtBuildingRoom.MaxLength = 100;
            this.txtBuildingRoom.Name = "txtBuildingRoom";
            this.txtBuildingRoom.Size = new System.Drawing.Size(192, 20);
            this.txtBuildingRoom.TabIndex = 2;
            // 
            // lblBuildingRoom
            // 
            this.lblBuildingRoom.Location = new System.Drawing.Point(440, 24);
            this.lblBuildingRoom.Name = "lblBuildingRoom";
            this.lblBuildingRoom.Size = new System.Drawing.Size(120, 16);
            this.lblBuildingRoom.TabIndex = 8;
            this.lblBuildingRoom.Text = "Building/Room";
            // 
            // cmbSession
            // 
            this.cmbSession.AccessibleName = "Description";
            this.cmbSession.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSession.Location = new System.Drawing.Point(200, 40);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new System.Drawing.Size(216, 21);
            this.cmbSession.TabIndex = 1;
            // 
            // lblSession
            // 
            this.lblSession.Location = new System.Drawing.Point(200, 24);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(160, 16);
            this.lblSession.TabIndex = 6;
            this.lblSession.Text = "Session Code/Description";
            // 
            // dtpSessionDate
            // 
            this.dtpSessionDate.AccessibleName = "Session Date";
            this.dtpSessionDate.Location = new System.Drawing.Point(16, 40);
            this.dtpSessionDate.LowCalendar = 0;
            this.dtpSessionDate.MonthOnly = false;
            this.dtpSessionDate.Name = "dtpSessionDate";
            this.dtpSessionDate.Size = new System.Drawing.Size(136, 24);
            this.dtpSessionDate.TabIndex = 0;
            // 
            // lblSessionDate
            // 
            this.lblSessionDate.Location = new System.Drawing.Point(16, 24);
            this.lblSessionDate.Name = "lblSessionDate";
            this.lblSessionDate.Size = new System.Drawing.Size(104, 16);
            this.lblSessionDate.TabIndex = 4;
            this.lblSessionDate.Text = "Session Date";
            // 
            // dgDetail
            // 
            this.dgDetail.AllowSorting = false;
            this.dgDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDetail.BackColor = System.Drawing.Color.White;
            this.dgDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDetail.CaptionVisible = false;
            this.dgDetail.DataMember = "";
            this.dgDetail.EpisodeNumber = "";
            this.dgDetail.FlatMode = true;
            this.dgDetail.ForeColor = System.Drawing.Color.Black;
            this.dgDetail.HeaderBackColor = System.Drawing.Color.Lavender;
            this.dgDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgDetail.Location = new System.Drawing.Point(8, 56);
            this.dgDetail.MultipleEpisodes = false;
            this.dgDetail.MultiSelect = false;
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.PanelName = "";
            this.dgDetail.ParentRowsVisible = false;
            this.dgDetail.ReadOnly = true;
            this.dgDetail.RowHeadersVisible = false;
            this.dgDetail.SelectionBackColor = System.Drawing.Color.White;
            this.dgDetail.SelectionForeColor = System.Drawing.Color.Black;
            this.dgDetail.Size = new System.Drawing.Size(784, 248);
            this.dgDetail.TabIndex = 5;
            this.dgDetail.CurrentCellChanged += new System.EventHandler(this.dgAttendance_CurrentCellChanged);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 310);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(89, 310);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.AccessibleName = "Begin Date";
            this.dtpcBeginDate.Location = new System.Drawing.Point(8, 24);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpcBeginDate.TabIndex = 0;
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.AccessibleName = "End Date";
            this.dtpcEndDate.Location = new System.Drawing.Point(144, 24);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new System.Drawing.Size(120, 24);
            this.dtpcEndDate.TabIndex = 1;
            // 
            // cmbGroupType
            // 
            this.cmbGroupType.AccessibleName = "Group Type";
            this.cmbGroupType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupType.Location = new System.Drawing.Point(280, 24);
            this.cmbGroupType.Name = "cmbGroupType";
            this.cmbGroupType.Size = new System.Drawing.Size(144, 21);
            this.cmbGroupType.TabIndex = 2;
            this.cmbGroupType.SelectedIndexChanged += new System.EventHandler(this.cmbGroupType_SelectedIndexChanged);
            // 
            // cmbGroupSession
            // 
            this.cmbGroupSession.AccessibleName = "Group Session";
            this.cmbGroupSession.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroupSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupSession.Location = new System.Drawing.Point(440, 24);
            this.cmbGroupSession.Name = "cmbGroupSession";
            this.cmbGroupSession.Size = new System.Drawing.Size(144, 21);
            this.cmbGroupSession.TabIndex = 3;
            // 
            // btnGo
            // 
            this.btnGo.AccessibleName = "Go Button";
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(590, 17);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnGo.ReadOnlyDisabled = true;
            this.btnGo.Size = new System.Drawing.Size(80, 32);
            this.btnGo.TabIndex = 4;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "Begin Date";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(144, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 19;
            this.label2.Text = "End Date";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(280, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 20;
            this.label3.Text = "Group Type";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(440, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 21;
            this.label4.Text = "Group Session";
            // 
            // PanelGroupAttendanceCorrection
            // 
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.cmbGroupSession);
            this.Controls.Add(this.cmbGroupType);
            this.Controls.Add(this.dtpcEndDate);
            this.Controls.Add(this.dtpcBeginDate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.dgDetail);
            this.Controls.Add(this.grpDetail);
            this.Name = "PanelGroupAttendanceCorrection";
            this.Size = new System.Drawing.Size(800, 600);
            this.grpDetail.ResumeLayout(false);
            this.grpDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void cmbGroupType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While Initialize is binding the data source and setting SelectedIndex, this event
            // fires before the rest of the panel is ready. Initialize calls ResetSession itself
            // once cmbGroupType has a value, so events are ignored until Initialized is true.
            if(this.Initialized == true)
            {
                this.ResetSession();
            }
        }

        /// <summary>
        /// This finds the row's index by its detail ID. If the ID is no longer present, for example
        /// after a delete, the position is left unchanged.
        /// </summary>
        private void PositionGrid(int GroupAttendanceDetailID)
        {

            CurrencyManager bmGA = (CurrencyManager)this.BindingContext[this.dsDetail.Tables["GroupAttendance"]];

            // The index counts rows in table order, which is the order the grid shows because
            // sorting is off.
            int i = 0;
            bool ok = false;
            foreach (DataRow vw_row in this.dsDetail.Tables["GroupAttendance"].Rows)
            {
                if ((int)vw_row["GroupAttendanceDetailID"] == GroupAttendanceDetailID)
                {
                    ok = true;
                    break;
                }
                i++;
            }

            if (ok)
            {
                // Moving the position moves the grid's current row, which also moves the detail
                // area.
                bmGA.Position = i;
            }

        }

        /// <summary>
        /// In browse mode every cursor move simply shows the new row in the detail area.
        /// </summary>
        private void dgAttendance_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (this.EditMode)
            {
                CurrencyManager bmGA = (CurrencyManager)this.BindingContext[this.dsDetail.Tables["GroupAttendance"]];
                // This compares the row under the grid cursor with the row being edited. Moving
                // between cells of the same row keeps edit mode and shows no prompt. Only a move
                // to another row asks whether to discard the changes.
                if (this.EditID != (int)this.dsDetail.Tables["GroupAttendance"].Rows[bmGA.Position]["GroupAttendanceDetailID"])
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Nothing was sent to the server. PopulateUI reloads the newly selected
                        // row from dsDetail and overwrites the typed values.
                        this.DisableUI();
                        this.PopulateUI();
                    }
                    else
                    {
                        // This moves the cursor back to the row being edited. When the handler
                        // runs again for that move, the row's ID equals EditID, so the user is not
                        // asked a second time.
                        this.PositionGrid(this.EditID);
                    }
                }
            }
            else
            {
                this.PopulateUI();
            }
        }

        /// <summary>
        /// EditID already holds the current row's ID from PopulateUI. Edit is disabled when the
        /// grid has no rows, so this only opens a loaded row.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            this.EnableUI();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this attendance record?", "Delete Attendance", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Velreto.ServerProxy.Billing Svr = new Velreto.Server.Billing();

                // EditID is the row shown in the detail area, which follows the grid cursor.
                Svr.GroupAttendanceCorrectionDelete(this.EditID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // The grid is reloaded from the server so the deleted row disappears and the
                // buttons reflect the new row count.
                this.ResetDataGrid();
                // The button states are recalculated after the reload, so removing the last row
                // disables Edit and Delete.
                this.DisableUI();
                // The fields show whichever row is current after the reload.
                this.PopulateUI();
            }
        }

        /// <summary>
        /// Only the form changes. The row in dsDetail was never modified, so PopulateUI restores
        /// its stored values.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.DisableUI();
                this.PopulateUI();
            }
        }

        /// <summary>
        /// Session date and time are required. The time must parse as an Int32, which btnSave_Click
        /// relies on when it converts the value again.
        /// </summary>
        private bool IsValid()
        {
            // Messages are collected so that every problem appears in one box. For example, an
            // empty date with time "abc" shows "Session Date required" and "Invalid Session Time"
            // together.
            string results = "";

            if (this.dtpSessionDate.Text.Length > 0)
            {
                if (!this.dtpSessionDate.CheckValidDate())
                {
                    results += "Invalid Session Date\r\n";
                }
            }
            else
            {
                results += "Session Date required\r\n";
            }

            // "45" passes and "-5" also passes, since it still converts. "12.5" and "abc" throw
            // and are reported as invalid.
            if (this.txtTime.Text.Length > 0)
            {
                try
                {
                    // The result is discarded. Only whether the conversion throws matters here.
                    Convert.ToInt32(this.txtTime.Text);
                }
                catch
                {
                    results += "Invalid Session Time\r\n";
                }
            }
            else
            {
                results += "Session Time required\r\n";
            }

            if (results.Length > 0)
            {
                MessageBox.Show(results);
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Sends the edited values for EditID to the server, then reloads and puts the grid back on
        /// the same row.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (this.IsValid())
            {
                Velreto.ServerProxy.Billing Svr = new Velreto.Server.Billing();

                // A ClinicianID of 0 is sent when no clinician is selected, or when SelectedValue
                // cannot be cast.
                int ClinicianID = 0;
                try
                {
                    ClinicianID = (int)this.cmbClinician.SelectedValue;
                }
                catch
                {
                }

                // SpecifyKind marks the date as Unspecified, so it is passed as entered with no
                // local or UTC meaning.
                Svr.GroupAttendanceCorrectionUpdate(this.EditID, DateTime.SpecifyKind(DateTime.Parse(this.dtpSessionDate.Text), DateTimeKind.Unspecified), (int)this.cmbSession.SelectedValue, this.txtBuildingRoom.Text, Convert.ToInt32(this.txtTime.Text), ClinicianID, this.txtNotes.Text, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // ResetDataGrid ends in PopulateUI, which calls ClearUI and sets EditID to 0
                // before it reloads the current row. The edited ID is copied here first so that
                // PositionGrid can find the same row again after the refresh.
                int vw_EditID = this.EditID;
                this.ResetDataGrid();
                // Edit mode is turned off before the cursor is moved back. Otherwise PositionGrid,
                // moving away from the refreshed first row while EditMode is still true, would
                // trigger the discard prompt in the grid handler.
                this.DisableUI();
                this.PositionGrid(vw_EditID);
                // This shows the row that PositionGrid restored. If the edited row no longer falls
                // inside the range, the first row stays current.
                this.PopulateUI();
            }
        }

        /// <summary>
        /// This validates the range filter. The begin date is required and the end date is
        /// optional, but each is checked when present.
        /// </summary>
        private bool IsValid2()
        {
            // Errors are collected the same way as in IsValid. The begin and end dates are not
            // compared with each other here.
            string results = "";

            if (this.dtpcBeginDate.Text.Length > 0)
            {
                if (!this.dtpcBeginDate.CheckValidDate())
                {
                    results += "Invalid Begin Date\r\n";
                }
            }
            else
            {
                results += "Begin Date required\r\n";
            }

            if (this.dtpcEndDate.Text.Length > 0)
            {
                if (!this.dtpcEndDate.CheckValidDate())
                {
                    results += "Invalid End Date\r\n";
                }
            }

            if (results.Length > 0)
            {
                MessageBox.Show(results);
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Go is enabled only in browse mode, so running a new query cannot drop unsaved edits.
        /// </summary>
        private void btnGo_Click(object sender, System.EventArgs e)
        {

            if (this.IsValid2())
            {
                // The filter values are stored only after validation. ResetDataGrid reads these
                // fields rather than the controls.
                this.BeginDate = this.dtpcBeginDate.Text;
                this.EndDate = this.dtpcEndDate.Text;
                // Session value 0 comes from the always-present row of ResetSession. In that case
                // the filter falls back to the whole group type. Otherwise the chosen session's ID
                // is used.
                if ((int)this.cmbGroupSession.SelectedValue == 0)
                {
                    // For example, type 12 with the 0 session row gives 12, so the query covers
                    // the whole group type.
                    this.xGroupAttendanceID = (int)this.cmbGroupType.SelectedValue;
                }
                else
                {
                    this.xGroupAttendanceID = (int)this.cmbGroupSession.SelectedValue;
                }
                // The reload uses the stored fields, DisableUI refreshes the button states for the
                // new row count, and PopulateUI shows the current row.
                this.ResetDataGrid();
                this.DisableUI();
                this.PopulateUI();
            }

        }

    }
}
