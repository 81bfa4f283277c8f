/*
 * Lets a user add, edit and delete the time schedules of one medication order on one screen,
 * holding every change in a local DataSet until a confirmed save sends them to the server in one
 * call. Initialize stores the order's values and calls ResetData, which loads the schedule and
 * recurrence tables, tags each schedule row with EditType 0, builds the grid columns the user's
 * permissions allow and fills the options list. Choosing an option shows one of three overlapping
 * detail panels, and its Add button appends new rows with ID 0. The grid's Edit and Delete buttons
 * change or mark existing rows after asking the server whether they were administered. SetEdit
 * arms Save and Cancel, Cancel reloads through ResetData, and Save sends only rows whose EditType
 * is not 0, lists the errors the server returns and reloads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using Telerik.WinControls;
using Velreto.Server;
using Velreto.Client.Common;
using Velreto.Client.EMR;
using Velreto.Client.WpfCommon;
using Velreto.Client.EMRSecurity;
using Velreto.Client.Charting;
using System.Threading.Tasks;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Edits the schedules of one medication order in memory and sends them to the server only on
    /// Save. The EditType column on each schedule row carries the pending action.
    /// </summary>
    public class pnlSchedulingMedication : UserControl
    {
        /// <summary>
        /// The order whose schedules are loaded and saved. It is also passed to the medication view
        /// and to task creation for dose rounds.
        /// </summary>
        private int EMROrderID;
        /// <summary>
        /// Used only as an argument to the schedule select call in ResetData.
        /// </summary>
        private int FREQ_INT_ID;
        /// <summary>
        /// Replaced by each ResetData. It holds the EMRSchedule and EMRRecurrence tables, plus the
        /// EditType column that is added on this screen.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// Always filtered to EditType &gt;= 0 and sorted by StartDate, so rows marked -1 drop out
        /// of the grid but stay in the table for Save.
        /// </summary>
        private DataView dvSchedule;
        private int EpisodeID;
        private int ResidentID;
        /// <summary>
        /// AdminCount and DoseCount give the remaining-dose figure on the checkbox and are passed
        /// on to the round panel.
        /// </summary>
        private int AdminCount;
        private int DoseCount;
        private int DoseWarningFlag;
        /// <summary>
        /// The loaded value is compared with Convert.ToInt32 of the checkbox, so only 0 and 1 can
        /// ever match a checkbox state.
        /// </summary>
        private int DoseWarningOff;
        /// <summary>
        /// The dose-per-day limits are passed only to pnlRound.Initialize.
        /// </summary>
        private Decimal DOSES_PER_DAY_LOW;
        private Decimal DOSES_PER_DAY_HIGH;
        private int ScheduleFlag;
        /// <summary>
        /// DateTime.MinValue stands for an order with no end date. The order end date goes to the
        /// round panel and into dose-task creation.
        /// </summary>
        private DateTime OrderEndDate;

        /// <summary>
        /// SetEdit sets this and ResetData clears it. The close and cancel prompts appear only
        /// while it is true.
        /// </summary>
        protected bool mblnHasFormDataChanged;

        /// <summary>
        /// Created in Initialize and used for the schedule select and for every administration
        /// check.
        /// </summary>
        private Velreto.Server.EMROrder wsOrder;
        private Velreto.Server.EMR wsEMR;
        /// <summary>
        /// Supplies the org unit, the user name and a freshly generated key for each server call.
        /// </summary>
        private SecurityContext sContext;
        /// <summary>
        /// Answers the add, edit and delete permission checks in ResetData under CheckSection.
        /// </summary>
        private EMRSecurityContext eContext;

        /// <summary>
        /// This default holds until Initialize picks a section from pEpisodeOnly.
        /// </summary>
        private string CheckSection = "Medication Scheduling";
        private bool mblnIsSaved;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lblOrder;
        /// <summary>
        /// The grid is read-only and allows a single selection, so every change goes through the
        /// Edit and Delete button columns or the Add buttons.
        /// </summary>
        private Velreto.Client.Common.DataGridViewTouch dgSchedule;
        private Velreto.Client.Common.VelretoButton btnClose;
        private Velreto.Client.WpfCommon.WrapVelretoTouchCheck chkWarningOff;
        private System.Windows.Forms.Panel pnlCustomRecur;
        private Velreto.Client.WpfCommon.WrapVelretoTouchList lstSchedulingOptions;
        private Velreto.Client.Common.VelretoFieldLabel velretoFieldLabel5;
        private Velreto.Client.Common.VelretoButton btnAddRecur;
        private System.Windows.Forms.Panel pnlCustomSingle;
        private Velreto.Client.Common.VelretoButton btnAddSingle;
        private System.Windows.Forms.Panel pnlCustomRound;
        /// <summary>
        /// The round, single and recurrence editors sit inside the three panels. Their Save results
        /// and values feed the Add handlers.
        /// </summary>
        private pnlSchedulingMedRound pnlRound;
        private Velreto.Client.Common.VelretoButton btnAddRound;
        private pnlSchedulingMedCustomSingle pnlSingle;
        private pnlSchedulingMedCustomRecur pnlRecur;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;

        /// <summary>
        /// Raised only by btnClose_Click, after any confirmation. The host decides what closing
        /// does.
        /// </summary>
        public event EventHandler CloseClicked;

        /// <summary>
        /// True once any save has completed on this instance, and never reset.
        /// </summary>
        public bool Saved
        {
            get { return mblnIsSaved; }
        }

        public pnlSchedulingMedication()
        {
            InitializeComponent();

            // The three detail panels share one position and width, from pnlCustomRecur's left
            // edge to btnCancel's right edge. They overlap, so only one may be visible at a time.
            this.pnlCustomSingle.Left = this.pnlCustomRound.Left = this.pnlCustomRecur.Left;
            // With the designer layout, btnCancel's right edge is 831 + 80 = 911 and
            // pnlCustomRecur's left is 325, so all three panels become 586 wide.
            this.pnlCustomSingle.Width = this.pnlCustomRecur.Width = this.pnlCustomRound.Width = this.btnCancel.Right - this.pnlCustomRecur.Left;

            // They start hidden, so no detail shows until an option is chosen.
            this.pnlCustomSingle.Visible = this.pnlCustomRecur.Visible = this.pnlCustomRound.Visible = false;
        }

        /// <summary>
        /// Must be called once before the control is used. Until then the services, contexts and
        /// dsData are null, and the grid and options list are empty.
        /// </summary>
        public void Initialize(int pEMROrderID, int pResidentID, int pEpisodeID, int pFREQ_INT_ID, string pDescription, bool pEpisodeOnly, int pScheduleFlag, int pAdminCount, int pDoseCount, int pDoseWarningFlag, int pDoseWarningOff, Decimal pDOSES_PER_DAY_LOW, Decimal pDOSES_PER_DAY_HIGH, DateTime pOrderEndDate)
        {
	        Cursor.Current = Cursors.WaitCursor;
            // The services and the cached security contexts must exist before ResetData, which
            // calls the server and checks permissions.
            this.wsOrder = new Velreto.Server.EMROrder();
            this.wsEMR = new Velreto.Server.EMR();
            // Both contexts are cast from the shared cache, so the cache must hold objects of
            // these types under these keys.
            this.sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            this.eContext = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");

            this.EpisodeID = pEpisodeID;
            this.ResidentID = pResidentID;
            this.EMROrderID = pEMROrderID;
            this.FREQ_INT_ID = pFREQ_INT_ID;
            this.AdminCount = pAdminCount;
            this.DoseCount = pDoseCount;
            this.DoseWarningFlag = pDoseWarningFlag;
            this.DoseWarningOff = pDoseWarningOff;
            this.DOSES_PER_DAY_LOW = pDOSES_PER_DAY_LOW;
            this.DOSES_PER_DAY_HIGH = pDOSES_PER_DAY_HIGH;
            this.ScheduleFlag = pScheduleFlag;
            this.OrderEndDate = pOrderEndDate;

            // The section chosen here is the permission section ResetData checks for add, edit and
            // delete, so it must be set before ResetData runs.
            this.CheckSection = (pEpisodeOnly == true ? "Rounds Scheduling" : "Medication Scheduling");

            lblOrder.Text = pDescription;
            // The checkbox appears only when warnings are already off or the dose warning flag is
            // set. Example: DoseCount 10 and AdminCount 7 read "remaining 3 doses", and a
            // difference of 1 reads "dose".
            if (DoseWarningOff == 1 || DoseWarningFlag == 1)
            {
                int nRemainingDoses = DoseCount - AdminCount;
                chkWarningOff.Visible = true;
                chkWarningOff.Text = "Do not schedule remaining " + nRemainingDoses + " dose" + (nRemainingDoses != 1 ? "s" : "") + ".";
            }
            else
            {
                chkWarningOff.Visible = false;
            }

            ResetData();
            Cursor.Current = Cursors.Default;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing asks for confirmation only when there are unsaved changes. It raises
            // CloseClicked without reloading data.
            if (mblnHasFormDataChanged == false || MessageBox.Show("Are you sure you'd like to close without saving changes?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                // The check is false when no handler is attached. The button then does nothing
                // visible.
                if (CloseClicked != null)
                    CloseClicked(this, e);
            }
        }

        /// <summary>
        /// Nothing happens when no row is selected. Otherwise the action applies to RowIndex as
        /// supplied by CellClick.
        /// </summary>
        private void EditRow(int RowIndex)
        {
            // The guard tests for a selection, not for RowIndex. With MultiSelect off, at most one
            // row is selected.
            if (dgSchedule.SelectedRows.Count == 0)
                return;

            // The bound item is a row of dvSchedule, so each write through drView changes the row
            // in dsData directly.
            DataRowView drView = (DataRowView)dgSchedule.Rows[RowIndex].DataBoundItem;
            int nEMRTaskScheduleID = (int)drView["EMRTaskScheduleID"];

            // RecurrenceFlag 0 marks a single-time schedule and any other value a recurrence. This
            // matches the flags the Add handlers set.
            if ((int)drView["RecurrenceFlag"] == 0)
            {
                // StartDate is parsed from its string form to seed the single-time dialog.
                DateTime dtScheduleDate = DateTime.Parse(drView["StartDate"].ToString());

                Cursor.Current = Cursors.WaitCursor;
                frmMedicationCustomSingle frmEdit = new frmMedicationCustomSingle();
                frmEdit.Initialize(dtScheduleDate);
                Cursor.Current = Cursors.Default;

                frmEdit.StartPosition = FormStartPosition.CenterParent;
                // The dialog is modal. Nothing changes unless it returns OK.
                frmEdit.ShowDialog(this);

                if (frmEdit.DialogResult == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    int nTaskAdminCount = 0;
                    DateTime dtLastAdminDate = DateTime.MinValue;

                    // ID 0 marks a row added on this screen and not yet saved, so it has no
                    // administrations to check.
                    if (nEMRTaskScheduleID > 0)
                    {
                        // The administration check runs only after the dialog returns OK. The user
                        // edits first and may then be refused.
                        DataSet dsAdminCheck = wsOrder.EMROrderAdministrationCheck(nEMRTaskScheduleID, sContext.GenerateKey());
                        // A missing table, a missing row or an unparsable date leaves the
                        // defaults, and a count of 0 lets the edit proceed. The count is read
                        // before the date, so a bad date alone still keeps the count.
                        try
                        {
                            nTaskAdminCount = (int)dsAdminCheck.Tables["AdminCheck"].Rows[0]["AdminCount"];
                            dtLastAdminDate = DateTime.Parse(dsAdminCheck.Tables["AdminCheck"].Rows[0]["LastAdminDate"].ToString());
                        }
                        catch
                        {
                        }
                    }

                    // An administered single-time schedule can never be edited. An administered
                    // recurrence may still get some changes, decided below.
                    if (nTaskAdminCount > 0)
                    {
                        MessageBox.Show("This schedule has been administered and can not be changed.");
                        return;
                    }

                    // dtSave is read from the dialog after it has closed.
                    DateTime dtSave = frmEdit.dtSave;

                    // A row added on this screen already has EditType 1 and ID 0, so editing it
                    // keeps it an unsaved addition.
                    drView["EditType"] = 1;
                    drView["StartDate"] = dtSave;
                    // A single time is stored as a one-hour slot. Example: 08:00 gives an end of
                    // 08:59.
                    drView["EndDate"] = dtSave.AddMinutes(59);
                    drView["Description"] = "Once at " + dtSave.ToString("MM/dd/yyyy h:mm tt");
                    drView["Recurrence"] = "";

                    SetEdit();

                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                // The stored recurrence string seeds the dialog. It is also the original that
                // CheckRecurChanges compares the new pattern against.
                string sRecurrence = drView["Recurrence"].ToString();

                frmMedicationCustomRecur frmEdit = new frmMedicationCustomRecur();
                frmEdit.Initialize(sRecurrence);
                Cursor.Current = Cursors.Default;

                frmEdit.StartPosition = FormStartPosition.CenterParent;
                frmEdit.ShowDialog(this);

                if (frmEdit.DialogResult == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    int nTaskAdminCount = 0;
                    DateTime dtLastAdminDate = DateTime.MinValue;

                    if (nEMRTaskScheduleID > 0)
                    {
                        DataSet dsAdminCheck = wsOrder.EMROrderAdministrationCheck(nEMRTaskScheduleID, sContext.GenerateKey());
                        try
                        {
                            nTaskAdminCount = (int)dsAdminCheck.Tables["AdminCheck"].Rows[0]["AdminCount"];
                            dtLastAdminDate = DateTime.Parse(dsAdminCheck.Tables["AdminCheck"].Rows[0]["LastAdminDate"].ToString());
                        }
                        catch
                        {
                        }
                    }

                    int nEditType = 1;   // update
                    if (nTaskAdminCount > 0)
                    {
                        // Result 0 lets the change through but marks it EditType 2 instead of 1.
                        // Results 1 and 2 abort with their message and leave the row untouched.
                        // Any other result keeps EditType 1.
                        switch (frmEdit.PatternSave.CheckRecurChanges(sRecurrence, nTaskAdminCount, dtLastAdminDate))
                        {
                            case 0:
                                nEditType = 2;
                                break;
                            case 1:
                                MessageBox.Show("This schedule has an administration associated with it.\r\nOnly the recurrence end date can be changed.", "Unable to Change Recurrence Pattern", MessageBoxButtons.OK);
                                return;
                            case 2:
                                MessageBox.Show("The End Date must be after the latest administration.", "Unable to Change Recurrence Pattern", MessageBoxButtons.OK);
                                return;
                        }
                    }

                    // Dates, description and recurrence all come from the dialog's PatternSave, so
                    // the row mirrors the pattern that was just accepted.
                    drView["EditType"] = nEditType;
                    drView["StartDate"] = frmEdit.PatternSave.PatternStartDate;
                    drView["EndDate"] = frmEdit.PatternSave.PatternEndDate;
                    drView["Description"] = frmEdit.PatternSave.GetDescription();
                    drView["Recurrence"] = frmEdit.PatternSave.GetRecurrence();
                    
                    SetEdit();

                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A schedule with any administration is refused here, before it can be marked for
        /// deletion.
        /// </summary>
        private void DeleteRow(int RowIndex)
        {
            if (dgSchedule.SelectedRows.Count == 0)
                return;

            // The confirmation comes before the administration check, so the user is asked first
            // and may then be refused.
            if (MessageBox.Show("Are you sure you want to delete this schedule?", "Delete Schedule", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                DataRowView drView = (DataRowView)dgSchedule.Rows[RowIndex].DataBoundItem;
                int nEMRTaskScheduleID = (int)drView["EMRTaskScheduleID"];

                int nTaskAdminCount = 0;
                DateTime dtLastAdminDate = DateTime.MinValue;

                if (nEMRTaskScheduleID > 0)
                {
                    DataSet dsAdminCheck = wsOrder.EMROrderAdministrationCheck(nEMRTaskScheduleID, sContext.GenerateKey());
                    try
                    {
                        nTaskAdminCount = (int)dsAdminCheck.Tables["AdminCheck"].Rows[0]["AdminCount"];
                        dtLastAdminDate = DateTime.Parse(dsAdminCheck.Tables["AdminCheck"].Rows[0]["LastAdminDate"].ToString());
                    }
                    catch
                    {
                    }
                }

                if (nTaskAdminCount > 0)
                {
                    MessageBox.Show("This schedule contains administrations and cannot be deleted.");
                    return;
                }

                // A row with ID 0 exists only on this screen, so it is removed from the table
                // outright. A saved row is kept with EditType -1 so the save can send the
                // deletion.
                if (nEMRTaskScheduleID == 0)
                {
                    (dgSchedule.Rows[RowIndex].DataBoundItem as DataRowView).Delete();
                }
                else
                {
                    (dgSchedule.Rows[RowIndex].DataBoundItem as DataRowView)["EditType"] = -1;

                    // AcceptChanges commits the EditType write. The row stays in the table, now
                    // Unchanged.
                    dsData.AcceptChanges();

                    // The grid is rebound to a fresh view filtered on EditType >= 0. The row
                    // marked -1 disappears from the grid but stays in the table for btnSave_Click.
                    dvSchedule = new DataView(dsData.Tables["EMRSchedule"], "EditType >= 0", "StartDate", DataViewRowState.CurrentRows);

                    // Setting the data source to null first makes the grid drop the old view
                    // before it binds the new one.
                    dgSchedule.DataSource = null;
                    dgSchedule.DataSource = dvSchedule;
                }

                SetEdit();

                dgSchedule.Refresh();

            }
        }

        private void chkWarningOff_ItemCheckedChanged(object sender, EventArgs e)
        {
            // Only a change away from the loaded value marks the form edited. Switching the box
            // back does not clear the edit flag.
            if (chkWarningOff.Visible && Convert.ToInt32(chkWarningOff.Checked) != DoseWarningOff)
            {
                SetEdit();
            }
        }

        /// <summary>
        /// Opens a modal view of this order. This screen's state does not change.
        /// </summary>
        private void lblOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmMedicationView frmView = new frmMedicationView();
            frmView.Initialize(this.EMROrderID);
            Cursor.Current = Cursors.Default;

            frmView.StartPosition = FormStartPosition.CenterParent;
            frmView.ShowDialog(this);
        }

        /// <summary>
        /// Reloads from the server and discards every unsaved change, then returns the buttons and
        /// edit flag to the unchanged state.
        /// </summary>
        private void ResetData()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The panels are hidden because the options list they depend on is rebuilt below.
            this.pnlCustomSingle.Visible = this.pnlCustomRecur.Visible = this.pnlCustomRound.Visible = false;

            mblnHasFormDataChanged = false;

            // Both buttons stay disabled until SetEdit runs.
            btnCancel.Enabled = false;
            btnSave.Enabled = false;

            // The checkbox returns to its loaded value, so Cancel also undoes a toggle of the
            // warning box.
            if (DoseWarningOff == 1)
            {
                chkWarningOff.Checked = true;
            }
            else
            {
                chkWarningOff.Checked = false;
            }

            // The select is scoped to the order, the frequency interval and the user's org unit.
            this.dsData = wsOrder.EMRMedicationOrderScheduleSelect(EMROrderID, FREQ_INT_ID, this.sContext.OrgUnitID, sContext.GenerateKey());

            // Each reload returns a new DataSet, so adding the column again cannot collide. Every
            // loaded row starts at 0, meaning unchanged.
            this.dsData.Tables["EMRSchedule"].Columns.Add(new DataColumn("EditType", typeof(int)));
            foreach (DataRow r in this.dsData.Tables["EMRSchedule"].Rows)
                r["EditType"] = 0;

            // With auto-generation off, the grid shows only the columns added here. EditType,
            // Recurrence and the dates never appear.
            dgSchedule.AutoGenerateColumns = false;
            // Columns are built only on the first load and then persist across resets. Description
            // comes first, then Edit and Delete only when the user holds those permissions.
            if (dgSchedule.Columns.Count == 0)
            {
                DataGridViewTextBoxColumn dgDescription = new DataGridViewTextBoxColumn();
                dgDescription.HeaderText = "Description";
                dgDescription.DataPropertyName = "Description";
                dgSchedule.Columns.Add(dgDescription);

                if (eContext.CheckOption("Orders", this.CheckSection, "Edit Schedules") == 1)
                {
                    DataGridViewButtonColumn dgEdit = new DataGridViewButtonColumn();
                    dgEdit.HeaderText = "";
                    dgEdit.Name = "Edit";
                    dgEdit.FillWeight = 5;
                    dgSchedule.Columns.Add(dgEdit);
                }

                if (eContext.CheckOption("Orders", this.CheckSection, "Delete Schedules") == 1)
                {
                    DataGridViewButtonColumn dgDelete = new DataGridViewButtonColumn();
                    dgDelete.Name = "Delete";
                    dgDelete.HeaderText = "";
                    dgDelete.FillWeight = 5;
                    dgSchedule.Columns.Add(dgDelete);
                }
            }

            // The key is required by Rows.Find in btnAddRound_Click.
            dsData.Tables["EMRRecurrence"].PrimaryKey = new DataColumn[] { dsData.Tables["EMRRecurrence"].Columns["EMRRecurrenceID"] };

            lstSchedulingOptions.Clear();

            // Values -1 and 0 select the custom panels in ShowSchedulingDetail, and any other
            // value is an EMRRecurrenceID, so recurrence IDs must never be -1 or 0.
            lstSchedulingOptions.AddListItem("Custom Single", -1, -1);
            lstSchedulingOptions.AddListItem("Custom Recurrence", 0, 0);

            // After the two custom entries, the round options are listed in Name order.
            DataView dView = new DataView(dsData.Tables["EMRRecurrence"], "", "Name", DataViewRowState.CurrentRows);
            foreach (DataRowView dr in dView)
            {
                var item = lstSchedulingOptions.AddListItem(dr["Name"].ToString(), (int)dr["EMRRecurrenceID"], (int)dr["EMRRecurrenceID"]);
                // The recurrence row is kept on its list item.
                item.SourceDataRow = dr.Row;
            }

            // Without the add permission the options list stays, but none of its items can be
            // chosen.
            if (eContext.CheckOption("Orders", this.CheckSection, "Add Schedules") != 1)
            {
                lstSchedulingOptions.EnableNone();
            }

            // Straight after a reload every row is 0, so the filter hides nothing until DeleteRow
            // marks a row -1.
            this.dvSchedule = new DataView(dsData.Tables["EMRSchedule"], "EditType >= 0", "StartDate", DataViewRowState.CurrentRows);
            
            dgSchedule.DataSource = null;
            dgSchedule.DataSource = dvSchedule;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Every addition, edit, deletion or warning toggle passes through here to enable Save and
        /// Cancel and to arm the close and cancel prompts.
        /// </summary>
        public void SetEdit()
        {
            btnCancel.Enabled = true;
            btnSave.Enabled = true;
            mblnHasFormDataChanged = true;

            // The repaint shows new or changed rows, and the painted icon columns, at once.
            dgSchedule.Refresh();
        }

        private void lstSchedulingOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSchedulingDetail();
        }

        private void ShowSchedulingDetail()
        {
            Cursor.Current = Cursors.WaitCursor;

            // All detail panels are hidden first because they overlap, and the switch then shows
            // exactly one.
            this.pnlCustomSingle.Visible = this.pnlCustomRecur.Visible = this.pnlCustomRound.Visible = false;

            // The value is the one given to AddListItem in ResetData.
            switch (lstSchedulingOptions.SelectedValueInt)
            {
                case -1:
                    // Initialize runs on every selection, not only the first time a panel is
                    // shown.
                    pnlSingle.Initialize();
                    this.pnlCustomSingle.Visible = true;
                    break;
                case 0:
                    pnlRecur.Initialize();
                    this.pnlCustomRecur.Visible = true;
                    break;
                default:
                    // Round panels get the dose limits and order end date so they can offer
                    // dose-based scheduling.
                    pnlRound.Initialize(lstSchedulingOptions.SelectedText, DoseCount, AdminCount, DoseWarningFlag, DoseWarningOff, DOSES_PER_DAY_LOW, DOSES_PER_DAY_HIGH, ScheduleFlag, OrderEndDate);
                    this.pnlCustomRound.Visible = true;
                    break;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// When the panel's Save returns false, no row is added and the edit state is unchanged.
        /// </summary>
        private void btnAddSingle_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!pnlSingle.Save())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // New rows carry ID 0 and EditType 1. DeleteRow then removes them outright, and Save
            // sends them.
            DataRow r = this.dsData.Tables["EMRSchedule"].NewRow();
            r["EMRTaskScheduleID"] = 0;
            r["EditType"] = 1;
            r["StartDate"] = pnlSingle.dtSave;
            // This is the same 59-minute end as an edited single time. Example: 09:15 ends at
            // 10:14.
            r["EndDate"] = pnlSingle.dtSave.AddMinutes(59);
            r["Description"] = "Once at " + pnlSingle.dtSave.ToString("MM/dd/yyyy h:mm tt");
            r["Recurrence"] = "";
            r["RecurrenceFlag"] = 0;
            // EditType 1 passes the view's filter, so the new row appears in the grid at its
            // StartDate position.
            this.dsData.Tables["EMRSchedule"].Rows.Add(r);

            this.SetEdit();
            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Works like btnAddSingle_Click but copies the whole pattern from pnlRecur.PatternSave and
        /// sets RecurrenceFlag 1, so EditRow later opens the recurrence dialog for the row.
        /// </summary>
        private void btnAddRecur_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!pnlRecur.Save())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            DataRow r = this.dsData.Tables["EMRSchedule"].NewRow();
            r["EMRTaskScheduleID"] = 0;
            r["EditType"] = 1;
            r["StartDate"] = pnlRecur.PatternSave.PatternStartDate;
            r["EndDate"] = pnlRecur.PatternSave.PatternEndDate;
            r["Description"] = pnlRecur.PatternSave.GetDescription();
            r["Recurrence"] = pnlRecur.PatternSave.GetRecurrence();
            r["RecurrenceFlag"] = 1;
            this.dsData.Tables["EMRSchedule"].Rows.Add(r);

            this.SetEdit();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds the schedules of the selected round. A dose round has the task code generate rows
        /// for pnlRound.DosesAdded doses. Any other round expands each RecurrencePattern in the
        /// round's stored recurrence into its own schedule row.
        /// </summary>
        private void btnAddRound_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!pnlRound.Save())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // Rows.Find relies on the primary key set in ResetData, and the list value is the
            // EMRRecurrenceID.
            string sRecurrence = dsData.Tables["EMRRecurrence"].Rows.Find(lstSchedulingOptions.SelectedValueInt)["Recurrence"].ToString();

            if (pnlRound.DoseTask)
            {
                #region Dose Task

                // The task code takes an order-shaped table. Type -1, AutoSchedule 0 and
                // DoseSchedule 1 are the values this screen sends for a dose round.
                OrderUtil OrderUtility = new OrderUtil();

                DataSet dsToCreate = OrderUtility.CreateDataSet();
                DataRow dr = dsToCreate.Tables["OrderTab"].NewRow();
                dr["Type"] = -1;
                dr["Description"] = lblOrder.Text;
                dr["BeginDate"] = pnlRound.BeginDate;
                // DateTime.MinValue stands for an order with no end date and is sent as DBNull.
                if (DateTime.Compare(OrderEndDate, DateTime.MinValue) > 0)
                    dr["EndDate"] = OrderEndDate;
                else
                    dr["EndDate"] = DBNull.Value;
                dr["AutoSchedule"] = 0;
                dr["DoseSchedule"] = 1;
                dr["NumDoses"] = pnlRound.DosesAdded;
                dr["Recurrence"] = sRecurrence;
                dr["EpisodeID"] = EpisodeID;
                dsToCreate.Tables["OrderTab"].Rows.Add(dr);

                // Task generation runs in a client context set to this order's episode.
                ClientContext lecContext = new ClientContext();
                lecContext.Set(EpisodeID, 1);

                OrderTasks OrderTasks = new OrderTasks();
                DataSet dsMissedTasks = OrderTasks.GetOrderMissedTasks(dsToCreate, lecContext, true);
                // A null result adds no rows and leaves the edit state unchanged.
                if (dsMissedTasks != null)
                {
                    // The created tasks come back in the first table of the result. They are
                    // copied field by field, with BeginDate going into StartDate.
                    DataSet dsResults = OrderTasks.CreateTasks(dsToCreate, dsMissedTasks, EMROrderID, lecContext, false);

                    if (dsResults.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow r in dsResults.Tables[0].Rows)
                        {
                            DataRow r2 = dsData.Tables["EMRSchedule"].NewRow();

                            // Generated tasks become new unsaved schedule rows, with ID 0 and
                            // EditType 1, like manual additions.
                            r2["EMRTaskScheduleID"] = 0;
                            r2["EditType"] = 1;
                            r2["StartDate"] = r["BeginDate"];
                            r2["EndDate"] = r["EndDate"];
                            r2["Description"] = r["Description"];
                            r2["Recurrence"] = r["Recurrence"];
                            r2["RecurrenceFlag"] = r["RecurrenceFlag"];
                            dsData.Tables["EMRSchedule"].Rows.Add(r2);
                        }

                        SetEdit();
                    }
                }
                // Hiding the box also means a save sends no WarningFlag row, because that check
                // requires the box to be visible.
                chkWarningOff.Visible = false;

                #endregion
            }
            else
            {
                #region Non-Dose Round

                // RecurrencePattern elements may be stored without a root, and XmlDocument needs
                // exactly one root element, so the string is wrapped before parsing.
                if (!sRecurrence.StartsWith("<EMRRecurrence>"))
                    sRecurrence = "<EMRRecurrence>" + sRecurrence + "</EMRRecurrence>";
                XmlDocument xRec = new XmlDocument();
                xRec.LoadXml(sRecurrence);

                // The panel's begin date is the entry time. Without EndBy, the entry end is a
                // one-hour slot. Example: a begin of 10:00 gives 10:59.
                DateTime dtEntryRec = pnlRound.BeginDate;
                DateTime dtEntryEndRec = ((pnlRound.EndBy) ? pnlRound.EndDate : dtEntryRec.AddMinutes(59));
                int nOccurrences = pnlRound.Occurrences;

                // Each RecurrencePattern becomes one schedule row, so a round with three patterns
                // adds three rows.
                foreach (XmlNode xNode in xRec.SelectNodes("/EMRRecurrence/RecurrencePattern"))
                {
                    TaskRecurrence trRec = new TaskRecurrence();
                    // OuterXml passes the pattern element itself, tags included, to
                    // TaskRecurrence.
                    trRec.LoadRecurrence(xNode.OuterXml);
                    DateTime ScheduleStartDate = dtEntryRec;
                    // If the entry time is later than the pattern's time of day, the first
                    // occurrence moves to the next day. Example: entry 14:30 with an 08:00 pattern
                    // starts the next day at 08:00; entry 07:00 starts the same day at 08:00; an
                    // equal time stays on the same day.
                    if (DateTime.Compare(ScheduleStartDate, DateTime.Parse(ScheduleStartDate.ToString("MM/dd/yyyy") + " " + trRec.StartTime.ToString("HH:mm"))) > 0)
                        ScheduleStartDate = ScheduleStartDate.AddDays(1);
                   
                    // Only the date is kept from the entry. The time of day always comes from the
                    // pattern.
                    ScheduleStartDate = DateTime.Parse(ScheduleStartDate.ToString("MM/dd/yyyy") + " " + trRec.StartTime.ToString("HH:mm"));

                    DateTime ScheduleEndDate = dtEntryEndRec;
                    // Just to be safe we'll force the round date to be on the same day as our rec pattern
                    ScheduleEndDate = DateTime.Parse(ScheduleEndDate.ToString("MM/dd/yyyy") + " " + trRec.StartTime.ToString("HH:mm"));
                    // An end that is not after the start becomes a one-hour slot. Example: start
                    // 08:00 gives end 08:59.
                    if (DateTime.Compare(ScheduleStartDate, ScheduleEndDate) >= 0)
                    {
                        ScheduleEndDate = ScheduleStartDate.AddMinutes(59);
                    }
                    // The end computed here becomes the entry end for the next pattern, so later
                    // patterns in the same round take their end date from the previous one.
                    dtEntryEndRec = ScheduleEndDate;
                    if (trRec.PatternEndDate < ScheduleStartDate)
                        trRec.PatternEndDate = ScheduleEndDate;

                    // The computed start and end replace whatever dates the stored pattern held.
                    trRec.PatternStartDate = ScheduleStartDate;
                    trRec.PatternEndDate = ScheduleEndDate;
                    // NoEndDate and Occurrences from the panel apply to every pattern of the round
                    // alike.
                    trRec.NoEndDate = pnlRound.NoEndDate;
                    trRec.Occurrences = nOccurrences;

                    DataRow r = dsData.Tables["EMRSchedule"].NewRow();
                    r["EMRTaskScheduleID"] = 0;
                    r["EditType"] = 1;
                    r["StartDate"] = ScheduleStartDate;
                    r["EndDate"] = ScheduleEndDate;
                    // The description and recurrence are generated from the adjusted trRec, not
                    // from the stored round text.
                    r["Description"] = trRec.GetDescription();
                    r["Recurrence"] = trRec.GetRecurrence();
                    r["RecurrenceFlag"] = 1;
                    this.dsData.Tables["EMRSchedule"].Rows.Add(r);

                    this.SetEdit();
                }

                #endregion Non-Dose Round
            }
            Cursor.Current = Cursors.Default;
        }

        private void dgSchedule_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column 1 gets the edit icon and column 2 the delete icon, painted over a
            // selection-aware background. Handled stops the default painting.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (dgSchedule.Rows[e.RowIndex].Selected == true)
                {
                    Color sel = Color.FromArgb(1, 86, 149);
                    e.Graphics.FillRectangle(new SolidBrush(sel), e.CellBounds);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.HighlightText, e.CellBounds);
                }
                // The grid paints only the content background, so the button's own face is not
                // drawn under the icon.
                e.Paint(e.CellBounds, DataGridViewPaintParts.ContentBackground);

                // The 16-pixel icon is offset by 8 to centre it. Example: a cell with Left 500 and
                // Width 40 draws at x 512.
                int y = (e.CellBounds.Height / 2) + e.CellBounds.Top - 8;
                int x = (e.CellBounds.Width / 2) + e.CellBounds.Left - 8;
                e.Graphics.DrawImage(Velreto.Client.EMROrders.Properties.Resources.edit_16, x, y);

                e.Handled = true;
            }

            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                if (dgSchedule.Rows[e.RowIndex].Selected == true)
                {
                    Color sel = Color.FromArgb(1, 86, 149);
                    e.Graphics.FillRectangle(new SolidBrush(sel), e.CellBounds);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.HighlightText, e.CellBounds);
                }
                e.Paint(e.CellBounds, DataGridViewPaintParts.ContentBackground);

                int y = (e.CellBounds.Height / 2) + e.CellBounds.Top - 8;
                int x = (e.CellBounds.Width / 2) + e.CellBounds.Left - 8;

                e.Paint(e.CellBounds, DataGridViewPaintParts.SelectionBackground);
                e.Graphics.DrawImage(Velreto.Client.EMROrders.Properties.Resources.del_16, x, y);

                e.Handled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reloads only after confirmation. With no changes the button is already
            // disabled by ResetData.
            if (mblnHasFormDataChanged == true && MessageBox.Show("Are you sure you'd like to cancel without saving changes?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.ResetData();
            }
        }

        /// <summary>
        /// Header clicks are ignored. The Edit and Delete columns exist only with their
        /// permissions, so each is checked before its index is compared.
        /// </summary>
        private void dgSchedule_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // Both checks run, but the two columns have different indexes, so at most one action
            // fires per click.
            if (dgSchedule.Columns.Contains("Edit") && e.ColumnIndex == dgSchedule.Columns["Edit"].Index)
            {
                EditRow(e.RowIndex);
            }

            if (dgSchedule.Columns.Contains("Delete") && e.ColumnIndex == dgSchedule.Columns["Delete"].Index)
            {
                DeleteRow(e.RowIndex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to save all changes? This action can not be undone.", "Save Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The server receives a dataset named UpdateDS that holds an EMRSchedule table and
                // a WarningFlag table.
                DataSet dsOut = new DataSet("UpdateDS");

                dsData.AcceptChanges();
                // Clone copies the schema, including the EditType column, but no rows.
                dsOut.Tables.Add(this.dsData.Tables["EMRSchedule"].Clone());

                // The table is always sent. It holds a row only when the checkbox differs from the
                // value loaded, so an empty table means no change.
                DataTable dtWarningFlag = new DataTable("WarningFlag");
                dtWarningFlag.Columns.Add(new DataColumn("DoseWarningOff", typeof(int)));
                dsOut.Tables.Add(dtWarningFlag);

                if (chkWarningOff.Visible && Convert.ToInt32(chkWarningOff.Checked) != DoseWarningOff)
                {
                    DataRow drWarning;
                    drWarning = dtWarningFlag.NewRow();
                    drWarning["DoseWarningOff"] = Convert.ToInt32(chkWarningOff.Checked);
                    dtWarningFlag.Rows.Add(drWarning);
                }

                // Rows with EditType 0 were loaded and never touched, so they stay out of the
                // update. Marked deletions (-1), additions and updates (1) and end-date-only edits
                // (2) are all sent. The server reads the intent from EditType, because the
                // AcceptChanges above leaves every row Unchanged and ImportRow copies that state.
                DataView dView = new DataView(this.dsData.Tables["EMRSchedule"], "EditType <> 0", "", DataViewRowState.CurrentRows);
                foreach (DataRowView dr in dView)
                {
                    dsOut.Tables["EMRSchedule"].ImportRow(dr.Row);
                }

                Velreto.Server.EMR wsEMR = new Velreto.Server.EMR();
                // The dataset goes with the episode, resident, order, org unit and user name. Rows
                // in the returned ResultTab are reported below.
                DataSet dsResults = wsEMR.EMRMedicationScheduleUpdate(this.EpisodeID, this.ResidentID, EMROrderID, this.sContext.OrgUnitID, this.sContext.UserName, dsOut, sContext.GenerateKey());
                // Each result row adds its error prefix, if any, followed by the schedule
                // description.
                if (dsResults.Tables["ResultTab"].Rows.Count > 0)
                {
                    string sRetMsg = "";

                    foreach(DataRow r in dsResults.Tables["ResultTab"].Rows)
                    {
                        // A flag other than -1, 1 or 2 adds only the description line. Example:
                        // flag 1 with description X adds the modify message, then X.
                        if ((int)r["ErrorFlag"] == -1)
                            sRetMsg = sRetMsg + "Can not delete a schedule that has already been administered:\r\n";
                        if ((int)r["ErrorFlag"] == 1)
                            sRetMsg = sRetMsg + "Can not modify a schedule that has already been administered:\r\n";
                        if ((int)r["ErrorFlag"] == 2)
                            sRetMsg = sRetMsg + "Can not change the end date of a schedule that has already been administered:\r\n";
                        sRetMsg = sRetMsg + r["Description"] + "\r\n";
                    }

                    MessageBox.Show("Saved with Errors:\r\n" + sRetMsg);
                }

                // The screen reloads and Saved becomes true even when errors were listed.
                ResetData();
                mblnIsSaved = true;
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base control dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The constructor then moves the three detail panels it places
        /// apart on top of each other, and ResetData clears and refills the options list items
        /// loaded here from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlSchedulingMedication));
            this.lblOrder = new System.Windows.Forms.LinkLabel();
            this.dgSchedule = new Velreto.Client.Common.DataGridViewTouch();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.chkWarningOff = new Velreto.Client.WpfCommon.WrapVelretoTouchCheck();
            this.pnlCustomRecur = new System.Windows.Forms.Panel();
            this.btnAddRecur = new Velreto.Client.Common.VelretoButton();
            this.pnlRecur = new pnlSchedulingMedCustomRecur();
            this.lstSchedulingOptions = new Velreto.Client.WpfCommon.WrapVelretoTouchList();
            this.velretoFieldLabel5 = new Velreto.Client.Common.VelretoFieldLabel();
            this.pnlCustomSingle = new System.Windows.Forms.Panel();
            this.pnlSingle = new pnlSchedulingMedCustomSingle();
            this.btnAddSingle = new Velreto.Client.Common.VelretoButton();
            this.pnlCustomRound = new System.Windows.Forms.Panel();
            this.btnAddRound = new Velreto.Client.Common.VelretoButton();
            this.pnlRound = new pnlSchedulingMedRound();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).BeginInit();
            this.pnlCustomRecur.SuspendLayout();
            this.pnlCustomSingle.SuspendLayout();
            this.pnlCustomRound.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOrder
            // 
            this.lblOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrder.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrder.LinkColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblOrder.Location = new System.Drawing.Point(3, 0);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(825, 32);
            this.lblOrder.TabIndex = 16;
            this.lblOrder.TabStop = true;
            this.lblOrder.Text = "value";
            this.lblOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOrder_LinkClicked);
            // 
            // dgSchedule
            // 
            this.dgSchedule.AllowUserToAddRows = false;
            this.dgSchedule.AllowUserToDeleteRows = false;
            this.dgSchedule.AllowUserToResizeRows = false;
            this.dgSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSchedule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSchedule.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgSchedule.BackgroundColor = System.Drawing.Color.White;
            this.dgSchedule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSchedule.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSchedule.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSchedule.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(1, 86, 149);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSchedule.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgSchedule.EnableHeadersVisualStyles = false;
            this.dgSchedule.EpisodeNumber = "";
            this.dgSchedule.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgSchedule.IsKeyStrokeEnabled = false;
            this.dgSchedule.KeyStrokeSearchField = "";
            this.dgSchedule.Location = new System.Drawing.Point(0, 392);
            this.dgSchedule.MultipleEpisodes = false;
            this.dgSchedule.MultiSelect = false;
            this.dgSchedule.Name = "dgSchedule";
            this.dgSchedule.PanelName = "";
            this.dgSchedule.ReadOnly = true;
            this.dgSchedule.RowHeadersVisible = false;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.dgSchedule.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgSchedule.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgSchedule.RowTemplate.Height = 18;
            this.dgSchedule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSchedule.ShowRowErrors = false;
            this.dgSchedule.Size = new System.Drawing.Size(914, 201);
            this.dgSchedule.TabIndex = 11;
            this.dgSchedule.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSchedule_CellClick);
            this.dgSchedule.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgSchedule_CellPainting);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(834, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkWarningOff
            // 
            this.chkWarningOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWarningOff.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.chkWarningOff.BorderColorSelected = System.Drawing.Color.FromArgb(0, 146, 255);
            this.chkWarningOff.BorderRadius = 3D;
            this.chkWarningOff.BorderStrokeThickness = 1.5D;
            this.chkWarningOff.Checked = false;
            this.chkWarningOff.Detail = "";
            this.chkWarningOff.FontSize = 12D;
            this.chkWarningOff.ForeColorSelected = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkWarningOff.Key = null;
            this.chkWarningOff.Location = new System.Drawing.Point(6, 604);
            this.chkWarningOff.Name = "chkWarningOff";
            this.chkWarningOff.ShowCheck = true;
            this.chkWarningOff.Size = new System.Drawing.Size(246, 27);
            this.chkWarningOff.TabIndex = 17;
            this.chkWarningOff.Text = "Do not schedule remaining doses";
            this.chkWarningOff.Value = null;
            this.chkWarningOff.ItemCheckedChanged += new System.EventHandler(this.chkWarningOff_ItemCheckedChanged);
            // 
            // pnlCustomRecur
            // 
            this.pnlCustomRecur.Controls.Add(this.btnAddRecur);
            this.pnlCustomRecur.Controls.Add(this.pnlRecur);
            this.pnlCustomRecur.Location = new System.Drawing.Point(325, 57);
            this.pnlCustomRecur.Name = "pnlCustomRecur";
            this.pnlCustomRecur.Size = new System.Drawing.Size(265, 301);
            this.pnlCustomRecur.TabIndex = 28;
            this.pnlCustomRecur.Visible = false;
            // 
            // btnAddRecur
            // 
            this.btnAddRecur.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddRecur.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddRecur.Icon = "add_24";
            this.btnAddRecur.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRecur.Location = new System.Drawing.Point(17, 264);
            this.btnAddRecur.Name = "btnAddRecur";
            this.btnAddRecur.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnAddRecur.ReadOnlyDisabled = false;
            this.btnAddRecur.Size = new System.Drawing.Size(80, 32);
            this.btnAddRecur.TabIndex = 30;
            this.btnAddRecur.Text = "Add";
            this.btnAddRecur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddRecur.UseVisualStyleBackColor = false;
            this.btnAddRecur.Click += new System.EventHandler(this.btnAddRecur_Click);
            // 
            // pnlRecur
            // 
            this.pnlRecur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRecur.Location = new System.Drawing.Point(3, 3);
            this.pnlRecur.Name = "pnlRecur";
            this.pnlRecur.Size = new System.Drawing.Size(259, 294);
            this.pnlRecur.TabIndex = 31;
            // 
            // lstSchedulingOptions
            // 
            this.lstSchedulingOptions.DataSource = null;
            this.lstSchedulingOptions.DisplayDetailMember = "";
            this.lstSchedulingOptions.DisplayMember = "";
            this.lstSchedulingOptions.Items = ((System.Collections.Generic.List<object>)(resources.GetObject("lstSchedulingOptions.Items")));
            this.lstSchedulingOptions.KeyMember = "";
            this.lstSchedulingOptions.Location = new System.Drawing.Point(4, 57);
            this.lstSchedulingOptions.Name = "lstSchedulingOptions";
            this.lstSchedulingOptions.SelectedIndex = -1;
            this.lstSchedulingOptions.SelectedValue = null;
            this.lstSchedulingOptions.Size = new System.Drawing.Size(315, 301);
            this.lstSchedulingOptions.TabIndex = 29;
            this.lstSchedulingOptions.TagMember = "";
            this.lstSchedulingOptions.ValueMember = "";
            this.lstSchedulingOptions.SelectedIndexChanged += new System.EventHandler(this.lstSchedulingOptions_SelectedIndexChanged);
            // 
            // velretoFieldLabel5
            // 
            this.velretoFieldLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.velretoFieldLabel5.Font = new System.Drawing.Font("Verdana", 9F);
            this.velretoFieldLabel5.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.velretoFieldLabel5.Location = new System.Drawing.Point(3, 371);
            this.velretoFieldLabel5.Name = "velretoFieldLabel5";
            this.velretoFieldLabel5.Size = new System.Drawing.Size(911, 18);
            this.velretoFieldLabel5.TabIndex = 28;
            this.velretoFieldLabel5.Text = "Current schedules for this order";
            // 
            // pnlCustomSingle
            // 
            this.pnlCustomSingle.Controls.Add(this.pnlSingle);
            this.pnlCustomSingle.Controls.Add(this.btnAddSingle);
            this.pnlCustomSingle.Location = new System.Drawing.Point(782, 57);
            this.pnlCustomSingle.Name = "pnlCustomSingle";
            this.pnlCustomSingle.Size = new System.Drawing.Size(129, 301);
            this.pnlCustomSingle.TabIndex = 30;
            this.pnlCustomSingle.Visible = false;
            // 
            // pnlSingle
            // 
            this.pnlSingle.Location = new System.Drawing.Point(3, 2);
            this.pnlSingle.Name = "pnlSingle";
            this.pnlSingle.Size = new System.Drawing.Size(185, 40);
            this.pnlSingle.TabIndex = 32;
            // 
            // btnAddSingle
            // 
            this.btnAddSingle.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddSingle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSingle.Icon = "add_24";
            this.btnAddSingle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddSingle.Location = new System.Drawing.Point(3, 49);
            this.btnAddSingle.Name = "btnAddSingle";
            this.btnAddSingle.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnAddSingle.ReadOnlyDisabled = false;
            this.btnAddSingle.Size = new System.Drawing.Size(80, 32);
            this.btnAddSingle.TabIndex = 31;
            this.btnAddSingle.Text = "Add";
            this.btnAddSingle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddSingle.UseVisualStyleBackColor = false;
            this.btnAddSingle.Click += new System.EventHandler(this.btnAddSingle_Click);
            // 
            // pnlCustomRound
            // 
            this.pnlCustomRound.Controls.Add(this.btnAddRound);
            this.pnlCustomRound.Controls.Add(this.pnlRound);
            this.pnlCustomRound.Location = new System.Drawing.Point(596, 57);
            this.pnlCustomRound.Name = "pnlCustomRound";
            this.pnlCustomRound.Size = new System.Drawing.Size(180, 301);
            this.pnlCustomRound.TabIndex = 31;
            // 
            // btnAddRound
            // 
            this.btnAddRound.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddRound.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddRound.Icon = "add_24";
            this.btnAddRound.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRound.Location = new System.Drawing.Point(3, 249);
            this.btnAddRound.Name = "btnAddRound";
            this.btnAddRound.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnAddRound.ReadOnlyDisabled = false;
            this.btnAddRound.Size = new System.Drawing.Size(80, 32);
            this.btnAddRound.TabIndex = 31;
            this.btnAddRound.Text = "Add";
            this.btnAddRound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddRound.UseVisualStyleBackColor = false;
            this.btnAddRound.Click += new System.EventHandler(this.btnAddRound_Click);
            // 
            // pnlRound
            // 
            this.pnlRound.Location = new System.Drawing.Point(3, 2);
            this.pnlRound.Name = "pnlRound";
            this.pnlRound.Size = new System.Drawing.Size(309, 241);
            this.pnlRound.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(113, 123, 54);
            this.label2.Location = new System.Drawing.Point(3, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(281, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Select an option to add scheduling to this order.";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(745, 599);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 33;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(831, 599);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlSchedulingMedication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pnlCustomSingle);
            this.Controls.Add(this.velretoFieldLabel5);
            this.Controls.Add(this.lstSchedulingOptions);
            this.Controls.Add(this.pnlCustomRound);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.dgSchedule);
            this.Controls.Add(this.pnlCustomRecur);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkWarningOff);
            this.DoubleBuffered = true;
            this.Name = "pnlSchedulingMedication";
            this.Size = new System.Drawing.Size(914, 634);
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).EndInit();
            this.pnlCustomRecur.ResumeLayout(false);
            this.pnlCustomSingle.ResumeLayout(false);
            this.pnlCustomRound.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
