/*
 * Shows the dashboard assignments for one chosen system area in a grid and lets the user add, edit
 * or delete them. Initialize must run first: it loads the dashboard list, the sub-area lookup, one
 * assignment row per area and the MDS3 question lookup. Picking an area runs
 * SetDashboardAssignments, which rebuilds `assignments` from that area's Definition text and
 * rebinds the sub-area combo. Add and Edit open the edit group, where the picker, the sub-area
 * combo and the question list fill `currentAssignment`. Saving writes the whole list back through
 * GetResult into the area's row, sends it to the server and reloads the grid. The handlers share
 * `currentAssignment`, `currentAssignmentRow`, `currentAction` and `midxPreviousRow`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velreto;
using Velreto.Server;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.Dashboard;

namespace Velreto.Client.EMR {
   /// <summary>
   /// Form for assigning dashboards to EMR sections.
   /// </summary>
    public partial class pnlDashboardAssignments : CustomUserControl, iFacilitySetup
    {
        /// <summary>
        /// Integer values are stored as SectionID and matched against SectionID columns in the
        /// server data sets: ResidentChart is 1 and the rest count upward, so InsideChart is 2, MDS
        /// 3, RIB 4, Facility 5, ClinicalSummaries 6, Orders 7 and MDS3 8. Undefined (-1) stands
        /// for a blank or missing selection.
        /// </summary>
        internal enum eSystemAreas
        {
            Undefined = -1,
            ResidentChart = 1,
            InsideChart,
            MDS,
            RIB,
            Facility,
            ClinicalSummaries,
            Orders,
            MDS3
        }

        #region Fields
        /// <summary>
        /// Mirrors grpAssignDash.Enabled; it is set only in SetEditMode and is read through
        /// CheckEditMode and EditMode.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Sub-area lookup whose first table supplies the Section, SectionID, ID, Description and
        /// SortOrder columns used by the filters and by cboSection.
        /// </summary>
        private DataSet dsSystemAreas;
        /// <summary>
        /// Selectable dashboards, handed to the picker dialog in btnSelectDashboard_Click.
        /// </summary>
        private dsDashboard dashboards;
        /// <summary>
        /// One row per area, found by SectionID; its Definition column holds the whole assignment
        /// list for that area as a single value.
        /// </summary>
        private DataSet dsAssignments;
        private DataTable dtMDS3Questions; // lookup for the MDS3 Questions.

        /// <summary>
        /// The assignment shown in or being edited by the edit group; null when nothing is
        /// selected, and after Add it is a new object that is not yet in `assignments`.
        /// </summary>
        private DashboardAssignment currentAssignment;
        /// <summary>
        /// The dsAssignments row for the current area, or a detached new row that SaveAssignments
        /// creates when the area has no row yet.
        /// </summary>
        private DataRow currentAssignmentRow;
        /// <summary>
        /// Selects the path taken by SaveAssignments, IsValid and RowChanged.
        /// </summary>
        private EditAction currentAction;
        private int facilityID;

        /// <summary>
        /// The in-memory list for the current area, bound directly to the grid. ResetDataGrid
        /// replaces it, so grid row index and list index stay equal.
        /// </summary>
        private DashboardAssignments assignments = new DashboardAssignments();
        
        /// <summary>
        /// Index of the grid row last loaded into the edit controls; -1 makes the next
        /// SetUIValues(assignment) call treat the selection as new and load it.
        /// </summary>
        private int midxPreviousRow = -1;

        /// <summary>
        /// Set by changes to the sub-area combo or the dashboard text and cleared by SetEditMode;
        /// Cancel asks for confirmation only while it is true.
        /// </summary>
        private bool mblnHasAssignmentChanged = false;
        #endregion


        #region Properties

        ///<summary>The Currently Selected System Area Text</summary>
        internal string CurrentSectionText
        {
            // The blank first combo item and no selection both give an empty string, which callers
            // treat as "no area".
            get
            {
                if (cboSystemArea.SelectedItem == null)
                    return string.Empty;

                return Convert.ToString(cboSystemArea.SelectedItem);
            }
        }

        ///<summary>The Currently Selected System Area ID</summary>
        internal eSystemAreas CurrentSectionID
        {
            get
            {
                if (cboSystemArea.SelectedItem == null)
                    return eSystemAreas.Undefined;

                eSystemAreas eID = eSystemAreas.Undefined;
                // Case-insensitive match on the display text; the blank item and any unknown text
                // stay Undefined. SetGridFilter repeats this mapping, so both must list the same
                // texts as cboSystemArea.
                switch (cboSystemArea.SelectedItem.ToString().ToLower())
                    {
                        case "main resident chart":
                            eID = eSystemAreas.ResidentChart;
                            break;

                        case "rib":
                            eID = eSystemAreas.RIB;
                            break;

                        case "mds":
                            eID = eSystemAreas.MDS;
                            break;

                        case "inside resident chart":
                            eID = eSystemAreas.InsideChart;
                            break;

                        case "facility":
                            eID = eSystemAreas.Facility;
                            break;

                        case "clinical summaries":
                            eID = eSystemAreas.ClinicalSummaries;
                            break;

                        case "orders":
                            eID = eSystemAreas.Orders;
                            break;

                        case "mds 3.0":
                            eID = eSystemAreas.MDS3;
                            break;
                    }
                return eID;
            }
        }
        ///<summary>The Currently Selected System SubArea ID</summary>
        internal int SubSectionID
        {
            get
            {
                if (cboSection.SelectedItem == null)
                    return -1;

                try
                {
                    // Returns the first column of the bound sub-area row as an int; if the item is
                    // not a DataRowView or the value is not an int, the cast throws and -1 is
                    // returned.
                    return (int)((DataRowView)cboSection.SelectedItem).Row[0];
                }
                catch
                {
                    return -1;
                }
            }
        }

        ///<summary>The Currently Selected System SubArea Text</summary>
        internal string SubSectionText
        {
            get
            {
                if (cboSection.SelectedItem == null)
                    return string.Empty;

                try
                {
                    // Description is the column shown by the combo, so this matches the text the
                    // user sees.
                    return ((DataRowView)cboSection.SelectedItem).Row["Description"].ToString();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls only; every data field stays null until Initialize runs.
        /// </summary>
        public pnlDashboardAssignments()
        {
            InitializeComponent();
        }
        #endregion

        #region Interface Implementation (for Facility Setup Foundation form)
        /// <summary>
        /// True only while the edit group is open.
        /// </summary>
        public bool CheckEditMode()
        {
            return _editMode;
        }

        public void Initialize()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // When the returned access level is above READ_WRITE, the panel is hidden and no data
            // is loaded, so the data sets stay null.
            if (sc.CheckAccess("Dashboard Assignments", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // The facility ID is captured here and used both to load and to save assignments.
            facilityID = sc.OrgUnitID;

            Velreto.Server.EMR emrServer = new Velreto.Server.EMR();
            // Keeps the grid on the designer columns, which bind through DataPropertyName, instead
            // of generating columns from the bound objects.
            dgAssignments.AutoGenerateColumns = false;

            // GetEMRDashboardList
            DataSet ds = emrServer.GetEMRDashboardList(sc.GenerateKey());
            dashboards = new dsDashboard();
            // Copies the server's first table into the typed data set's EMRDashboard table for the
            // picker.
            dashboards.EMRDashboard.Merge(ds.Tables[0]);

            dsSystemAreas = emrServer.GetDashboardAssignmentSections(sc.GenerateKey());

            // Remove unused sections from the combo:
            if (dsSystemAreas != null && dsSystemAreas.Tables.Count > 0)
            {
                // 5 and 6 are the enum values of Facility and ClinicalSummaries; when the lookup
                // has no sub-area rows for them, those entries are removed so they cannot be
                // chosen.
                if (dsSystemAreas.Tables[0].Select("SectionID=5").Length == 0 && cboSystemArea.Items.Contains("Facility"))
                    cboSystemArea.Items.Remove("Facility");

                if (dsSystemAreas.Tables[0].Select("SectionID=6").Length == 0 && cboSystemArea.Items.Contains("Clinical Summaries"))
                    cboSystemArea.Items.Remove("Clinical Summaries");
            }

            // Must be loaded before the next call, because SetGridData reads dsAssignments.
            dsAssignments = emrServer.GetEMRDashboardAssignmentList(facilityID, sc.GenerateKey());

            // Uses the current combo text (empty when nothing is selected) to fill the grid and
            // the sub-area list; empty text resets the grid and disables Add.
            SetDashboardAssignments(CurrentSectionText);

            // Only load the MDS3 questions once:
            if (dtMDS3Questions == null)
            {
                Velreto.Server.MDS mds = new Velreto.Server.MDS();
                // The state ID is read from the first row of the MDSState table.
                int iCurrentStateId = Convert.ToInt32(mds.GetMDSState(sc.OrgUnitID, sc.GenerateKey()).Tables["MDSState"].Rows[0]["xStateID"]);

                // Load the questions for the facility's state:
                dtMDS3Questions = mds.MDS3_FormQuestion_Select(1, iCurrentStateId, true, sc.GenerateKey()).Tables["QuestionMap"];
            }

            Cursor.Current = Cursors.Default;
            // Shows the panel again once the data is in place.
            this.Visible = true;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Unbinds the grid and replaces the list, so callers that want to restore a selection must
        /// capture its index first, as SetGridData does.
        /// </summary>
        private void ResetDataGrid()
        {
            dgAssignments.ClearSelection();
            dgAssignments.DataSource = null;
            dgAssignments.Refresh();
            assignments = new DashboardAssignments();
            currentAssignmentRow = null;
            currentAssignment = null;
        }

        /// <summary>
        /// Runs whenever the area changes: it sets button states and question-control visibility,
        /// rebuilds the grid and sub-area list, then loads the selected row into the edit controls
        /// with edit mode off.
        /// </summary>
        private void SetDashboardAssignments( string pstrFilter )
        {
            pstrFilter = pstrFilter.Trim();

            // Disable the Add button if no choice has been made.
            btnAdd.Enabled = pstrFilter.Length > 0;

            btnDelete.Enabled = false;
            btnEdit.Enabled = false;

            // Show MDS3 for the MDS 3.0 only:
            lstMDS3Questions.Visible = btnClearMDS3List.Visible = lblSectionQuestions.Visible = CurrentSectionID == eSystemAreas.MDS3;

            // The grid is filled before the sub-area combo is rebound.
            SetGridFilter(pstrFilter);
            SetSectionFilter(pstrFilter);

            // Reset so that SetUIValues treats the grid's selected row as changed and loads it.
            midxPreviousRow = -1;
            SetUIValues();
        }

        /// <summary>
        /// Loads the selected row into currentAssignment and the controls, or clears the sub-area
        /// combo and dashboard text when there is no row; either way edit mode ends.
        /// </summary>
        private void SetUIValues()
        {
            if (dgAssignments.SelectedRows.Count > 0 && assignments.Count > 0)
            {
                currentAssignment = (DashboardAssignment)dgAssignments.SelectedRows[0].DataBoundItem;
                SetUIValues(currentAssignment);
            }
            else
            {
                cboSection.SelectedIndex = -1;
                txtDashboard.Text = string.Empty;
            }

            SetEditMode(false);
        }

        /// <summary>
        /// Returns early unless RowChanged, so repeated clicks on the same row do not reload the
        /// controls and undo question checks the user just made.
        /// </summary>
        private void SetUIValues(DashboardAssignment currentAssignment)
        {
            if (!RowChanged())
                return;

            if (currentAssignment != null)
            {
                cboSection.SelectedValue = currentAssignment.SubSection;
                txtDashboard.Text = currentAssignment.DashboardName;
                // Default 1 checks the box; any other value leaves it unchecked.
                cbDefaultCareCard.Checked = currentAssignment.Default == 1;

                // Clear the mds3 list to eliminate merging of above 
                // and that which is associated with the inbound assignment.
                btnClearMDS3List_Click((object)btnClearMDS3List, new System.EventArgs());

                // Re-select the questions which are associated with the inbound Section and Now also SubSection:
                string[] arrSelections = currentAssignment.AdditionalInfo.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (string sQuestion in arrSelections)
                {
                    // FindStringExact ignores case. IDs not in the current list give -1 and are
                    // skipped.
                    int iFound = lstMDS3Questions.FindStringExact(sQuestion);
                    if (iFound >= 0)
                        lstMDS3Questions.SetItemChecked(iFound, true);
                }
                return;
            }

            // no assignment:
            txtDashboard.Text = string.Empty;
        }

        /// <summary>
        /// Known area text loads that area's assignments; blank or unknown text only clears the
        /// grid.
        /// </summary>
        private void SetGridFilter(string filter)
        {
            eSystemAreas eID = eSystemAreas.Undefined;

            switch (filter.ToLower())
            {
                case "main resident chart":
                    eID = eSystemAreas.ResidentChart;
                    break;

                case "rib":
                    eID = eSystemAreas.RIB;
                    break;

                case "mds":
                    eID = eSystemAreas.MDS;
                    break;

                case "mds 3.0":
                    eID = eSystemAreas.MDS3;
                    break;

                case "inside resident chart":
                    eID = eSystemAreas.InsideChart;
                    break;

                case "facility":
                    eID = eSystemAreas.Facility;
                    break;

                case "clinical summaries":
                    eID = eSystemAreas.ClinicalSummaries;
                    break;

                case "orders":
                    eID = eSystemAreas.Orders;
                    break;
            }

            if (eID != eSystemAreas.Undefined)
            {
                SetGridData(eID);
                return;
            }

            ResetDataGrid();
        }

        /// <summary>
        /// Rebuilds the list from the area's stored Definition, rebinds the grid and tries to
        /// reselect the row at the same position as before.
        /// </summary>
        private void SetGridData(eSystemAreas pArea)
        {
            int rowIndex = -1;
            if (currentAssignment != null)
                rowIndex = assignments.FindIndex((DashboardAssignment a) => { return (a == currentAssignment); });

            ResetDataGrid();

            if (dsAssignments != null && dsAssignments.Tables.Count > 0)
            {
                // Only the first row with this SectionID is used; with none, the list stays empty
                // and currentAssignmentRow stays null.
                DataRow[] drs = dsAssignments.Tables[0].Select("SectionID=" + (int)pArea);
                if (drs.Length > 0)
                {
                    currentAssignmentRow = drs[0];
                    assignments.Initialize(currentAssignmentRow["Definition"].ToString());
                }

                dgAssignments.ClearSelection();
                dgAssignments.AutoGenerateColumns = false;
                dgAssignments.DataSource = assignments;
                dgAssignments.Enabled = true;

                try
                {
                    dgAssignments.Refresh();
                    // An index beyond the rows falls back to row 0. For example, with 2 rows and a
                    // saved index of 2, row 0 is selected.
                    if (rowIndex >= 0 && rowIndex < dgAssignments.Rows.Count)
                    {
                        dgAssignments.Rows[rowIndex].Selected = true;
                    }
                    else
                    {
                        if (dgAssignments.Rows.Count > 0)
                        {
                            dgAssignments.Rows[0].Selected = true;
                        }
                    }
                }
                catch { }
                // Every successful reload leaves the grid usable and the edit group closed.
                SetEditMode(false);
            }
        }

        /// <summary>
        /// Binds cboSection to the lookup rows whose Section text equals the area text, sorted by
        /// Section, SortOrder and Description; blank text leaves it unbound and empty.
        /// </summary>
        private void SetSectionFilter(string pstrFilter)
        {
            cboSection.DataSource = null;
            if (pstrFilter.Length > 0 && (dsSystemAreas != null && dsSystemAreas.Tables.Count > 0))
            {
                string filter = "Section='" + pstrFilter + "'";
                DataView dv = new DataView(dsSystemAreas.Tables[0],
                    filter,
                    "Section, SortOrder, Description",
                    DataViewRowState.CurrentRows);

                cboSection.DataSource = dv;
                cboSection.DisplayMember = "Description";
                // With ID as the value member, SetUIValues can select a sub-area by setting
                // SelectedValue to an assignment's SubSection.
                cboSection.ValueMember = "ID";
            }
        }

        /// <summary>
        /// Loads the assignment into the controls, then opens or closes the edit group.
        /// </summary>
        private void EnableEdit(DashboardAssignment currentAssignment, bool enable)
        {
            SetUIValues(currentAssignment);
            SetEditMode(enable);
        }

        /// <summary>
        /// The grid and the edit group are never enabled together. Edit and Delete also need a
        /// selected row, and Add needs an area. The change flag is reset so Cancel only counts
        /// later edits.
        /// </summary>
        private void SetEditMode(bool enable)
        {
            dgAssignments.Enabled = !enable;
            btnAdd.Enabled = !enable && CurrentSectionText.Length > 0;
            btnEdit.Enabled = !enable && dgAssignments.SelectedRows.Count > 0;
            btnDelete.Enabled = !enable && dgAssignments.SelectedRows.Count > 0;
            grpAssignDash.Enabled = enable;
            _editMode = enable;
            mblnHasAssignmentChanged = false;
        }

        /// <summary>
        /// In Add mode this is always true, so the new blank assignment always loads. Otherwise it
        /// is true only when the selected row differs from midxPreviousRow, and false when no row
        /// is selected.
        /// </summary>
        private bool RowChanged()
        {
            if (currentAction == EditAction.Add)
                return true;

            bool changed = false;
            if (dgAssignments.SelectedRows.Count > 0)
                changed = (midxPreviousRow != dgAssignments.SelectedRows[0].Index);
            return changed;
        }

        /// <summary>
        /// Saves the whole list of the current area as one Definition value, not one record per
        /// assignment, then reloads the grid from the stored row.
        /// </summary>
        private void SaveAssignments()
        {
            if (!IsValid())
                return;

            if (currentAction == EditAction.NoChange)
                return;

            // The Contains check stops the same object from being listed twice when it is already
            // in the list.
            if (currentAction == EditAction.Add || currentAction == EditAction.Update)
            {
                if ((!assignments.Contains(currentAssignment)) && (currentAction == EditAction.Add))
                    assignments.Add(currentAssignment);

                // Copies the sub-area and area from the combos onto the assignment.
                currentAssignment.SubSection = SubSectionID;
                currentAssignment.SubSectionName = SubSectionText;
                currentAssignment.Section = (int)CurrentSectionID;
                // Checking the box clears Default on every assignment in the area before setting
                // it on this one, so the checked assignment ends up the only one with 1.
                if (cbDefaultCareCard.Visible && cbDefaultCareCard.Checked)
                {
                    foreach (DashboardAssignment das in assignments)
                    {
                        das.Default = 0;
                    }
                    currentAssignment.Default = 1;
                }
                else
                {
                    currentAssignment.Default = 0;
                }

                // Setting the MDS3 questions for the MDS3 Dashboard assignment:
                if (lstMDS3Questions.Visible)
                {
                    // Joins the checked IDs and trims the trailing comma. For example, checked Q1
                    // and Q2 give "Q1,Q2,", which becomes "Q1,Q2"; with none checked the result is
                    // empty.
                    StringBuilder sb = new StringBuilder();
                    foreach (object item in lstMDS3Questions.CheckedItems)
                    {
                        sb.Append(item.ToString() + ",");
                    }
                    currentAssignment.AdditionalInfo = sb.ToString().TrimEnd(new char[]{','});
                }

                // ensure that the section exists.  If it doesn't, a new row is created.
                if (dsAssignments.Tables[0].Select("SectionID=" + (int)CurrentSectionID).Length == 0)
                    currentAssignmentRow = dsAssignments.Tables[0].NewRow();
            }

            // Delete skips the block above and comes straight here, writing the list without the
            // removed item.
            currentAssignmentRow["Definition"] = assignments.GetResult();
            currentAssignmentRow["SectionID"] = (int)CurrentSectionID;
            // This value is set here and then read back as the first server argument.
            currentAssignmentRow["EMRDashboardID"] = -1;
            try
            {
                Velreto.Server.EMR emrServer = new Velreto.Server.EMR();
                emrServer.SetEMRDashboardAssignment((int)currentAssignmentRow["EMRDashboardID"],
                    (int)currentAssignmentRow["SectionID"],
                    facilityID,
                    1,
                    currentAssignmentRow["Definition"].ToString(),
                    ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // A new row enters the table only after a successful save.
                if (currentAssignmentRow.RowState == DataRowState.Detached)
                    dsAssignments.Tables[0].Rows.Add(currentAssignmentRow);

                // Committing the row means a later Cancel (RejectChanges) cannot undo the saved
                // values.
                currentAssignmentRow.AcceptChanges();
                currentAction = EditAction.NoChange;

                // Remove the Dashboard Assignments from the cache (we have new data!):
                if (Cache.CheckCacheExists("xEMRDashboardAssignments"))
                    Cache.RemovefromCache("xEMRDashboardAssignments");
            }
            catch (Exception ex)
            {
                MessageBox.Show("The dashboard assignments could not be saved.\n" + ex.Message);
                // On failure the row's values roll back, and the reload below rebuilds the list
                // from the stored Definition, so edits to the in-memory list are lost.
                currentAssignmentRow.RejectChanges();
            }
            SetEditMode(false);

            try
            {
                SetGridData(CurrentSectionID);
            }
            catch { }

            SetUIValues();
        }

        /// <summary>
        /// Checks run in order and the first failure shows its message; Delete skips them all.
        /// </summary>
        private bool IsValid()
        {
            if (currentAction == EditAction.Delete)
                return true;

            if (CurrentSectionID == eSystemAreas.Undefined)
            {
                MessageBox.Show("A System Area must be selected in order to save.");
                return false;
            }

            // && binds tighter than ||: it fails for a null list, or for an empty list with no
            // current assignment. An empty list with a pending Add passes.
            if (this.assignments == null || assignments.Count == 0 && currentAssignment == null)
            {
                MessageBox.Show("Nothing to save. You must select a Section and Dashboard.");
                return false;
            }

            // Empty text with an assignment (as left by btnClear) zeroes its dashboard, so the
            // next check fails with "Dashboard Required.".
            if (txtDashboard.Text == string.Empty)
            {
                if (currentAssignment != null)
                {
                    currentAssignment.DashboardID = 0;
                    currentAssignment.DashboardName = "";
                }
                else
                {
                    MessageBox.Show("You must select a dashboard.");
                    return false;
                }
            }

            if (currentAssignment != null && currentAssignment.DashboardID <= 0)
            {
                MessageBox.Show("Dashboard Required.");
                return false;
            }

            // dashboards are never unique for these sections:
            switch (CurrentSectionID)
            {
                case eSystemAreas.InsideChart:  // care card frame
                case eSystemAreas.MDS:
                case eSystemAreas.RIB:
                case eSystemAreas.Facility:
                case eSystemAreas.ClinicalSummaries:
                case eSystemAreas.Orders:
                case eSystemAreas.MDS3:
                    break;

                default:
                    if (!AssignmentSectionUnique())
                    {
                        MessageBox.Show("There is already a dashboard assigned to this area of the system.");
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Counts the assignments with the current area and sub-area. For example, in Add mode with
        /// 1 match the result is false. In Update mode a single match that is the current
        /// assignment gives true, while 2 matches give false.
        /// </summary>
        private bool AssignmentSectionUnique()
        {
            List<DashboardAssignment> das = assignments.FindAll(
                delegate(DashboardAssignment match)
                {
                    return (match.Section == (int)CurrentSectionID &&
                        match.SubSection == this.SubSectionID);
                });

            int iCnt = das.Count;


            if (iCnt > 0)
            {
                // if add, cannot be unique if another already exists.
                if ((currentAction == EditAction.Add) || (!das.Contains(this.currentAssignment)))
                    return false;
            }

            return (iCnt <= 1);
        }

        
        #endregion

        #region Event Handlers
        /// <summary>
        /// Reverts uncommitted edits after an optional confirmation; the prompt appears only when
        /// the sub-area or dashboard text changed since edit mode began.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            bool blnContinue = true;
            if (mblnHasAssignmentChanged)
            {
                blnContinue = (MessageBox.Show("Are you sure you want to discard your changes?", "Cancel changes?", MessageBoxButtons.YesNo) == DialogResult.Yes);
            }

            if (blnContinue)
            {
                grpAssignDash.Enabled = false;

                //set uscontrol back to pristine version;
                if (dsAssignments != null)
                {
                    // Rolls back every uncommitted row in the data set; the grid is then rebuilt
                    // from the stored Definitions, which drops in-memory list edits.
                    dsAssignments.RejectChanges();
                    SetGridData(CurrentSectionID);
                    midxPreviousRow = -1;
                    SetUIValues();
                }
            }
        }

        /// <summary>
        /// Rebuilds grid, sub-area list and edit controls for the newly chosen area.
        /// </summary>
        private void cboSystemArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDashboardAssignments(CurrentSectionText);
        }
        #endregion


        /// <summary>
        /// Wired to both CellClick and CellContentClick, so one click can run it twice. Outside Add
        /// mode the second run returns early in SetUIValues, because midxPreviousRow already equals
        /// the selected index.
        /// </summary>
        private void dgAssignments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgAssignments.SelectedRows.Count > 0)
            {
                int rowIndex = dgAssignments.SelectedRows[0].Index;
                DashboardAssignment da = (DashboardAssignment)dgAssignments.SelectedRows[0].DataBoundItem;
                SetUIValues(da);
                midxPreviousRow = rowIndex;
            }
        }

        /// <summary>
        /// The picker is shown modally over the parent form; the chosen dashboard arrives through
        /// the DashboardSelected event.
        /// </summary>
        private void btnSelectDashboard_Click(object sender, EventArgs e)
        {
            frmDashboardList dashList = new frmDashboardList();
            dashList.Initialize(dashboards);
            dashList.Visible = false;
            dashList.DashboardSelected += new EventHandler<DashboardSelectedEventArgs>(dashList_DashboardSelected);
            dashList.StartPosition = FormStartPosition.CenterParent;
            dashList.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// With no current assignment, a new one (Default 0) is created and added to the list at
        /// once; otherwise the current one takes the new dashboard. midxPreviousRow is reset to -1
        /// to force a reload, then set to the selected row; with no selected row the exception is
        /// ignored and it stays -1.
        /// </summary>
        private void dashList_DashboardSelected(object sender, DashboardSelectedEventArgs e)
        {
            if (currentAssignment == null)
            {
                currentAssignment = DashboardAssignment.Add(e.DashboardID,
                    e.DashboardName,
                    (int)CurrentSectionID,
                    this.SubSectionID,
                    this.SubSectionText,
                    0);
                assignments.Add(currentAssignment);
            }
            else
            {
                currentAssignment.DashboardID = e.DashboardID;
                currentAssignment.DashboardName = e.DashboardName;
            }

            currentAssignment.SubSection = SubSectionID;
            currentAssignment.SubSectionName = SubSectionText;

            // reset the Selection collecion
            midxPreviousRow = -1;
            SetUIValues(currentAssignment);

            try
            {
                midxPreviousRow = dgAssignments.SelectedRows[0].Index;
            }
            catch { }
            dgAssignments.Refresh();
        }

        /// <summary>
        /// Marks the current assignment through its Delete call and empties the text; on save,
        /// IsValid then zeroes its dashboard and rejects it.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (currentAssignment != null)
            {
                currentAssignment.Delete();
                txtDashboard.Text = string.Empty;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveAssignments();
        }

        /// <summary>
        /// The new assignment is not in the list yet; Add mode makes RowChanged true, so EnableEdit
        /// loads its blank values before opening the edit group.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            currentAssignment = new DashboardAssignment();
            currentAssignment.Section = (int)CurrentSectionID;
            currentAction = EditAction.Add;
            EnableEdit(currentAssignment, true);
        }

        /// <summary>
        /// With no selected row, the previous currentAssignment is edited.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgAssignments.SelectedRows.Count > 0)
                currentAssignment = (DashboardAssignment)dgAssignments.SelectedRows[0].DataBoundItem;

            currentAction = EditAction.Update;
            EnableEdit(currentAssignment, true);
        }

        /// <summary>
        /// Removes by grid index, which equals the list index because the grid is bound directly to
        /// the list, then saves at once; IsValid passes every Delete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure that you want to delete this assignment?",
                "Delete Assignment?",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (dgAssignments.SelectedRows.Count > 0)
                {
                    int rowIndex = dgAssignments.SelectedRows[0].Index;
                    currentAction = EditAction.Delete;
                    if (rowIndex >= 0 && rowIndex < assignments.Count)
                        assignments.RemoveAt(rowIndex);
                    SaveAssignments();
                    // With no rows left nothing reselects, so the dashboard text is cleared here.
                    if (dgAssignments.Rows.Count == 0)
                        txtDashboard.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same value as CheckEditMode.
        /// </summary>
        public bool EditMode
        {
            get { return _editMode; }
        }

        /// <summary>
        /// Rebuilds the question list on every sub-area change; the Default Care Card box shows
        /// only for sub-area ID 2 in ClinicalSummaries.
        /// </summary>
        private void cboSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Record that someone changed assignments:
            mblnHasAssignmentChanged = true;

            // Clear the lookup for the question lists:
            lstMDS3Questions.Items.Clear();

            if (cboSection.SelectedIndex >= 0)
            {
                DataRowView drv = (DataRowView)cboSection.SelectedItem;
                cbDefaultCareCard.Visible = (((int)drv["ID"] == 2) && ((int)drv["SectionID"] == (int)eSystemAreas.ClinicalSummaries));

                if ((int)drv["SectionID"] == (int)eSystemAreas.MDS3)
                {
                    // Populate the check list with the questions for this section:
                    DataRow[] drsQs;
                    // LIKE with a trailing % keeps the questions whose QuestionID starts with the
                    // sub-area's Description, for example "A0100" for Description "A".
                    drsQs = dtMDS3Questions.Select("QuestionID LIKE '" + drv["Description"].ToString() + "%'");
                    lstMDS3Questions.Items.AddRange(drsQs.Select((DataRow rThis) => { return rThis["QuestionID"].ToString(); }).ToArray());
                }
            }
        }

        private void txtDashboard_TextChanged(object sender, EventArgs e)
        {
            // Record that someone changed assignments:
            mblnHasAssignmentChanged = true;
        }

        /// <summary>
        /// Unchecks every question but keeps the list items; SetUIValues also calls it before
        /// re-checking an assignment's questions.
        /// </summary>
        private void btnClearMDS3List_Click(object sender, EventArgs e)
        {
            // Need a button here to perform "Clear"
            //  on the checked list.
            for (int i = 0; i < lstMDS3Questions.Items.Count; i++)
            {
                lstMDS3Questions.SetItemChecked(i, false);
            }
        }
    }
}
