using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace Velreto.Client.EMR
{
    public partial class frmTaskManagerFilter : Form
    {
        /// <summary>
        /// Filter object to payback when changes have been accepted.
        /// </summary>
        private TaskManagerFilter _filter = null;

        /// <summary>
        /// Dataset of all users with security access 
        /// </summary>
        private DataSet _fullUserList = null;

        /// <summary>
        /// Boolean flag indicating whether the current user is a ClinicalAdministrator.
        /// </summary>
        private bool clinicalAdmin = false;

        /// <summary>
        /// Boolean flag indicating whether the current user is a role lead.
        /// </summary>
        private bool roleLead = false;

        /// <summary>
        /// Raised when the user has saved valid filter changes.
        /// </summary>
        public event EventHandler<TaskManagerFilterChangedEventArgs> FilterChanged = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public frmTaskManagerFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the form
        /// </summary>
        /// <param name="filter">Original filter data</param>
        /// <param name="userList">Dataset containing list of users with security access</param>
        public void Initialize(TaskManagerFilter filter, DataSet userList)
        {
            List<int> messageTypes = null;
            int messageStatus = 0;
            List<int> residentStatus = null;

            _fullUserList = userList;

            // The third table, when present, carries the current user's flags, and only its first
            // row is read. A DBNull in either column makes the cast throw.
            if (_fullUserList.Tables.Count == 3)
            {
                DataTable dtClinicalAdmin = _fullUserList.Tables[2];
                if (dtClinicalAdmin.Rows.Count > 0)
                {
                    clinicalAdmin = (Boolean)dtClinicalAdmin.Rows[0]["ClinicalAdmin"];
                    roleLead = (Boolean)dtClinicalAdmin.Rows[0]["RoleLead"];
                }
            }
            // All edits go to the object returned by Copy, not to the filter passed in. Cancel
            // therefore leaves the caller's filter as it was, and Save hands the edited object out
            // through FilterChanged.
            _filter = filter.Copy();
            messageTypes = _filter.GetMessageTypes();
            // These literals must match the Tag values of cbxMessage (0) and cbxTask (1), because
            // SaveFilter writes the types from the Tags.
            cbxMessage.Checked = messageTypes.Contains(0);
            cbxTask.Checked = messageTypes.Contains(1);

            if (_filter.UseCreateDate)
            {
                // Setting these boxes raises their CheckedChanged handlers, which keep All Dates
                // and Date Range from both being checked.
                cbxAllDates.Checked = false;
                cbxDateRange.Checked = true;
            }
            else
            {
                cbxAllDates.Checked = true;
                cbxDateRange.Checked = false;
            }
            // UpdateCreateDateControls blanks the pickers when Date Range is off, so it has to run
            // before the saved dates are written, or they would be cleared again.
            UpdateCreateDateControls();
            if (_filter.CreateBeginDate != null)
            {
                dtCreateDateBegin.Text = _filter.CreateBeginDate.Value.ToShortDateString();
            }
            if (_filter.CreateEndDate != null)
            {
                dtCreateDateEnd.Text = _filter.CreateEndDate.Value.ToShortDateString();
            }

            messageStatus = _filter.Status;
            // This reverses the sum written by SaveFilter. For example, 1 checks only Active, -1
            // checks only Completed, and 0 checks both.
            cbxActive.Checked = (messageStatus >= 0);
            cbxCompleted.Checked = (messageStatus <= 0);

            if (_filter.DischargeBeginDate != null)
            {
                dtDischargeBeginDate.Text = _filter.DischargeBeginDate.Value.ToShortDateString();
            }
            if (_filter.DischargeEndDate != null)
            {
                dtDischargeEndDate.Text = _filter.DischargeEndDate.Value.ToShortDateString();
            }
            UpdateDischargeDateControls();

            cbxAllRecipients.Checked = _filter.SelectAllRecipients;
            if (!_filter.SelectAllRecipients)
            {
                SetRecipients();
                // The list box and edit button are enabled here directly, because no
                // CheckedChanged fires when the box is already unchecked.
                lstRecipients.Enabled = true;
                btnEditRecipients.Enabled = true;
            }
            else
            {
                // The designer starts All Recipients checked, so setting it to true raises no
                // CheckedChanged, and the list has to be cleared explicitly.
                ClearRecipientsList();
            }

            cbxShowUserOnly.Checked = _filter.ShowUserAssignedTasks;
            // Completion tracking is on exactly when All Users is unchecked, and this matches the
            // mapping written back in SaveFilter.
            cbxAllUsers.Checked = _filter.UseCompletionTracking == false;
            if (_filter.UseCompletionTracking)
            {
                lstCompletedBy.Enabled = true;
                btnEditCompletedBy.Enabled = true;
                SetCompletedBy();
            }
            else
            {
                // The designer starts All Users checked, so setting it to true raises no
                // CheckedChanged, and the list has to be cleared explicitly.
                ClearCompletedUsersList();
            }
            residentStatus = filter.GetResidentStatusList();
            cbxInHouse.Checked = residentStatus.Contains(Convert.ToInt32(cbxInHouse.Tag));
            cbxHospital.Checked = residentStatus.Contains(Convert.ToInt32(cbxHospital.Tag));
            cbxLOA.Checked = residentStatus.Contains(Convert.ToInt32(cbxLOA.Tag));
            cbxPreadmit.Checked = residentStatus.Contains(Convert.ToInt32(cbxPreadmit.Tag));
            cbxReferral.Checked = residentStatus.Contains(Convert.ToInt32(cbxReferral.Tag));
            cbxDischarged.Checked = residentStatus.Contains(Convert.ToInt32(cbxDischarged.Tag));
            
            // The earlier UpdateDischargeDateControls call ran before the Discharged box was set
            // from the filter, so it may have blanked these pickers. Checking the box has
            // re-enabled them through its CheckedChanged handler, so the saved dates are written
            // back here.
            if (cbxDischarged.Checked)
            {
                dtDischargeBeginDate.Enabled = true;
                if (_filter.DischargeBeginDate != null)
                {
                    dtDischargeBeginDate.Text = _filter.DischargeBeginDate.Value.ToString("MM/dd/yyyy");
                }
                dtDischargeEndDate.Enabled = true;
                if (_filter.DischargeEndDate != null)
                {
                    dtDischargeEndDate.Text = _filter.DischargeEndDate.Value.ToString("MM/dd/yyyy");
                }
            }

            cbxOverdue.Checked = _filter.OverdueOnly;

            if (_filter.CompletionBeginDate != null)
            {
                dtCompletionBeginDate.Text = _filter.CompletionBeginDate.Value.ToShortDateString();
            }
            if (_filter.CompletionEndDate != null)
            {
                dtCompletionEndDate.Text = _filter.CompletionEndDate.Value.ToShortDateString();
            }
        }

        /// <summary>
        /// Populates the data source for the CompletedBy list.
        /// </summary>
        private void SetCompletedBy()
        {
            lstCompletedBy.DataSource = _filter.GetCompletedUsersList();
            lstCompletedBy.DisplayMember = "Name";
            lstCompletedBy.ValueMember = "ID";
        }

        /// <summary>
        /// Populates the data source for the Recipients list.
        /// </summary>
        private void SetRecipients()
        {
            lstRecipients.DataSource = _filter.GetRecipientData();
            lstRecipients.DisplayMember = "Name";
            lstRecipients.ValueMember = "ID";
        }

        /// <summary>
        /// Sets the state of the controls related to the create date fields.
        /// </summary>
        /// <param name="sender">Date range checkbox</param>
        /// <param name="e"></param>
        private void cbxDateRange_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCreateDateControls();
            // Checking Date Range unchecks All Dates. Unchecking both boxes is possible, and
            // IsValid reports it.
            if (cbxAllDates.Checked && cbxDateRange.Checked)
            {
                cbxAllDates.Checked = false;
            }
        }

        /// <summary>
        /// Sets the state of the controls related to the create date fields.
        /// </summary>
        private void UpdateCreateDateControls()
        {
            // When Date Range is off, the create pickers are disabled, blanked and taken out of
            // the tab order.
            dtCreateDateBegin.Enabled = cbxDateRange.Checked;
            if (!dtCreateDateBegin.Enabled)
            
            {
                dtCreateDateBegin.Text = "";
            }
            dtCreateDateBegin.TabStop = cbxDateRange.Checked;

            dtCreateDateEnd.Enabled = cbxDateRange.Checked;
            if (!dtCreateDateEnd.Enabled)
            {
                dtCreateDateEnd.Text = "";
            }
            dtCreateDateEnd.TabStop = cbxDateRange.Checked;
        }

        /// <summary>
        /// Sets the state of the create date range controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxAllDates_CheckedChanged(object sender, EventArgs e)
        {
            // Checking All Dates unchecks Date Range, and that change then disables and blanks the
            // create pickers through cbxDateRange_CheckedChanged.
            if (((CheckBox)sender).Checked && cbxDateRange.Checked)
            {
                cbxDateRange.Checked = false;
            }
        }

        /// <summary>
        /// Sets the state of the controls related to the discharge date fields.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDischarged_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDischargeDateControls();
        }

        /// <summary>
        /// Sets the state of the discharge date controls based on the value of the 
        /// discharge checkbox.
        /// </summary>
        private void UpdateDischargeDateControls()
        {
            // When Discharged is off, the discharge pickers are disabled, blanked and taken out of
            // the tab order, so SaveFilter stores null discharge dates.
            dtDischargeBeginDate.Enabled = cbxDischarged.Checked;
            if (!dtDischargeBeginDate.Enabled)
            {
                dtDischargeBeginDate.Text = "";
            }
            dtDischargeBeginDate.TabStop = cbxDischarged.Checked;
            dtDischargeEndDate.Enabled = cbxDischarged.Checked;
            if (!dtDischargeEndDate.Enabled)
            {
                dtDischargeEndDate.Text = "";
            }
            dtDischargeEndDate.TabStop = cbxDischarged.Checked;
        }

        /// <summary>
        /// Saves the user's filter changes and informs the parent and closes the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form stays open when validation fails, so the user can correct the choices shown
            // in the message.
            if (IsValid())
            {
                SaveFilter();
                this.Close();
            }
        }

        /// <summary>
        /// Checks the user input for validity.
        /// </summary>
        /// <returns>Boolean flag indicating whether input is valid</returns>
        private Boolean IsValid()
        {
            // Every failed rule is collected so the user sees all problems in one message. An
            // empty builder means the input is valid.
            StringBuilder errorMessage = new StringBuilder();
            if (!cbxMessage.Checked && !cbxTask.Checked)
            {
                errorMessage.AppendLine("\tMust select either task or message.");
            }
            if (!cbxActive.Checked && !cbxCompleted.Checked)
            {
                errorMessage.AppendLine("\tAt least one status must be selected.");
            }
            if (!cbxAllDates.Checked && !cbxDateRange.Checked)
            {
                errorMessage.AppendLine("\tAt least one create date value must be selected.");
            }
            // Only a range with both ends blank is rejected, so a range with one open end is
            // allowed.
            if (cbxDateRange.Checked && dtCreateDateBegin.Text == "" &&
                dtCreateDateEnd.Text == "")
            {
                errorMessage.AppendLine("\tReceived dates must be set when Date Range is checked.");
            }
            if (!cbxDischarged.Checked && !cbxHospital.Checked && !cbxInHouse.Checked &&
                !cbxLOA.Checked && !cbxPreadmit.Checked && !cbxReferral.Checked)
            {
                errorMessage.AppendLine("\tAt least one resident status must be selected.");
            }
            // As with the create range, one discharge date is enough.
            if (cbxDischarged.Checked && dtDischargeBeginDate.Text == "" &&
                dtDischargeEndDate.Text == "")
            {
                errorMessage.AppendLine("\tDischarge dates must be set when Discharged resident status is selected.");
            }
            if (!cbxAllRecipients.Checked && (lstRecipients.Items.Count == 0))
            {
                errorMessage.AppendLine("\tAt least one message recipient must be selected.");
            }
            if (!cbxAllUsers.Checked && (lstCompletedBy.Items.Count == 0))
            {
                errorMessage.AppendLine("\tAt least one completed by user must be selected.");
            }
            if (errorMessage.ToString() == "")
            {
                return true;
            }
            else
            {
                MessageBox.Show("The following errors must be fixed in order to proceed:\n\n" + errorMessage.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sets the form data back to the filter object and notifies the custodian that 
        /// the changes have been saved.
        /// </summary>
        private void SaveFilter()
        {
            List<int> messages = new List<int>();
            Int32 messageStatus;
            List<int> residentStatus;

            // Every checked CheckBox in grpType adds its Tag, so a new type box needs an integer
            // Tag that the filter understands.
            foreach (Control messageTypeControl in grpType.Controls)
            {
                if (messageTypeControl is CheckBox && ((CheckBox)messageTypeControl).Checked)
                {
                    messages.Add(Convert.ToInt32(messageTypeControl.Tag));
                }
            }
            _filter.SetMessageTypes(messages);
            // Status is coded as a sum: Active adds 1 and Completed adds -1. Active only gives 1,
            // Completed only gives -1, and both give 0. Neither box also gives 0, but IsValid
            // rejects that case before this point.
            messageStatus = 0;
            messageStatus += cbxActive.Checked ? 1 : 0;
            messageStatus += cbxCompleted.Checked ? -1 : 0;
            _filter.SetMessageStatus(messageStatus);

            _filter.UseCreateDate = cbxDateRange.Checked;
            // An empty or unparsable picker makes Parse throw, which stores null. Disabled create
            // and discharge pickers are blanked, so an unchecked range always saves null dates.
            try
            {
                _filter.CreateBeginDate = DateTime.Parse(dtCreateDateBegin.Text);
            }
            catch
            {
                _filter.CreateBeginDate = null;
            }
            try
            {
                _filter.CreateEndDate = DateTime.Parse(dtCreateDateEnd.Text);
            }
            catch
            {
                _filter.CreateEndDate = null;
            }

            residentStatus = new List<int>();
            
            // grpStatus also holds the discharge pickers and labels, which the CheckBox test
            // skips. Each status box must carry an integer Tag.
            foreach (Control statusControl in grpStatus.Controls)
            {
                if ((statusControl is CheckBox) && ((CheckBox)statusControl).Checked)
                {
                    residentStatus.Add(Convert.ToInt32(statusControl.Tag));
                }
            }
            _filter.SetResidentStatus(residentStatus);
            try
            {
                _filter.DischargeBeginDate = DateTime.Parse(dtDischargeBeginDate.Text);
            }
            catch
            {
                _filter.DischargeBeginDate = null;
            }
            try
            {
                _filter.DischargeEndDate = DateTime.Parse(dtDischargeEndDate.Text);
            }
            catch
            {
                _filter.DischargeEndDate = null;
            }
            _filter.ShowUserAssignedTasks = cbxShowUserOnly.Checked;
            _filter.SelectAllRecipients = cbxAllRecipients.Checked;

            // The completion pickers are never blanked or disabled, so whatever text they hold is
            // saved regardless of the All Users box.
            try
            {
                _filter.CompletionBeginDate = DateTime.Parse(dtCompletionBeginDate.Text);
            }
            catch
            {
                _filter.CompletionBeginDate = null;
            }
            try
            {
                _filter.CompletionEndDate = DateTime.Parse(dtCompletionEndDate.Text);
            }
            catch
            {
                _filter.CompletionEndDate = null;
            }
            _filter.UseCompletionTracking = !cbxAllUsers.Checked;

            _filter.OverdueOnly = cbxOverdue.Checked;

            // The event is raised only when something has subscribed. Without a subscriber the
            // saved copy is not handed anywhere before the form closes.
            if (FilterChanged != null)
            {
                FilterChanged(this, new TaskManagerFilterChangedEventArgs(_filter));
            }
        }

        /// <summary>
        /// The cancel button has been clicked. Check with the user to be sure they want to 
        /// cancel their filter changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure that you want to cancel your changes?", "Cancel changes?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Edit the recipient list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditRecipients_Click(object sender, EventArgs e)
        {
            UpdateRecipientData(RecipientListType.RecipientList);
        }

        /// <summary>
        /// Updates the selected list of recipients.
        /// </summary>
        /// <param name="listType">List type to update.</param>
        private void UpdateRecipientData(RecipientListType listType)
        {
            FormRecipients recipientsForm = new FormRecipients();
            DataTable updatedRecipients;
            if (listType == RecipientListType.RecipientList)
            {
                // A copy is trimmed so that _fullUserList keeps its second table for later calls.
                // Users who are not clinical admins are not offered that table's rows as
                // recipients.
                DataSet userList = _fullUserList.Copy();
                if (!clinicalAdmin)
                {
                    userList.Tables[1].Clear();
                }
                recipientsForm.Initialize(userList, _filter.GetRecipientData());
            }
            else
            {
                // The completed-by picker always gets the full user list, with no admin check.
                recipientsForm.Initialize(_fullUserList, _filter.GetCompletedUsersList());
            }
            recipientsForm.Visible = false;
            recipientsForm.StartPosition = FormStartPosition.CenterParent;
            recipientsForm.ShowDialog(this);
            // The edited table is read back and stored after the dialog closes. The list box is
            // then rebound so it shows the new rows.
            updatedRecipients = recipientsForm.dtRecipients;
            if (listType == RecipientListType.RecipientList)
            {
                _filter.SetRecipientData(updatedRecipients);
                SetRecipients();
                lstRecipients.Refresh();
            }
            else
            {
                _filter.SetCompletedUsersList(updatedRecipients);
                SetCompletedBy();
                lstCompletedBy.Refresh();
            }
        }

        /// <summary>
        /// Edit the completed by list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditCompletedBy_Click(object sender, EventArgs e)
        {
            UpdateRecipientData(RecipientListType.CompletedByList);
        }

        /// <summary>
        /// If all recipients is checked, clear out the lists and disable the 
        /// recipients controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxAllRecipients_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                ClearRecipientsList();
            }
            else
            {
                lstRecipients.Enabled = true;
                btnEditRecipients.Enabled = true;
            }
        }

        /// <summary>
        /// Clear the recipients list and data.
        /// </summary>
        private void ClearRecipientsList()
        {
            // This empties the recipient data held in _filter, so any list chosen earlier is lost
            // even if All Recipients is unchecked again.
            _filter.ClearRecipientData();
            SetRecipients();
            lstRecipients.Refresh();
            lstRecipients.Enabled = false;
            btnEditRecipients.Enabled = false;
        }

        /// <summary>
        /// If all users is checked, clear out the lists and disable the 
        /// completed by controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                ClearCompletedUsersList();
            }
            else
            {
                lstCompletedBy.Enabled = true;
                btnEditCompletedBy.Enabled = true;
            }
        }

        /// <summary>
        /// Clear the completed by list and data
        /// </summary>
        private void ClearCompletedUsersList()
        {
            // This empties the completed-by users held in _filter, so a later uncheck of All Users
            // starts from an empty list.
            _filter.ClearCompletedUsersList();
            SetCompletedBy();
            lstCompletedBy.Refresh();
            lstCompletedBy.Enabled = false;
            btnEditCompletedBy.Enabled = false;
        }
    }
}
