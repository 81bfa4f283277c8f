/*
 * Shows a customer's open follow-up tasks one at a time (task type 4), lets the user set each to
 * Pending, Cancel or Complete with a note, and sends that to the billing service. Initialize must
 * run first: it builds a sorted view over the caller's task table and keeps a filtered copy in the
 * public dtTasks. PopulateUI fills the controls from dvFollowUp at index TaskNumber, and the arrow
 * buttons move that index. DoSave adds the returned notes to the caller's note table. It also
 * drops finished tasks from the copy, then shows the next task or closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Velreto.ServerProxy;

namespace Velreto.Client.Billing
{
    public partial class frmCollectionFollowUpSave : Form
    {
        /// <summary>
        /// Replaced in Initialize by the cached SecurityContext, whose UserID and GenerateKey are
        /// passed to the service in DoSave.
        /// </summary>
        private SecurityContext sc = new SecurityContext();
        private int CollectionTaskID;
        private int CollectionAccountID;
        /// <summary>
        /// Status and xCollectionTaskStatusID are set together in btnSave_Click, and both are sent
        /// by DoSave.
        /// </summary>
        private string Status = "Pending";
        private DataTable dtNote;
        /// <summary>
        /// The caller's full task table, never changed here; CloseMe and DoSave count its matching
        /// rows to tell whether any task was finished.
        /// </summary>
        private DataTable pdtTasks;
        /// <summary>
        /// A copy of this account's follow-up tasks; DoSave removes rows from it when a task is
        /// cancelled or completed.
        /// </summary>
        public  DataTable dtTasks;
        /// <summary>
        /// Points into the caller's table until a task is finished, then is rebuilt over the
        /// dtTasks copy.
        /// </summary>
        private DataView dvFollowUp;
        private int TaskNumber;
        private int xCollectionTaskStatusID;

        public frmCollectionFollowUpSave()
        {
            InitializeComponent();
        }


        /// <summary>
        /// dtNote is the caller's table, and rows added to it in DoSave are visible to the caller.
        /// </summary>
        public void Initialize(DataRow drCollectionAccount, DataTable dtTasks, ref DataTable dtNote)
        {
            sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            this.CollectionAccountID = (int)drCollectionAccount["CollectionAccountID"];
            lblPayor.Text = "Payor: " + drCollectionAccount["Payor"].ToString();
            this.dtNote = dtNote;
            this.pdtTasks = dtTasks;

            // The parameter dtTasks (the caller's table), not the field, is filtered here; the
            // sort puts flagged tasks first, then the earliest due date.
            dvFollowUp = new DataView(dtTasks, "CollectionAccountID = " + (int)drCollectionAccount["CollectionAccountID"] + " AND xCollectionTaskTypeID = 4", "PriorityFlag DESC, DateDue ASC", DataViewRowState.CurrentRows);
            // ToTable makes a separate table, so later removals never touch the caller's rows.
            this.dtTasks = dvFollowUp.ToTable();

            PopulateUI();
        }


        private void PopulateUI()
        {
            DataRowView drv = dvFollowUp.Count > 0 ? dvFollowUp[TaskNumber] : null;
            // Button and label visibility is only set at index 0; at other indexes the navigation
            // and save handlers set the enabled state.
            if (TaskNumber == 0)
            {
                if (dvFollowUp.Count == 0)
                {
                    btnTaskB.Visible = false;
                    btnTaskF.Visible = false;
                    lblTask.Visible = false;
                }
                else if (dvFollowUp.Count == 1)
                {
                    btnTaskB.Visible = false;
                    btnTaskF.Visible = false;
                    lblTask.Visible = true;
                }
                if (dvFollowUp.Count > 1)
                {
                    btnTaskB.Visible = true;
                    btnTaskB.Enabled = false;
                    btnTaskF.Visible = true;
                    btnTaskF.Enabled = true;
                    lblTask.Visible = true;
                }
            }

            if (drv == null)
            {
                return;
            }

            CollectionTaskID = (int)drv["CollectionTaskID"];

            // Each shown task starts at index 0, "Pending", which also means the Cancel check
            // below sees a selection.
            cmbAction.SelectedIndex = 0;
            lblDue.Text = "Due: " + DateTime.Parse(drv["DateDue"].ToString()).ToString("MM/dd/yyyy");

            // A DateOverdue value that does not parse leaves the label with no date instead of
            // raising an error.
            try
            {
                lblOverDue.Text = "Over Due: " + DateTime.Parse(drv["DateOverdue"].ToString()).ToString("MM/dd/yyyy");
            }
            catch
            {
                lblOverDue.Text = "Over Due:";
            }

            txtFollowUp.Text = drv["Description"].ToString();
            txtNote.Text = "";
            // For example, index 1 of 3 tasks shows "2  of  3".
            lblTask.Text = (TaskNumber + 1).ToString() + "  of  " + dvFollowUp.Count.ToString();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // After any task has been shown the action index is 0, so this asks for confirmation;
            // only with no tasks is the index -1 and the form closes at once.
            if (txtNote.Text.Length > 0 || cmbAction.SelectedIndex > -1)
            {                
                if (MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    CloseMe();
                }
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                CloseMe();
            }
        }


        private void CloseMe()
        {
            // If the copy still has as many rows as the caller's matching tasks, nothing was
            // finished and the result is Cancel; otherwise it is OK so the caller can refresh.
            DataView dv = new DataView(this.pdtTasks, "CollectionAccountID = " + CollectionAccountID + " AND xCollectionTaskTypeID = 4", "", DataViewRowState.CurrentRows);
            if (this.dtTasks.Rows.Count == dv.Count)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            Close();
        }


        private bool isValid()
        {
            string errors = "";

            if (cmbAction.SelectedIndex < 0)
            {
                errors += "Action is required\r\n";
            }

            // Index 2 is "Complete", the only action that may be saved without a note.
            if (cmbAction.SelectedIndex != 2 && txtNote.Text.Length == 0) {
                errors += "Notes are required\r\n";
            }

            if (errors.Length > 0)
            {
                MessageBox.Show(errors, "Please correct the following errors:");
                return false;
            }

            return true;
        }


        /// <summary>
        /// Only reachable when the back button is enabled, which PopulateUI and DoSave allow only
        /// above index 0.
        /// </summary>
        private void btnTaskB_Click(object sender, EventArgs e)
        {
            TaskNumber--;

            if (TaskNumber == 0)
            {
                btnTaskB.Enabled = false;
                btnTaskF.Enabled = true;
            }
            else
            {
                btnTaskB.Enabled = true;
                btnTaskF.Enabled = true;
            }
            PopulateUI();
        }


        private void btnTaskF_Click(object sender, EventArgs e)
        {
            TaskNumber++;

            // With 3 tasks, moving from index 1 to 2 reaches the last task, so forward is
            // disabled.
            if (TaskNumber == dvFollowUp.Count - 1)
            {
                btnTaskB.Enabled = true;
                btnTaskF.Enabled = false;
            }
            else
            {
                btnTaskB.Enabled = true;
                btnTaskF.Enabled = true;
            }
            PopulateUI();
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            xCollectionTaskStatusID = 0;
            Status = "Pending";

            if (isValid())
            {
                // Maps the list position to a status ID and text: 1 gives 80 and "Cancelled", 2
                // gives 99 and "Complete", and anything else gives 0 and "Pending".
                switch (cmbAction.SelectedIndex)
                {
                    case 1:
                        xCollectionTaskStatusID = 80;
                        Status = "Cancelled";
                        break;
                    case 2:
                        xCollectionTaskStatusID = 99;
                        Status = "Complete";
                        break;
                    default:
                        xCollectionTaskStatusID = 0;
                        Status = "Pending";
                        break;
                }
        
                // A Pending save keeps the task open, so the user confirms before the note is
                // stored.
                if (Status == "Pending")
                {
                    if (MessageBox.Show("When saving a follow up task in \"Pending\" status, the task will remain open.\r\nThe Notes that have been added will be added to the Notes for this collection account.\r\n\r\nDo you wish to contiue and leave the task open", "Follow up task will remain open?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        DoSave();
                    }
                }
                else
                {
                    DoSave();
                }
            }
        }


        private void DoSave()
        {
            Velreto.ServerProxy.Billing service = new Velreto.Server.Billing();
            DataSet ds = service.CollectionTaskStatusUpdate(CollectionTaskID, xCollectionTaskStatusID, sc.UserID, txtNote.Text, Status, sc.GenerateKey());

            // Adds only notes whose CollectionNoteID is not already in the shared table, so notes
            // that were there before are not added twice.
            foreach (DataRow dr in ds.Tables["CollectionNote"].Rows)
            {
                if (dtNote.Select("CollectionNoteID = " + (int)dr["CollectionNoteID"]).Length == 0)
                {
                    DataRow drNote = dtNote.NewRow();
                    drNote["CollectionNoteID"] = (int)dr["CollectionNoteID"];
                    drNote["CollectionAccountID"] = (int)dr["CollectionAccountID"];
                    drNote["CollectionTaskID"] = (int)dr["CollectionTaskID"];
                    drNote["xCollectionAccountStatusID"] = (int)dr["xCollectionAccountStatusID"];
                    drNote["AccountStatus"] = dr["AccountStatus"].ToString();
                    drNote["CreateDate"] = dr["CreateDate"];
                    drNote["ModifyDate"] = dr["ModifyDate"];
                    drNote["CreateUserID"] = (int)dr["CreateUserID"];
                    drNote["ModifyUserID"] = (int)dr["ModifyUserID"];
                    drNote["Note"] = dr["Note"].ToString();
                    drNote["NoteEdit"] = dr["NoteEdit"].ToString();
                    drNote["xCollectionTaskTypeID"] = (int)dr["xCollectionTaskTypeID"];
                    drNote["CreateUser"] = dr["CreateUser"].ToString();
                    drNote["ModifyUser"] = dr["ModifyUser"].ToString();
                    drNote["xCollectionTaskType"] = dr["xCollectionTaskType"].ToString();

                    dtNote.Rows.Add(drNote);
                }
            }

            // A cancelled or completed task leaves the list, and the view is rebuilt over the
            // copy, which is already filtered to this account.
            if (Status != "Pending")
            {
                DataRow[] drs = dtTasks.Select("CollectionTaskID = " + CollectionTaskID);
                if (drs.Length == 1)
                {
                    dtTasks.Rows.Remove(drs[0]);
                    dtTasks.AcceptChanges();
                }

                // Stepping back one here and forward one below keeps the same index, which now
                // holds the next task. Example: completing index 0 of 3 leaves 2 tasks and shows
                // the new index 0. A Pending save skips this step and moves forward one.
                TaskNumber = TaskNumber - 1;
                dvFollowUp = new DataView(dtTasks, "", "PriorityFlag DESC, DateDue ASC", DataViewRowState.CurrentRows);
            }

            if (dvFollowUp.Count != 0)
            {
                TaskNumber += 1;

                // Past the end, for example a Pending save on the last of 3 tasks (index 3), the
                // form closes with the same OK/Cancel rule as CloseMe.
                if (TaskNumber < dvFollowUp.Count)
                {
                    btnTaskB.Enabled = TaskNumber > 0;
                    btnTaskF.Enabled = TaskNumber < dvFollowUp.Count - 1;
                    PopulateUI();
                }
                else
                {
                    DataView dv = new DataView(this.pdtTasks, "CollectionAccountID = " + CollectionAccountID + " AND xCollectionTaskTypeID = 4", "", DataViewRowState.CurrentRows);
                    if (this.dtTasks.Rows.Count == dv.Count)
                    {
                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                    else
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    Close();
                }
            }
            else
            {
                // No tasks remain, so at least one was finished and the result is OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }
    }
}
