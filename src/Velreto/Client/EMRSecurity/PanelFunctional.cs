/*
 * Shows and edits per-section EMR access levels for one facility, one module and one assignee: a
 * user, role or role lead chosen with the picker dialog. Initialize loads one snapshot of access
 * data from the server into dsData. BuildControls then rebuilds panel1 from that snapshot, adding
 * one CtrlEMRFunctionalSecurity row per section or sub-item. The selection handlers, Cancel and
 * the bulk-level buttons all act on those rows, while Save sends only the dirty rows, reloads the
 * snapshot and rebuilds. Field copies of the committed selections let a declined discard prompt
 * put a control back, and the Initialized flag keeps handlers quiet while values are set in code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMRSecurity
{
    public partial class PanelFunctional : CustomUserControl, iEMRSecurity
    {
        /// <summary>
        /// Listeners receive this panel plus the facility, assignee ID, assignee type and display
        /// text in effect when the rows are rebuilt.
        /// </summary>
        public delegate void ContextChangeEventHandler(object Panel, ContextChangeEventArgs ContextArgs);
        /// <summary>
        /// Raised at the start of every BuildControls call, before any of its early returns, so
        /// subscribers hear about each context change even when no rows end up shown.
        /// </summary>
        public event ContextChangeEventHandler OnContextChange;
        /// <summary>
        /// Snapshot returned by SecurityAccessAdminSelect; every lookup table used here and the
        /// stored EMRSecurityAccess rows come from it. It is replaced only in Initialize and after
        /// a save, so Cancel can rebuild the rows from unchanged data.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// Identifier of the selected user or role; 0 means none has been chosen.
        /// </summary>
        private int AssignID = 0;
        /// <summary>
        /// 0 when no assignee is chosen, otherwise 1, 2 or 3 according to the A, B or C prefix of
        /// the picker's key; BuildControls adds no rows while it is 0.
        /// </summary>
        private int AssignType = 0;
        /// <summary>
        /// While false, the combo and checkbox handlers do nothing, so values set in code during
        /// Initialize or a revert raise no prompt and cause no rebuild.
        /// </summary>
        private bool Initialized = false;
        /// <summary>
        /// Committed facility; the facility handler puts the combo back to this value when the user
        /// keeps unsaved edits.
        /// </summary>
        private int FacilityID = 0;
        /// <summary>
        /// Committed state of the Show None Set box; when true, sections with level 0 are listed as
        /// well, and the checkbox handler reverts to this value.
        /// </summary>
        private bool ShowNoneSet = false;
        /// <summary>
        /// Committed module; BuildControls filters sections by it, and the module handler reverts
        /// the combo to it when a discard is declined.
        /// </summary>
        private int xEMRFunctionalityID = 0;
        EMRSecurityContext objContext = new EMRSecurityContext();
        
        public PanelFunctional()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// A positive FacilityID or AssignID overrides the defaults; zero keeps the first facility
        /// and no assignee. The panel is hidden, and nothing is loaded, unless the cached security
        /// context returns READ_WRITE for the functional-security check. Until this finishes,
        /// Initialized stays false and the handlers ignore user input.
        /// </summary>
        public void Initialize(int FacilityID, int AssignID, int AssignType, string AssignText)
        {
            // Cleared first so the combo and checkbox assignments below do not run dirty checks or
            // rebuilds through their change handlers.
            Initialized = false;
            if (((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("EMR Functional Security", "",0,true) != (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
                Cursor.Current = Cursors.WaitCursor;

                Server.EMR objBackEnd = new Velreto.Server.EMR();
                // The key from the cached security context goes with the request; the returned set
                // holds both the lookup tables and the stored access rows.
                dsData = objBackEnd.SecurityAccessAdminSelect(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                DataSet ds = (DataSet)Velreto.Client.Cache.GetCacheObject("OrgUnitSupport");
                // Facility list is the OrgUnit rows matching this filter, sorted by FullName, with
                // OrgUnitID as the value.
                DataView dv = new DataView(ds.Tables["OrgUnit"], "xOrgUnitID = 2", "FullName", DataViewRowState.CurrentRows);
                cmbFacility.DataSource = dv;
                cmbFacility.DisplayMember = "FullName";
                cmbFacility.ValueMember = "OrgUnitID";
                // Picking index 0 gives each combo a selection, so the SelectedValue reads below
                // have a value to cast before any override.
                cmbFacility.SelectedIndex = 0;

                cmbFunctionality.DataSource = dsData.Tables["xEMRSecurityFunctionality"];
                cmbFunctionality.DisplayMember = "Description";
                cmbFunctionality.ValueMember = "xEMRSecurityFunctionalityID";
                cmbFunctionality.SelectedIndex = 0;
                
                // Committed values start as the defaults just selected.
                this.FacilityID = (int)cmbFacility.SelectedValue;
                this.xEMRFunctionalityID = (int)cmbFunctionality.SelectedValue;

                this.AssignID = 0;
                this.AssignType = 0;
                txtUserRole.Text = "";
                chkShowNone.Checked = false;
                this.ShowNoneSet = false;
                // FacilityID here is the parameter, which hides the field; for example
                // Initialize(5, 0, 0, "") selects facility 5 and leaves no assignee.
                if (FacilityID > 0)
                {
                    this.FacilityID = FacilityID;
                    cmbFacility.SelectedValue = FacilityID;
                }
                // Also the parameter; with AssignID 0, AssignType stays 0 and BuildControls only
                // raises the context event.
                if (AssignID > 0)
                {
                    this.AssignID = AssignID;
                    this.AssignType = AssignType;
                    txtUserRole.Text = AssignText;
                }

                

                btnNoAccess.Enabled = true;
                btnSetReadOnly.Enabled = true;
                // Rows are built while Initialized is still false, then the flag is set so user
                // changes are handled from here on.
                BuildControls();
                Cursor.Current = Cursors.Default;
                Initialized = true;
            }
        }
        
        /// <summary>
        /// Returns at the first row control that reports unsaved changes. Only AddSecurityControl
        /// adds children to panel1, so the loop's cast matches each child.
        /// </summary>
        private bool CheckDirty()
        {
            foreach (CtrlEMRFunctionalSecurity pCtrl in panel1.Controls)
            {
                if (pCtrl.CheckDirty())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears panel1, raises OnContextChange, and then adds one row per section of the
        /// committed module for the committed facility and assignee. PositionY counts the rows
        /// added and sets each row's height slot.
        /// </summary>
        private void BuildControls()
        {
            int PositionY = 0;

            // Clearing throws away edits in the old rows, which is why each caller asks for
            // confirmation before calling this when anything is dirty.
            panel1.Controls.Clear();
            // --------------------------------------
            // Fire Event for other controls to update
            // --------------------------------------
            if (this.OnContextChange != null)
            {
                OnContextChange(this, new ContextChangeEventArgs(this.FacilityID, this.AssignID, this.AssignType, txtUserRole.Text));
            }
            // Both flags stay false unless the facility attribute row sets them to 1.
            bool lEnableOrders = false;
            bool lEnableCareChart = false;
            // --------------------------------------
            if (AssignType == 0) return;  // User/Role not set

            try
            {
                // Reads the first EHRFacilityAttribute row for the facility; if there is none, or
                // the lookup fails, the catch leaves both flags false.
                DataRow[] drFacilityAttribute = ((DataSet)Velreto.Client.Cache.GetCacheObject("OrgUnitSupport")).Tables["EHRFacilityAttribute"].Select("FacilityID =" + FacilityID.ToString());
                if (drFacilityAttribute.GetLength(0) > 0)
                {
                    lEnableOrders = ((int)drFacilityAttribute[0]["EnableOrders"] == 1);
                    lEnableCareChart = ((int)drFacilityAttribute[0]["EnableCareChart"] == 1);
                }
            }
            catch
            {

            }

            // Module 181 shows no rows unless EnableOrders is 1 for the facility, or the
            // lower-cased current user name equals the literal in the condition.
            if (this.xEMRFunctionalityID == 181 && !lEnableOrders && ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToLower() != "supportaccess")
            {
                // OE not enabled no need to display as ... you cant do anything in this module
                return;
            }

            // Modules 150, 151 and 171 follow the same rule using EnableCareChart.
            if ((this.xEMRFunctionalityID == 150 || this.xEMRFunctionalityID == 151 || this.xEMRFunctionalityID == 171) && !lEnableCareChart && ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToLower() != "supportaccess")
            {
                // Care Chart not enabled no need to display as ... you cant do anything in this module
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            panel1.SuspendLayout();
            // Sections of the committed module, in the view's default order.
            DataView dv = new DataView(dsData.Tables["xEMRSecuritySection"], "xEMRSecurityFunctionalityID=" + xEMRFunctionalityID.ToString(), "", DataViewRowState.CurrentRows);
            string SecurityLabel = "";
            int xEMRSecuritySectionID;
            string SectionSub;
            int SecurityLevel;
            string Options;
            // xEMRSecuritySectionType decides the expansion: type 0 gives one row with an empty
            // SectionSub, and types 1 to 6 give one row per item of a detail table, with that
            // item's ID as text in SectionSub. Other type values add nothing.
            foreach (DataRowView dr in dv)
            {
                SecurityLabel = dr["Description"].ToString();
                xEMRSecuritySectionID = (int)dr["xEMRSecuritySectionID"];
                SectionSub = "";
                SecurityLevel = 0;
                Options = "";
                if ((int)dr["xEMRSecuritySectionType"] == 0)
                {
                    // Stored access is found by matching six columns: facility, assignee type,
                    // assignee ID, module, section and SectionSub. The first match supplies level
                    // and options; with no match the row keeps level 0 and empty options.
                    DataRow[] dAccess = dsData.Tables["EMRSecurityAccess"].Select("FacilityID = " + FacilityID.ToString() +
                        " AND AssignType = " + AssignType.ToString() + " AND AssignID = " + AssignID.ToString() +
                        " AND xEMRSecurityFunctionalityID = " + xEMRFunctionalityID.ToString() + " AND xEMRSecuritySectionID = " + xEMRSecuritySectionID.ToString() +
                        " AND SectionSub = '" + SectionSub.ToString() + "'");
                    if (dAccess.GetLength(0) > 0)
                    {
                        SecurityLevel = (int)dAccess[0]["SecurityLevel"];
                        Options = dAccess[0]["Options"].ToString();
                    }
                    // Rows at level 0 appear only when ShowNoneSet is on.
                    if (SecurityLevel > 0 || this.ShowNoneSet)
                    {
                        AddSecurityControl(dsData, SecurityLabel, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options, ref PositionY);
                    }
                }
                else if ((int)dr["xEMRSecuritySectionType"] == 1)
                {
                    // Dashboards with RecordStatus >= 0, by DisplayName; a dashboard with
                    // EMRDashboardID 7 matches stored rows whose SectionSub is '7'.
                    DataView dvDetail = new DataView(dsData.Tables["EMRDashboard"], "RecordStatus >= 0", "DisplayName", DataViewRowState.CurrentRows);
                    foreach (DataRowView drDetail in dvDetail)
                    {
                        SecurityLabel = drDetail["DisplayName"].ToString();
                        SectionSub = drDetail["EMRDashboardID"].ToString();
                        SecurityLevel = 0;
                        Options = "";
                        DataRow[] dAccess = dsData.Tables["EMRSecurityAccess"].Select("FacilityID = " + FacilityID.ToString() +
                            " AND AssignType = " + AssignType.ToString() + " AND AssignID = " + AssignID.ToString() +
                            " AND xEMRSecurityFunctionalityID = " + xEMRFunctionalityID.ToString() + " AND xEMRSecuritySectionID = " + xEMRSecuritySectionID.ToString() +
                            " AND SectionSub = '" + SectionSub.ToString() + "'");
                        if (dAccess.Length > 0)
                        {
                            SecurityLevel = (int)dAccess[0]["SecurityLevel"];
                            Options = dAccess[0]["Options"].ToString();
                        }
                        if (SecurityLevel > 0 || this.ShowNoneSet)
                        {
                            AddSecurityControl(dsData, SecurityLabel, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options, ref PositionY);
                        }
                    }
                }
                else if ((int)dr["xEMRSecuritySectionType"] == 2)
                {
                    // Every chart, sorted by DisplayName, with EMRChartID as SectionSub.
                    DataView dvDetail = new DataView(dsData.Tables["EMRChart"], "", "DisplayName", DataViewRowState.CurrentRows);
                    foreach (DataRowView drDetail in dvDetail)
                    {
                        SecurityLabel = drDetail["DisplayName"].ToString();
                        SectionSub = drDetail["EMRChartID"].ToString();
                        SecurityLevel = 0;
                        Options = "";
                        DataRow[] dAccess = dsData.Tables["EMRSecurityAccess"].Select("FacilityID = " + FacilityID.ToString() +
                            " AND AssignType = " + AssignType.ToString() + " AND AssignID = " + AssignID.ToString() +
                            " AND xEMRSecurityFunctionalityID = " + xEMRFunctionalityID.ToString() + " AND xEMRSecuritySectionID = " + xEMRSecuritySectionID.ToString() +
                            " AND SectionSub = '" + SectionSub.ToString() + "'");
                        if (dAccess.Length > 0)
                        {
                            SecurityLevel = (int)dAccess[0]["SecurityLevel"];
                            Options = dAccess[0]["Options"].ToString();
                        }
                        if (SecurityLevel > 0 || this.ShowNoneSet)
                        {
                            AddSecurityControl(dsData, SecurityLabel, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options, ref PositionY);
                        }
                    }
                }
                else if ((int)dr["xEMRSecuritySectionType"] == 3)
                {
                    // Document types with an ID above 0, sorted by Description.
                    DataView dvDetail = new DataView(dsData.Tables["xEMRDocumentType"], "xEMRDocumentTypeID > 0", "Description", DataViewRowState.CurrentRows);
                    foreach (DataRowView drDetail in dvDetail)
                    {
                        SecurityLabel = drDetail["Description"].ToString();
                        SectionSub = drDetail["xEMRDocumentTypeID"].ToString();
                        SecurityLevel = 0;
                        Options = "";
                        DataRow[] dAccess = dsData.Tables["EMRSecurityAccess"].Select("FacilityID = " + FacilityID.ToString() +
                            " AND AssignType = " + AssignType.ToString() + " AND AssignID = " + AssignID.ToString() +
                            " AND xEMRSecurityFunctionalityID = " + xEMRFunctionalityID.ToString() + " AND xEMRSecuritySectionID = " + xEMRSecuritySectionID.ToString() +
                            " AND SectionSub = '" + SectionSub.ToString() + "'");
                        if (dAccess.GetLength(0) > 0)
                        {
                            SecurityLevel = (int)dAccess[0]["SecurityLevel"];
                            Options = dAccess[0]["Options"].ToString();
                        }
                        if (SecurityLevel > 0 || this.ShowNoneSet)
                        {
                            AddSecurityControl(dsData, SecurityLabel, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options, ref PositionY);
                        }
                    }
                }
                else if ((int)dr["xEMRSecuritySectionType"] == 4)
                {
                    // Every report view, sorted by Title, with EMRReportViewID as SectionSub.
                    DataView dvDetail = new DataView(dsData.Tables["EMRReportView"], "", "Title", DataViewRowState.CurrentRows);
                    foreach (DataRowView drDetail in dvDetail)
                    {
                        SecurityLabel = drDetail["Title"].ToString();
                        SectionSub = drDetail["EMRReportViewID"].ToString();
                        SecurityLevel = 0;
                        Options = "";
                        DataRow[] dAccess = dsData.Tables["EMRSecurityAccess"].Select("FacilityID = " + FacilityID.ToString() +
                            " AND AssignType = " + AssignType.ToString() + " AND AssignID = " + AssignID.ToString() +
                            " AND xEMRSecurityFunctionalityID = " + xEMRFunctionalityID.ToString() + " AND xEMRSecuritySectionID = " + xEMRSecuritySectionID.ToString() +
                            " AND SectionSub = '" + SectionSub.ToString() + "'");
                        if (dAccess.Length > 0)
                        {
                            SecurityLevel = (int)dAccess[0]["SecurityLevel"];
                            Options = dAccess[0]["Options"].ToString();
                        }
                        if (SecurityLevel > 0 || this.ShowNoneSet)
                        {
                            AddSecurityControl(dsData, SecurityLabel, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options, ref PositionY);
                        }
                    }
                }
                else if ((int)dr["xEMRSecuritySectionType"] == 5 && dsData.Tables.Contains("xEMRDocumentGroupType"))
                {
                    // The Contains test in the condition keeps type 5 sections from adding rows
                    // when the snapshot has no group-type table.
                    DataView dvDetail = new DataView(dsData.Tables["xEMRDocumentGroupType"], "", "Description", DataViewRowState.CurrentRows);
                    foreach (DataRowView drDetail in dvDetail)
                    {
                        // The "Group: " prefix sets group rows apart from document-type rows that
                        // may share a description.
                        SecurityLabel = "Group: " + drDetail["Description"].ToString();
                        SectionSub = drDetail["xEMRDocumentGroupTypeID"].ToString();
                        SecurityLevel = 0;
                        Options = "";
                        DataRow[] dAccess = dsData.Tables["EMRSecurityAccess"].Select("FacilityID = " + FacilityID.ToString() +
                            " AND AssignType = " + AssignType.ToString() + " AND AssignID = " + AssignID.ToString() +
                            " AND xEMRSecurityFunctionalityID = " + xEMRFunctionalityID.ToString() + " AND xEMRSecuritySectionID = " + xEMRSecuritySectionID.ToString() +
                            " AND SectionSub = '" + SectionSub.ToString() + "'");
                        if (dAccess.GetLength(0) > 0)
                        {
                            SecurityLevel = (int)dAccess[0]["SecurityLevel"];
                            Options = dAccess[0]["Options"].ToString();
                        }
                        if (SecurityLevel > 0 || this.ShowNoneSet)
                        {
                            AddSecurityControl(dsData, SecurityLabel, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options, ref PositionY);
                        }
                    }
                }
                else if ((int)dr["xEMRSecuritySectionType"] == 6)
                {
                    // Chart categories with an ID above 0, ordered by SortOrder and labelled with
                    // ShortDesc.
                    DataView dvDetail = new DataView(dsData.Tables["xEMRChartCategory"], "xEMRChartCategoryID > 0", "SortOrder", DataViewRowState.CurrentRows);
                    foreach (DataRowView drDetail in dvDetail)
                    {
                        SecurityLabel = drDetail["ShortDesc"].ToString();
                        SectionSub = drDetail["xEMRChartCategoryID"].ToString();
                        SecurityLevel = 0;
                        Options = "";
                        DataRow[] dAccess = dsData.Tables["EMRSecurityAccess"].Select("FacilityID = " + FacilityID.ToString() +
                            " AND AssignType = " + AssignType.ToString() + " AND AssignID = " + AssignID.ToString() +
                            " AND xEMRSecurityFunctionalityID = " + xEMRFunctionalityID.ToString() + " AND xEMRSecuritySectionID = " + xEMRSecuritySectionID.ToString() +
                            " AND SectionSub = '" + SectionSub.ToString() + "'");
                        if (dAccess.GetLength(0) > 0)
                        {
                            SecurityLevel = (int)dAccess[0]["SecurityLevel"];
                            Options = dAccess[0]["Options"].ToString();
                        }
                        if (SecurityLevel > 0 || this.ShowNoneSet)
                        {
                            AddSecurityControl(dsData, SecurityLabel, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options, ref PositionY);
                        }
                    }
                }
            }
            // Layout runs once for all the added rows instead of once per row.
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Creates one row control from the given values, stacks it at PositionY * 34 pixels and
        /// stretches it to the panel width. For example, the third row (PositionY 2) lands at y =
        /// 68 and leaves PositionY at 3.
        /// </summary>
        private void AddSecurityControl(DataSet dsData, string Label, int xEMRSecuritySectionID, string SectionSub, int SecurityLevel, string Options, 
            ref int PositionY)
        {
            CtrlEMRFunctionalSecurity pControl = new CtrlEMRFunctionalSecurity();
            pControl.Initialize(dsData, Label, xEMRSecuritySectionID, SectionSub, SecurityLevel, Options);
            panel1.Controls.Add(pControl);
            pControl.Location = new System.Drawing.Point(0, PositionY * 34);
            // Set Anchor
            pControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right))));
            // Full Width
            pControl.Width = panel1.Width;
            // The ref parameter carries the count back to BuildControls, so the next call places
            // its row directly below.
            PositionY += 1;
        }
        // ================================================================
        // Private events
        // ----------------------------------------------------------------
        public bool EditMode
        {
            // True while any listed row has unsaved changes; it is read on demand and not stored.
            get { return this.CheckDirty(); }
        }
        // FormStart asks the open page by this name before it switches pages.
        public bool CheckEditMode() { return EditMode; }
        /// <summary>
        /// Opens the picker for a new assignee, first asking before discarding edits. The rows are
        /// rebuilt only when the dialog returns a non-empty KEY, so closing it without a choice
        /// leaves everything as it was.
        /// </summary>
        private void btnUserRole_Click(object sender, EventArgs e)
        {
            // ------------------------------------
            // Check For Dirty Page Before Clearing
            // ------------------------------------
            if (this.CheckDirty())
            {
                if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            
            frmUserRole pForm = new frmUserRole();
            // The dialog receives the snapshot and the current assignee.
            pForm.Initialize(dsData, AssignID, AssignType);
            pForm.StartPosition = FormStartPosition.CenterParent;
            pForm.ShowDialog(this.ParentForm);
            if (pForm.KEY.Length > 0)
            {
                // The first letter sets the type and the rest is read as the ID: "B12" gives
                // AssignType 2 and AssignID 12. A key with a different first letter leaves
                // AssignType unchanged while AssignID still takes the remainder.
                if (pForm.KEY.StartsWith("A"))
                {
                    AssignType = 1;
                }
                else if (pForm.KEY.StartsWith("B"))
                {
                    AssignType = 2;
                }
                else if (pForm.KEY.StartsWith("C"))
                {
                    AssignType = 3;
                }
                AssignID = Convert.ToInt32(pForm.KEY.Substring(1));
                // Cleared first, so the box stays blank if no lookup row matches.
                txtUserRole.Text = "";
                if (AssignType == 1)
                {
                    DataRow[] dLookup = dsData.Tables["EMRUser"].Select("ID='A" + AssignID.ToString() + "'");
                    if (dLookup.GetLength(0) > 0)
                    {
                        txtUserRole.Text = dLookup[0]["Name"].ToString();
                    }
                }
                else if (AssignType == 2 || AssignType == 3)
                {
                    // Roles and role leads are both looked up in EMRRole, told apart by the B or C
                    // prefix stored in its ID column, e.g. 'C4' for type 3 and ID 4.
                    DataRow[] dLookup = dsData.Tables["EMRRole"].Select("ID='" + (AssignType == 2 ? "B" : "C") + AssignID.ToString() + "'");
                    if (dLookup.GetLength(0) > 0)
                    {
                        txtUserRole.Text = dLookup[0]["Name"].ToString();
                    }
                }
                BuildControls();
            }
        }
        /// <summary>
        /// Confirms before losing edits. On No, Initialized is lowered so restoring the committed
        /// module does not run this handler again, then raised. On Yes, or when nothing is dirty,
        /// the new module is committed and the rows rebuilt.
        /// </summary>
        private void cmbFunctionality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ------------------------------------
            // Check For Dirty Page Before Clearing
            // ------------------------------------
            if (Initialized)
            {
                if (this.CheckDirty())
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        Initialized = false;
                        cmbFunctionality.SelectedValue = xEMRFunctionalityID;
                        Initialized = true;
                        return;
                    }
                }
                // --------------------------------------
                xEMRFunctionalityID = (int)cmbFunctionality.SelectedValue;
                BuildControls();
            }
        }
        /// <summary>
        /// Same confirm-or-revert pattern as the module handler, applied to the facility and
        /// FacilityID.
        /// </summary>
        private void cmbFacility_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ------------------------------------
            // Check For Dirty Page Before Clearing
            // ------------------------------------
            if (Initialized)
            {
                if (this.CheckDirty())
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        Initialized = false;
                        cmbFacility.SelectedValue = FacilityID;
                        Initialized = true;
                        return;
                    }
                }
                // --------------------------------------
                FacilityID = (int)cmbFacility.SelectedValue;
                BuildControls();
            }
        }
        /// <summary>
        /// Same confirm-or-revert pattern for the Show None Set box; accepting commits the new
        /// state and rebuilds so level-0 rows appear or disappear.
        /// </summary>
        private void chkShowNone_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Initialized)
            {
                if (this.CheckDirty())
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        Initialized = false;
                        chkShowNone.Checked = ShowNoneSet;
                        Initialized = true;
                        return;
                    }
                }
                this.ShowNoneSet = chkShowNone.Checked;
                BuildControls();
            }
        }
        /// <summary>
        /// Rebuilding from the unchanged snapshot restores the stored levels. Answering No keeps
        /// the edits in place, and when nothing is dirty the rows are simply rebuilt.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            
            if (this.CheckDirty())
            {
                if (MessageBox.Show("Are you sure you want to discard your changes?", "Cancel Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    BuildControls();
                }
                
            }
            else
            {
                BuildControls();
            }
        }
        /// <summary>
        /// Sends only changed rows to the server; nothing is sent when no row is dirty.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            
            if (this.CheckDirty())
            {
                Cursor.Current = Cursors.WaitCursor;
                DataSet dsSecurityAccessSave = new DataSet();
                // Clone copies the table's schema without its rows, so the save set holds only the
                // rows built below.
                dsSecurityAccessSave.Tables.Add(dsData.Tables["EMRSecurityAccess"].Clone());
                foreach (CtrlEMRFunctionalSecurity pCtrl in panel1.Controls)
                {
                    if (pCtrl.CheckDirty())
                    {
                        // Each row combines the committed facility, module and assignee with the
                        // control's section, SectionSub, level and options.
                        DataRow dSave = dsSecurityAccessSave.Tables["EMRSecurityAccess"].NewRow();
                        dSave["xEMRSecurityFunctionalityID"] = xEMRFunctionalityID;
                        dSave["xEMRSecuritySectionID"] = pCtrl.xEMRSecuritySectionID;
                        dSave["SectionSub"] = pCtrl.SectionSub;
                        dSave["SecurityLevel"] = pCtrl.SecurityLevel;
                        dSave["AssignID"] = AssignID;
                        dSave["AssignType"] = AssignType;
                        dSave["Options"] = pCtrl.Options;
                        dSave["FacilityID"] = FacilityID;
                        dsSecurityAccessSave.Tables["EMRSecurityAccess"].Rows.Add(dSave);
                    }
                }
                Server.EMR objBackEnd = new Velreto.Server.EMR();
                objBackEnd.SecurityAccessAdminUpdate(dsSecurityAccessSave, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Reloading means the rebuilt rows show what the server now holds, and none of
                // them start out dirty.
                dsData = objBackEnd.SecurityAccessAdminSelect(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                BuildControls();
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Permissions saved");
            }
            else
            {
                MessageBox.Show("There are no changes to save.");

            }
        }
        private void btnSetReadOnly_Click(object sender, EventArgs e)
        {
            this.SetControlSecurityLevels(1);
        }

        private void btnSetReadWrite_Click(object sender, EventArgs e)
        {
            this.SetControlSecurityLevels(2);
        }

        private void btnNoAccess_Click(object sender, EventArgs e)
        {
            this.SetControlSecurityLevels(3);
        }
        /// <summary>
        /// Applies one level to each listed row through SetSecurityLevel; the buttons pass 1 for
        /// read-only, 2 for read-write and 3 for no access. Only rows in panel1 change, so with
        /// Show None Set off, sections without a stored level are skipped. Layout is suspended so
        /// the panel lays out once after all rows are updated.
        /// </summary>
        private void SetControlSecurityLevels(int pLevel)
        {
            Cursor.Current = Cursors.WaitCursor;
            panel1.SuspendLayout();
            foreach (CtrlEMRFunctionalSecurity pCtrl in panel1.Controls)
            {
                pCtrl.SetSecurityLevel(pLevel);
            }
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            Cursor.Current = Cursors.Default;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.objContext.FlushSecurityInfo();
            this.objContext.CheckFunctionalSecurity(0, 0, "", 0, ""); 


        }
    }
}
