/*
 * Records one PRN administration against an EMR order: the user picks a date, time, AM/PM and
 * clinician, attaches progress notes, and saves. Initialize must be called after construction; it
 * builds the in-memory note table, lays out the grid and fills defaults from the cached security
 * context. On Save, IsValid parses the inputs into dateAdmin, an order end-date check may ask for
 * confirmation, and ProcessOrder then sends a schedule entry, an administration record and the
 * attached notes through server objects. One shared flag tracks edits, so closing without OK asks
 * before discarding them.
 */
using Velreto.Client.Common;
using Velreto.Server;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.CarePlan;
namespace Velreto.Client.EMROrders
{
    public partial class frmTreatmentPRN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Order key passed to the schedule, administration and note inserts.
        /// </summary>
        private int EMROrderID;
        private int OrderType;
        /// <summary>
        /// Written only by IsValid and read by btnSave_Click and ProcessOrder, so validation must
        /// run before either uses it.
        /// </summary>
        private DateTime dateAdmin;
        /// <summary>
        /// Notes chosen for this administration, keyed on CPCommentSetID so a note already attached
        /// is not added a second time.
        /// </summary>
        private DataTable dtComments;
        /// <summary>
        /// Set by every edit handler and checked in FormClosing to decide whether to ask before
        /// closing.
        /// </summary>
        private bool mblnHasFormDataChanged;
        /// <summary>
        /// DateTime.MinValue means the order has no end date, and the expiry warning is skipped.
        /// </summary>
        private DateTime OrderEndDate;
        private SecurityContext sContext;
        public frmTreatmentPRN()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form is shown. sContext is loaded first because PopulateUI reads its
        /// org unit and clinician.
        /// </summary>
        public void Initialize(int EMROrderID, int OrderType, DateTime OrderEndDate)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.EMROrderID = EMROrderID;
            this.OrderType = OrderType;
            this.OrderEndDate = OrderEndDate;
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            dtComments = new DataTable("CommentTab");
            dtComments.Columns.Add(new DataColumn("CPCommentSetID", typeof(int)));
            dtComments.Columns.Add(new DataColumn("CommentRTF", typeof(string)));
            dtComments.Columns.Add(new DataColumn("ModifyDate", typeof(DateTime)));
            dtComments.Columns.Add(new DataColumn("Clinician", typeof(string)));
            dtComments.Columns.Add(new DataColumn("Type", typeof(string)));
            dtComments.Columns.Add(new DataColumn("Source", typeof(string)));
            dtComments.Columns.Add(new DataColumn("OrderType", typeof(string)));
            // The primary key is what lets btnAddNote_Click call Rows.Find to skip duplicates.
            dtComments.PrimaryKey = new DataColumn[] { dtComments.Columns["CPCommentSetID"] };
            LayoutGrid();
            PopulateUI();
            Cursor.Current = Cursors.Default;
            // Reset last because PopulateUI sets the combo boxes and time text, and their
            // designer-wired handlers raise the flag.
            mblnHasFormDataChanged = false;
        }
        /// <summary>
        /// Clears and rebuilds the grid columns. It runs again after each binding, so these columns
        /// replace any the grid generated from the table.
        /// </summary>
        private void LayoutGrid()
        {
            int iEditColWidth = 30;
            int iDateWidth = 130;
            dgNotes.Columns.Clear();
            System.Windows.Forms.DataGridViewImageColumn dgEditCol = new System.Windows.Forms.DataGridViewImageColumn();
            dgEditCol.Image = this.imgList.Images[1];
            dgEditCol.Name = "editIcon";
            dgEditCol.HeaderText = "";
            dgEditCol.DataPropertyName = "editIcon";
            dgEditCol.Width = iEditColWidth;
            dgNotes.Columns.Insert(0, dgEditCol);
            System.Windows.Forms.DataGridViewTextBoxColumn dgDateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgDateCol.DefaultCellStyle.Format = "MM/dd/yyyy hh:mm tt";
            dgDateCol.Name = "ModifyDate";
            dgDateCol.HeaderText = "Date";
            dgDateCol.DataPropertyName = "ModifyDate";
            dgDateCol.Width = iDateWidth;
            dgNotes.Columns.Insert(1, dgDateCol);
            System.Windows.Forms.DataGridViewTextBoxColumn dgClinicianCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgClinicianCol.Name = "Clinician";
            dgClinicianCol.HeaderText = "Clinician";
            dgClinicianCol.DataPropertyName = "Clinician";
            // With the designer width of 665, (665 - 30 - 130) / 3 - 5 is 168 - 5 = 163; integer
            // division drops the remainder.
            dgClinicianCol.Width = (dgNotes.Width - iEditColWidth - iDateWidth) / 3 - 5;
            dgNotes.Columns.Insert(2, dgClinicianCol);
            System.Windows.Forms.DataGridViewTextBoxColumn dgTypeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgTypeCol.Name = "Type";
            dgTypeCol.HeaderText = "Type";
            dgTypeCol.DataPropertyName = "Type";
            dgTypeCol.Width = (dgNotes.Width - iEditColWidth - iDateWidth) / 3 - 5;
            dgNotes.Columns.Insert(3, dgTypeCol);
            System.Windows.Forms.DataGridViewTextBoxColumn dgSourceCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgSourceCol.Name = "Source";
            dgSourceCol.HeaderText = "Source";
            dgSourceCol.DataPropertyName = "Source";
            dgSourceCol.Width = (dgNotes.Width - iEditColWidth - iDateWidth) / 3 - 5;
            // Inserting at index 2 pushes Clinician and Type right, so the order shown is icon,
            // Date, Source, Clinician, Type. The icon stays at index 0, which
            // dgNotes_CellContentClick depends on.
            dgNotes.Columns.Insert(2, dgSourceCol);
        }
        private void PopulateUI()
        {
            this.cmbClinician.ValueMember = "ClinicianID";
            this.cmbClinician.DisplayMember = "ClinicianName";
            // Lists only clinicians with ActiveStatus above -1 in the user's org unit, sorted by
            // status descending, then by name.
            this.cmbClinician.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], "ActiveStatus > -1 AND OrgUnitID = " + sContext.OrgUnitID.ToString(), "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
            this.cmbClinician.SelectedValue = sContext.ClinicianID;
            this.dtpDate.Text = DateTime.Now.ToShortDateString();
            // "hh" is a 12-hour clock, so the time pairs with the AM/PM combo; "tt" is upper-cased
            // to match the "AM"/"PM" items.
            txtTime.Text = DateTime.Now.ToString("hh:mm");
            cmbAMPM.SelectedItem = DateTime.Now.ToString("tt").ToUpper();
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, which still passes through FormClosing
            // and its confirmation.
            DialogResult = DialogResult.Cancel;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // IsValid must succeed first because it is what sets dateAdmin.
            if (IsValid())
            {
                if (OrderEndDate > DateTime.MinValue)
                {
                    if (dateAdmin > OrderEndDate)
                    {
                        // Answering No saves nothing and leaves the dialog open. Each other path
                        // saves with the same arguments.
                        if (MessageBox.Show("You are attempting to administer a PRN after the order has expired. \r\nDo you want to continue?", "Warning: Administration After Order Expiration", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.ProcessOrder(10, 0);
                            DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                    else
                    {
                        this.ProcessOrder(10, 0);
                        DialogResult = DialogResult.OK;
                        return;
                    }
                }
                else
                {
                    this.ProcessOrder(10, 0);
                    DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// Makes three server calls in order. The schedule insert returns the schedule ID, the
        /// administration insert uses it and returns the administration ID, and the note insert
        /// uses that.
        /// </summary>
        private void ProcessOrder(int xEMRTaskScheduleStatusID, int xEMRTaskCancelReasonID)
        {
            Cursor.Current = Cursors.WaitCursor;
            ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            Velreto.Server.EMR svrEmr = new Velreto.Server.EMR();
            // Rounds down to the start of the hour: an administration at 3:47 PM gives dtStart
            // 3:00 PM, and dtEnd 3:59 PM on the same date.
            DateTime dtStart = Convert.ToDateTime(dateAdmin.ToShortDateString() + " " + dateAdmin.ToString("hh") + ":00 " + dateAdmin.ToString("tt"));
            DateTime dtEnd = dtStart.AddMinutes(59);
            DataSet dsOut = svrEmr.EMRScheduleInsert(0, this.OrderType, dtStart, dtEnd, sContext.OrgUnitID, cContext.ID, cContext.EpisodeID, (int)this.cmbClinician.SelectedValue, "", null, "", 0, this.EMROrderID, 0, sContext.UserName, sContext.GenerateKey());
            DataTable dtStatus = new DataTable("AdministrationInfo");
            dtStatus.Columns.Add(new DataColumn("StatusUser", typeof(string)));
            dtStatus.Columns.Add(new DataColumn("StatusDate", typeof(DateTime)));
            dtStatus.Columns.Add(new DataColumn("EMRTaskScheduleID", typeof(int)));
            dtStatus.Columns.Add(new DataColumn("xEMRScheduleStatusID", typeof(int)));
            dtStatus.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));
            dtStatus.Columns.Add(new DataColumn("xEMRTaskCancelReasonID", typeof(int)));
            dtStatus.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            dtStatus.Columns.Add(new DataColumn("OrderType", typeof(int)));
            dtStatus.Columns.Add(new DataColumn("DocumentFieldXml", typeof(string)));
            dtStatus.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
            DataRow drStatus = dtStatus.NewRow();
            drStatus["StatusUser"] = sContext.UserName;
            drStatus["StatusDate"] = dateAdmin;
            // The new schedule key is read from the first row of the first table returned, linking
            // the administration to the slot just created.
            drStatus["EMRTaskScheduleID"] = (int)dsOut.Tables[0].Rows[0]["EMRScheduleID"];
            drStatus["xEMRScheduleStatusID"] = xEMRTaskScheduleStatusID;
            drStatus["xEMRTaskCancelReasonID"] = 0;
            drStatus["TaskDate"] = dtStart;
            drStatus["EMROrderID"] = this.EMROrderID;
            drStatus["OrderType"] = this.OrderType;
            // If SelectedValue cannot be cast to int, the logged-in user's clinician is used
            // instead.
            try
            {
                drStatus["ClinicianID"] = (int)this.cmbClinician.SelectedValue;
            }
            catch
            {
                drStatus["ClinicianID"] = sContext.ClinicianID;
            }
            dtStatus.Rows.Add(drStatus);
            dtStatus.AcceptChanges();
            DataSet adminInfo = new DataSet();
            adminInfo.Tables.Add(dtStatus);
            EMROrder svrOrder = new EMROrder();
            int administrationID = svrOrder.EMRMedicationAdministrationInsert(adminInfo, sContext.GenerateKey());
            //*** Comments
            DataSet dsNotes = new DataSet("NoteDS");
            // A copy is sent so setting OrderType does not change the form's own table. That
            // column is typed string, so the int is stored as text.
            dsNotes.Tables.Add(this.dtComments.Copy());
            foreach (DataRow dr in dsNotes.Tables[0].Rows)
            {
                dr["OrderType"] = this.OrderType;
            }
            dsNotes.AcceptChanges();
            svrOrder.EMROrderAdministrationNoteInsert(administrationID, dsNotes, sContext.GenerateKey());
            mblnHasFormDataChanged = true;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Builds all failures into one message. The date and time checks are nested, so only the
        /// first failing one is reported, but the clinician check always runs.
        /// </summary>
        private bool IsValid()
        {
            string msg = "";
            if (cmbAMPM.SelectedIndex < 0)
            {
                // The blank first item has index 0, so it passes this check and leaves the parse
                // below to accept or reject it.
                msg = msg + " AM/PM required\r\n";
            }
            else
            {
                if (txtTime.Text.Length == 0)
                {
                    msg = msg + " Time required\r\n";
                }
                else
                {
                    if (Velreto.Client.Common.Format.CheckTime(txtTime.Text) == false)
                    {
                        msg = msg + "Invalid Time\r\n";
                    }
                    else
                    {
                        if (this.dtpDate.Text.Length > 0)
                        {
                            try
                            {
                                // Joins the picker text, the time, such as 3:47, and PM with
                                // spaces, then parses the result using the current culture; a
                                // failed parse adds a message instead of throwing.
                                dateAdmin = System.Convert.ToDateTime(this.dtpDate.Text + " " + txtTime.Text + " " + cmbAMPM.SelectedItem.ToString());
                            }
                            catch
                            {
                                msg = msg + "Invalid Date/Time\r\n";
                            }
                        }
                        else
                        {
                            msg = msg + "Date required\r\n";
                        }
                    }
                }
            }
            if (cmbClinician.SelectedIndex == -1)
            {
                msg = msg + "Clinician is required\r\n";
            }
            if (msg.Length > 0)
            {
                MessageBox.Show(msg);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Maps OrderType 4 to comment type 17 and 3 to 18; any other order type passes 0.
        /// </summary>
        private void btnAddNote_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int iType = 0;
            if (OrderType == 4)
            {
                iType = 17;
            }
            else if (OrderType == 3)
            {
                iType = 18;
            }
            ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            frmComments f = new frmComments();
            f.Initialize(iType, cContext, false, CommentMode.SingleTypeVisit, "");
            Cursor.Current = Cursors.Default;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this);
            // Only selected notes whose CPCommentSetID is not already in dtComments are imported,
            // so picking the same note twice keeps one row.
            if (f.dtSelected.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (DataRow dr in f.dtSelected.Rows)
                {
                    if (dtComments.Rows.Find((int)dr["CPCommentSetID"]) == null)
                    {
                        dtComments.ImportRow(dr);
                    }
                }
                // Rebinding is followed by LayoutGrid so the hand-built columns take the place of
                // generated ones.
                dgNotes.DataSource = dtComments;
                LayoutGrid();
                Cursor.Current = Cursors.Default;
            }
            // Set even when the dialog returned no notes.
            mblnHasFormDataChanged = true;
        }
        private void btnDeleteNote_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; removing its DataRow updates the
            // bound grid.
            if (dgNotes.SelectedRows.Count > 0)
            {
                DataRowView drView = (DataRowView)dgNotes.SelectedRows[0].DataBoundItem;
                dtComments.Rows.Remove(drView.Row);
                mblnHasFormDataChanged = true;
            }
        }
        private void dgNotes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            // Only the edit icon column opens the note; the RTF comes from the bound row.
            if (e.ColumnIndex == 0)
            {
                DataGridViewRow dgRow = dgNotes.Rows[e.RowIndex];
                frmViewNote f = new frmViewNote();
                f.Initialize(((DataRowView)dgRow.DataBoundItem)["CommentRTF"].ToString());
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
                mblnHasFormDataChanged = true;
            }
        }
        private void dtpDate_DateChanged(object sender, EventArgs e)
        {
            // Only a date other than today's counts as an edit, compared as MM/dd/yyyy text.
            if (this.dtpDate.Text != DateTime.Now.ToString("MM/dd/yyyy"))
            {
                mblnHasFormDataChanged = true;
            }
        }
        private void frmTreatmentPRN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt after a successful save, or when nothing changed; answering No cancels the
            // close and keeps the dialog open.
            if (DialogResult != DialogResult.OK && mblnHasFormDataChanged == true)
            {
                if (MessageBox.Show("Are you sure you want to cancel your administration?", "Cancel Administration?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    e.Cancel = true;
            }
        }
        private void FormDataChanged(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
        }
    }
}
