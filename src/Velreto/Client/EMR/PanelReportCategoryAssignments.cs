/*
 * Edits which reports belong to a chosen report or chart category for the user's facility.
 * Initialize loads the category list into the dropdown, and each selection pulls the category's
 * assigned and unassigned reports from the server into a baseline DataSet (reportCategories) and
 * two working copies (assigned, unassigned). The arrow buttons move rows between the working
 * copies and set editMode; Save diffs the working copy against the baseline and sends one call per
 * change, while Cancel restores the copies from the baseline. Switching category, category kind or
 * visibility while editMode is set asks before throwing the edits away.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Server = Velreto.Server;
using ServerProxy = Velreto.ServerProxy;

namespace Velreto.Client.EMR
{
    public partial class PanelReportCategoryAssignments: CustomUserControl, iFacilitySetup 
    {
        //business & presentation fields
        private DataSet allCategories;
        /// <summary>
        /// Set by any arrow move and cleared by save, cancel, or a confirmed discard; the change
        /// handlers read it to decide whether to prompt.
        /// </summary>
        private Boolean editMode;
        /// <summary>
        /// Server result for the current category, kept unchanged as the baseline that save diffs
        /// against and cancel restores from.
        /// </summary>
        private DataSet reportCategories;
        private Int32 categoryID;
        private Int32 facilityID;
        /// <summary>
        /// Working copies edited by the arrow buttons; Save compares them with the baseline tables.
        /// </summary>
        private DataTable assigned;
        private DataTable unassigned;
        /// <summary>
        /// Title-sorted views bound to the list boxes, so a list index means a position in these
        /// views, not in the underlying tables.
        /// </summary>
        private DataView dvAssigned;
        private DataView dvUnassigned;
        /// <summary>
        /// 0 selects the ReportCategories table and 1 the Categories table; it is also passed to
        /// the server on load and save.
        /// </summary>
        private Int32 CatMode;
        /// <summary>
        /// Kept false while radio buttons are set from code, so their CheckedChanged handlers do
        /// nothing during setup or a revert.
        /// </summary>
        private bool bInitialized;

        public PanelReportCategoryAssignments()
        {
            InitializeComponent();
        }

        public bool CheckEditMode()
        {
            return false;
        }

        public bool EditMode
        {
            get { return editMode; }
        }


        public void Initialize()
        {
            // Cleared first so that setting the radio buttons below does not trigger a reload
            // through their handlers.
            bInitialized = false;
            //Check read/write access - hide the form if no access permitted
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext"))
                .CheckAccess("EMR Report Category Assignment", String.Empty, 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }
            facilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            CatMode = 0;
            rdoChartCategory.Checked = false;
            rdoReportCat.Checked = true;
            // CatMode is set to 0 before this call because it picks which table feeds the
            // dropdown.
            FillChartCategories();
            if (ddReportCat.Items.Count > 0)
                ddReportCat.SelectedIndex = 0;
            bInitialized = true;
            this.Visible = true;
        }

        /// <summary>
        /// Loads both category tables in one server call and binds the one matching CatMode; the
        /// members are set before DataSource so the binding uses ID and Description.
        /// </summary>
        private void FillChartCategories()
        {
            Server.EMR emr = new Velreto.Server.EMR();
            allCategories = emr.EMRGlobalAdmin_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            //setup the value list datasource
            ddReportCat.ValueMember = "ID";
            ddReportCat.DisplayMember = "Description";
            if (CatMode == 0)
                ddReportCat.DataSource = allCategories.Tables["ReportCategories"];
            else
                ddReportCat.DataSource = allCategories.Tables["Categories"];
        }

        private void ddReportCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView drvCat = (DataRowView)ddReportCat.SelectedItem;
            if (editMode)
            {
                // Yes switches to the new category and reloads; No falls through to put the old
                // selection back.
                if (DialogResult.Yes == MessageBox.Show("You have Pending Changes, Continuing will lose the changes\n Do you want to continue and lose your changes?", "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    categoryID = Convert.ToInt32(drvCat["ID"]);
                    editMode = false;
                    //get new reports
                    RefreshServerData();
                    //set button status
                    EnableButtons(false);
                    //update lists
                    PopulateUI();
                }
                else
                {
                    // put the dropdown back on the category being edited
                    ddReportCat.SelectedIndexChanged -= ddReportCat_SelectedIndexChanged;
                    ddReportCat.SelectedValue = categoryID;
                    ddReportCat.SelectedIndexChanged += ddReportCat_SelectedIndexChanged;
                }
            }
            else
            {
                // An index of -1 means nothing is selected, so no category is loaded.
                if (ddReportCat.SelectedIndex > -1)
                {
                    categoryID = Convert.ToInt32(drvCat["ID"]);
                    //get new reports
                    RefreshServerData();
                    //update lists
                    PopulateUI();
                }
            }
        }

        private void EnableButtons(bool change)
        {
            this.btnCancel.Enabled = change;
            this.btnSave.Enabled = change;
        }

        /// <summary>
        /// Copy gives working tables separate from the baseline, so moves never alter
        /// reportCategories.Tables["Assigned"] and the diff in ChangeReportAssignments stays valid.
        /// </summary>
        private void RefreshServerData()
        {
            //for the current selection, load the available and assigned tables
            Server.EMR emr = new Velreto.Server.EMR();
            reportCategories = emr.EMRReportCategorySelect(categoryID, facilityID, CatMode, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            assigned = reportCategories.Tables["Assigned"].Copy();
            unassigned = reportCategories.Tables["Unassigned"].Copy();
        }

        /// <summary>
        /// Rebinds both lists to fresh sorted views and clears their selection; the arrows stay
        /// disabled until the user selects an item, because the selection handlers ignore index -1.
        /// </summary>
        private void PopulateUI()
        {
            //setup sorted views
            dvAssigned = new DataView(assigned, "", "Title", DataViewRowState.CurrentRows);
            dvUnassigned = new DataView(unassigned, "", "Title", DataViewRowState.CurrentRows);
            //populate the listboxes
            lstAssigned.DataSource = dvAssigned;
            lstAssigned.DisplayMember = "Title";
            lstAssigned.ValueMember = "EMRReportViewID";
            lstAssigned.SelectedIndex = -1;

            lstAvailable.DataSource = dvUnassigned;
            lstAvailable.DisplayMember = "Title";
            lstAvailable.ValueMember = "EMRReportViewID";
            lstAvailable.SelectedIndex = -1;
            //disable arrows
            btnLeft.Enabled = false;
            btnRight.Enabled = false;
        }

        private void PanelReportCategoryAssignments_VisibleChanged(object sender, EventArgs e)
        {
            if (editMode)
                if (DialogResult.Yes == MessageBox.Show("You have Pending Changes, Continuing will lose the changes\n Do you want to continue and lose your changes?", "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // The list bindings are cleared and editMode is reset. The edited tables are
                    // left as they are.
                    editMode = false;
                    EnableButtons(false);
                    lstAssigned.DataSource = null;
                    lstAvailable.DataSource = null;
                    //disable arrows
                    btnLeft.Enabled = false;
                    btnRight.Enabled = false;
                }
        }

        /// <summary>
        /// Selecting an available report allows only a move right; the assigned list's handler does
        /// the reverse, so at most one arrow is enabled after a user selection.
        /// </summary>
        private void lstAvailable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstAvailable.SelectedIndex != -1)
            {
                btnLeft.Enabled = false;
                btnRight.Enabled = true;
            }
        }

        private void lstAssigned_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstAssigned.SelectedIndex != -1)
            {
                btnLeft.Enabled = true;
                btnRight.Enabled = false;
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (lstAvailable.SelectedIndex == -1)
                return;
            this.EnableButtons(true);
            editMode = true;
            //move from unassigned to assigned
            Int32 tmp;
            string txt;
            // The selected index is looked up in the sorted view, since the list box is bound to
            // dvUnassigned rather than to the table.
            tmp = Convert.ToInt32(dvUnassigned[lstAvailable.SelectedIndex]["EMRReportViewID"]);
            txt = dvUnassigned[lstAvailable.SelectedIndex]["Title"].ToString();
            // Only the ID and Title columns are copied into the new row.
            DataRow newRow = assigned.NewRow();
            newRow["EMRReportViewID"] = tmp;
            newRow["Title"] = txt;
            assigned.Rows.Add(newRow);
            // Removes every unassigned row with this ID, so a duplicate ID leaves no copy behind.
            foreach (DataRow dr in unassigned.Select("EMRReportViewID = " + tmp))
            {
                unassigned.Rows.Remove(dr);
            }
            //now refresh the ui
            PopulateUI();
            //now make the inserted row the selected row
            for (Int32 i = 0; i < assigned.Rows.Count; i++)
            {
                if (tmp == (Int32)dvAssigned[i]["EMRReportViewID"])
                {
                    lstAssigned.SelectedIndex = i;
                    lstAvailable.SelectedIndex = -1;
                    break;
                } //end if
            } //end for
        } //end sub

        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (lstAssigned.SelectedIndex == -1)
                return;
            this.EnableButtons(true);
            editMode = true;
            //move from assigned to unassigned
            Int32 tmp;
            string txt;
            // Mirror of btnRight_Click: the selected assigned row is copied into unassigned and
            // removed from assigned.
            tmp = Convert.ToInt32(dvAssigned[lstAssigned.SelectedIndex]["EMRReportViewID"]);
            txt = dvAssigned[lstAssigned.SelectedIndex]["Title"].ToString();
            DataRow newRow = unassigned.NewRow();
            newRow["EMRReportViewID"] = tmp;
            newRow["Title"] = txt;
            unassigned.Rows.Add(newRow);
            foreach (DataRow dr in assigned.Select("EMRReportViewID = " + tmp))
            {
                assigned.Rows.Remove(dr);
            }
            //now refresh the ui
            PopulateUI();
            // Reselects the moved report at its sorted position in the available list.
            for (Int32 i = 0; i < unassigned.Rows.Count; i++)
            {
                if (tmp == (Int32)dvUnassigned[i]["EMRReportViewID"])
                {
                    lstAvailable.SelectedIndex = i;
                    lstAssigned.SelectedIndex = -1;
                    break;
                } //end if
            } //end for
        } //end sub

        /// <summary>
        /// Sends only the net changes: with baseline IDs {3, 5} and working IDs {5, 8}, ID 8 is
        /// saved with flag 0 and ID 3 with flag -1, while ID 5 needs no call. A report moved right
        /// and back again therefore sends nothing.
        /// </summary>
        private void ChangeReportAssignments()
        {
            //run a diff on assigned and ReportCategories.Assigned
            //a row in assigned that is not in ReportCategories assigned is an insert
            //a row in ReportCategories assigned not in assigned is a delete.
            Server.EMR emr = new Velreto.Server.EMR();
            Int32 EMRReportViewID = 0;

            // First pass finds inserts: working rows missing from the baseline.
            foreach (DataRow caCategory in assigned.Rows)
            {

                EMRReportViewID = (Int32)caCategory["EMRReportViewID"];
                if (reportCategories.Tables["Assigned"].Select("EMRReportViewID = " + EMRReportViewID).Length == 0)
                    emr.EMRReportCategoryAssignmentSave(EMRReportViewID,
                        categoryID,
                        facilityID,
                         0, //non-deleted
                        CatMode,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            // Second pass finds deletes: baseline rows missing from the working table.
            foreach (DataRow caCategory in reportCategories.Tables["Assigned"].Rows)
            {
                EMRReportViewID = (Int32)caCategory["EMRReportViewID"];
                if (assigned.Select("EMRReportViewID = " + EMRReportViewID).Length == 0)
                    emr.EMRReportCategoryAssignmentSave(EMRReportViewID,
                        categoryID,
                        facilityID,
                        -1, //deleted
                        CatMode,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
        }

        /// <summary>
        /// Reloads after saving so the baseline matches what the server now stores and later diffs
        /// start from it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ChangeReportAssignments();
            editMode = false;
            //refresh categories from server
            RefreshServerData();
            //update UI
            PopulateUI();
            //change button state
            EnableButtons(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Does nothing unless edits are pending and the user confirms.
            if (editMode && DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                editMode = false;
                EnableButtons(false);
                //reset to the last loaded server data
                assigned = reportCategories.Tables["Assigned"].Copy();
                unassigned = reportCategories.Tables["Unassigned"].Copy();
                PopulateUI();
            }
        }

        /// <summary>
        /// A radio switch raises CheckedChanged on both buttons; only the newly checked one acts,
        /// and only when the mode actually changes from 1 to 0.
        /// </summary>
        private void rdoReportCat_CheckedChanged(object sender, EventArgs e)
        {
            if (bInitialized && rdoReportCat.Checked)
            {
                if (CatMode == 1 && editMode)
                {
                    // Yes switches to report categories, loads the first category and its reports,
                    // and returns.
                    if (DialogResult.Yes == MessageBox.Show("You have Pending Changes, Continuing will lose the changes\n Do you want to continue and lose your changes?", "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        CatMode = 0;
                        editMode = false;
                        rdoChartCategory.Checked = false;
                        //get new categories
                        FillChartCategories();
                        if (ddReportCat.Items.Count > 0)
                            ddReportCat.SelectedIndex = 0;
                        //get new reports
                        RefreshServerData();
                        //set button status
                        EnableButtons(false);
                        //update lists
                        PopulateUI();
                        return;

                    }
                    // On No, the radio buttons are set back to Chart Category with bInitialized
                    // cleared, so neither handler reacts to the restore.
                    bInitialized = false;
                    rdoReportCat.Checked = false;
                    rdoChartCategory.Checked = true;
                    bInitialized = true;
                }
                else if (CatMode == 1)
                {
                    // With no pending edits the switch happens without a prompt; CatMode is set
                    // before reloading because both FillChartCategories and RefreshServerData read
                    // it.
                    CatMode = 0;
                    rdoChartCategory.Checked = false;
                    editMode = false;
                    //get new categories
                    FillChartCategories();
                    if (ddReportCat.Items.Count > 0)
                        ddReportCat.SelectedIndex = 0;
                    //get new reports
                    RefreshServerData();
                    //set button status
                    EnableButtons(false);
                    //update lists
                    PopulateUI();
                }
            }
        }

        /// <summary>
        /// Mirror of rdoReportCat_CheckedChanged for switching from mode 0 to mode 1.
        /// </summary>
        private void rdoChartCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (bInitialized && rdoChartCategory.Checked)
            {
                if (CatMode == 0 && editMode)
                {
                    if (DialogResult.Yes == MessageBox.Show("You have Pending Changes, Continuing will lose the changes\n Do you want to continue and lose your changes?", "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        CatMode = 1;
                        rdoReportCat.Checked = false;
                        editMode = false;
                        //get new categories
                        FillChartCategories();
                        if (ddReportCat.Items.Count > 0)
                            ddReportCat.SelectedIndex = 0;
                        //get new reports
                        RefreshServerData();
                        //set button status
                        EnableButtons(false);
                        //update lists
                        PopulateUI();
                        return;
                    }
                    // On No, Report Category is checked again with the handlers silenced through
                    // bInitialized.
                    bInitialized = false;
                    rdoChartCategory.Checked = false;
                    rdoReportCat.Checked = true;
                    bInitialized = true;
                }
                else if (CatMode == 0)
                {
                    // CatMode becomes 1 first so the dropdown loads the Categories table and the
                    // server query uses chart mode.
                    CatMode = 1;
                    rdoReportCat.Checked = false;
                    editMode = false;
                    //get new categories
                    FillChartCategories();
                    if (ddReportCat.Items.Count > 0)
                        ddReportCat.SelectedIndex = 0;
                    //get new reports
                    RefreshServerData();
                    //set button status
                    EnableButtons(false);
                    //update lists
                    PopulateUI();
                }
            }
        }
    }
}
