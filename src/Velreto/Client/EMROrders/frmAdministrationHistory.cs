/*
 * Shows the administration history of a scheduled order task and lets a permitted user void the
 * latest completed administration. Initialize loads a DataSet from the server, binds its "Occurs"
 * table to the combo box, and shows the matching "Admins" rows in the grid. Each combo selection
 * rebuilds the grid for that schedule, and each row entry decides whether the Void button appears
 * for that row. A void writes two status rows to the server, reloads the data with the original
 * Initialize parameters, and sets VoidUsed so that Close returns OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.EMRSecurity;
using Velreto.ServerProxy;

namespace Velreto.Client.EMROrders
{
    public partial class frmAdministrationHistory : Form
    {

        #region Private variable members

        /// <summary>
        /// Holds the "Occurs" and "Admins" tables returned by the server. RefreshData replaces it,
        /// so SetUI must run afterwards to bind the grid to the new tables.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// The p-prefixed fields keep the Initialize arguments so a reload after a void runs the
        /// same query.
        /// </summary>
        private int pEMRTaskScheduleID;
        private DateTime pTaskDate = DateTime.MinValue;
        /// <summary>
        /// The m-prefixed fields hold the current schedule and the row chosen for voiding. The
        /// combo handler and dgCAdmin_RowEnter set them, and btnVoid_Click reads them.
        /// </summary>
        private int mEMRTaskScheduleID;
        private DateTime mTaskDate = DateTime.MinValue;
        private int pEMROrderID;
        private int mEMROrderID;
        private SecurityContext sContext;
        /// <summary>
        /// Set after a successful void. btnCancel_Click turns it into DialogResult.OK so the caller
        /// can tell that data changed.
        /// </summary>
        public bool VoidUsed;
        /// <summary>
        /// OrderType and GeneralOrderType come from the first "Admins" row. They choose the window
        /// title and the type code passed to the void dialogs.
        /// </summary>
        private int OrderType;
        private int GeneralOrderType;
        private EMRSecurityContext eContext;

        #endregion

        #region Constructor

        public frmAdministrationHistory()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must be called before the form is shown. It loads the data, sets the title, and fills
        /// the combo box and the grid.
        /// </summary>
        public void Initialize(int EMRTaskScheduleID, DateTime TaskDate, int EMROrderID)
        {
            pEMRTaskScheduleID = EMRTaskScheduleID;
            pTaskDate = TaskDate;
            pEMROrderID = EMROrderID;
            // Both security contexts are read from the cache. eContext supplies the void
            // permission check and sContext supplies the user name, clinician ID and server keys.
            eContext = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");

            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            
            // Must run before the title is chosen because it sets OrderType. If "Admins" has no
            // rows, OrderType stays 0, so the title is the medication one.
            RefreshData(pEMRTaskScheduleID, pTaskDate, pEMROrderID);

            if (OrderType != 3)
            {
                this.Text = "Medication Administration History";
            }
            else
            {
                if (GeneralOrderType == 3)
                {
                    this.Text = "Lab Administration History";
                }
                else
                {
                    this.Text = "General Administration History";
                }
            }

            // The newest schedule IDs come first, so index 0 is the highest ID.
            DataView dv = new DataView(ds.Tables["Occurs"], "", "EMRTaskScheduleID DESC", DataViewRowState.CurrentRows);
            cmbOccurs.DataSource = dv;
            cmbOccurs.ValueMember = "EMRTaskScheduleID";
            cmbOccurs.DisplayMember = "Description";

            if (ds.Tables["Occurs"].Rows.Count > 0)
            {
                // Changing the selection runs cmbOccurs_SelectedIndexChanged, which sets
                // mEMRTaskScheduleID for the SetUI call below. With no rows, it stays 0 and the
                // grid filters on ID 0.
                cmbOccurs.SelectedIndex = 0;
            }

            SetUI(mEMRTaskScheduleID);

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Queries the administration history with a fresh security key and replaces ds. It reads
        /// the order types only when at least one administration row exists; otherwise it keeps
        /// their earlier values.
        /// </summary>
        private void RefreshData(int EMRTaskScheduleID, DateTime TaskDate, int EMROrderID)
        {
            EMROrder emr = new Velreto.Server.EMROrder();

            ds = emr.EMRTaskAdministrationHistorySelect(EMRTaskScheduleID, TaskDate, EMROrderID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            if (ds.Tables["Admins"].Rows.Count > 0)
            {
                OrderType = Convert.ToInt32(ds.Tables["Admins"].Rows[0]["OrderType"].ToString());
                GeneralOrderType = Convert.ToInt32(ds.Tables["Admins"].Rows[0]["GeneralOrderType"].ToString());
            }

        }

        /// <summary>
        /// Rebuilds the grid for one schedule. Columns are cleared and recreated each time, so
        /// repeated calls do not add duplicate columns. AutoGenerateColumns is off, so only these
        /// six of the table's columns are shown.
        /// </summary>
        private void SetUI(int TaskScheduleID)
        {
            dgCAdmin.AutoGenerateColumns = false;
            dgCAdmin.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgCAdmin.Columns.Clear();

            DataGridViewTextBoxColumn txboxStatusDate = new DataGridViewTextBoxColumn();
            txboxStatusDate.DefaultCellStyle.Format = "MM/dd/yyyy hh:mm tt";
            txboxStatusDate.Name = "TaskDate";
            txboxStatusDate.HeaderText = "Task Date";
            txboxStatusDate.DataPropertyName = "TaskDate";
            txboxStatusDate.Width = 120;
            txboxStatusDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgCAdmin.Columns.Insert(0, txboxStatusDate);

            DataGridViewTextBoxColumn txboxOrderDescription = new DataGridViewTextBoxColumn();
            txboxOrderDescription.Name = "OrderDescription";
            txboxOrderDescription.HeaderText = "Order Description";
            txboxOrderDescription.DataPropertyName = "OrderDescription";
            txboxOrderDescription.Width = 180;
            txboxOrderDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgCAdmin.Columns.Insert(1, txboxOrderDescription);

            DataGridViewTextBoxColumn txboxStatusDate2 = new DataGridViewTextBoxColumn();
            txboxStatusDate2.DefaultCellStyle.Format = "MM/dd/yyyy hh:mm tt";
            txboxStatusDate2.Name = "StatusDate";
            txboxStatusDate2.HeaderText = "Date/Time";
            txboxStatusDate2.DataPropertyName = "StatusDate";
            txboxStatusDate2.Width = 120;
            txboxStatusDate2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgCAdmin.Columns.Insert(2, txboxStatusDate2);

            DataGridViewTextBoxColumn txboxStatus = new DataGridViewTextBoxColumn();
            txboxStatus.Name = "Status";
            txboxStatus.HeaderText = "Status";
            txboxStatus.DataPropertyName = "Status";
            txboxStatus.Width = 80;
            txboxStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgCAdmin.Columns.Insert(3, txboxStatus);

            DataGridViewTextBoxColumn txboxReason = new DataGridViewTextBoxColumn();
            txboxReason.Name = "Reason";
            txboxReason.HeaderText = "Reason";
            txboxReason.DataPropertyName = "Reason";
            txboxReason.Width = 140;
            txboxReason.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgCAdmin.Columns.Insert(4, txboxReason);

            DataGridViewTextBoxColumn txboxClinician = new DataGridViewTextBoxColumn();
            txboxClinician.Name = "Clinician";
            txboxClinician.HeaderText = "Clinician";
            txboxClinician.DataPropertyName = "Clinician";
            txboxClinician.Width = 160;
            txboxClinician.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgCAdmin.Columns.Insert(5, txboxClinician);

            // With this sort, the first row belongs to the latest TaskDate and has the lowest
            // Ranking within that date. The Void check below uses that row.
            DataView dv = new DataView(ds.Tables["Admins"], "EMRTaskScheduleID = " + TaskScheduleID,
                                       "TaskDate Desc, Ranking ASC", DataViewRowState.CurrentRows);

            dgCAdmin.DataSource = dv;

            // Enables Void only when the top row has a finished status. dgCAdmin_RowEnter then
            // controls its visibility for whichever row is entered.
            btnVoid.Enabled = false;
            if (dv.Count > 0)
            {
                if (CheckRowComplete(dv[0].Row))
                {
                    btnVoid.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Close always reports OK if any void happened in this session, even when the user later
        /// just closes the window.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (VoidUsed)
            {

                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// Returns true only for these four exact, case-sensitive status strings. Any other status,
        /// including an empty one, counts as not complete.
        /// </summary>
        private bool CheckRowComplete(DataRow drCheck)
        {
            if (drCheck["Status"].ToString() == "Completed" || drCheck["Status"].ToString() == "Skipped" ||
                drCheck["Status"].ToString() == "Cancelled - Transfer" || drCheck["Status"].ToString() == "Cancelled")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides whether the entered row may be voided. The user needs the void permission, no
        /// later TaskDate of this schedule may already be complete, and the row must be the
        /// lowest-ranked, complete row of its own TaskDate.
        /// </summary>
        private void dgCAdmin_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                DataRowView dr = (DataRowView)(dgCAdmin.Rows[e.RowIndex].DataBoundItem);
                // These are the rows of the same schedule and TaskDate sorted by Ranking, so
                // admins[0] is the top-ranked row for that date.
                DataRow[] admins = ds.Tables["Admins"].Select("EMRTaskScheduleID = " + ((int)dr["EMRTaskScheduleID"]) + " AND TaskDate = '" + Convert.ToDateTime(DateTime.Parse(dr["TaskDate"].ToString())) + "'", "Ranking ASC", DataViewRowState.CurrentRows);
                // Only rows with a later TaskDate than the entered row are kept, newest first.
                DataView dv = new DataView(ds.Tables["Admins"], "EMRTaskScheduleID = " + ((int)dr["EMRTaskScheduleID"]) + " AND TaskDate > '" + Convert.ToDateTime(DateTime.Parse(dr["TaskDate"].ToString())) + "'",
                                        "TaskDate DESC, Ranking ASC", DataViewRowState.CurrentRows);

                DateTime tmpTaskDate = new DateTime();
                bool canVoid = (eContext.CheckOption("Orders", "Order Management",
                                "Void Medication Administration") == 1);

                // Rows arrive grouped by date, and tmpTaskDate starts at DateTime.MinValue, so
                // only the first, lowest-ranked row of each later date is checked. For example, if
                // the entered row is at 08:00 and the first row at 10:00 is "Completed", voiding
                // is refused.
                foreach (DataRowView drv in dv)
                {
                    DateTime tmp = DateTime.Parse(drv["TaskDate"].ToString());
                    if (tmp != tmpTaskDate)
                    {
                        tmpTaskDate = tmp;
                        if (CheckRowComplete(drv.Row))
                        {
                            canVoid = false;
                        }
                    }
                }

                if (admins.Length > 0 && canVoid)
                {
                    // Matching StatusDate against admins[0] is how the code decides that the
                    // entered row is the top-ranked row of its date.
                    if ((DateTime)dr["StatusDate"] == ((DateTime)admins[0]["StatusDate"]))
                    {
                        if (CheckRowComplete(dr.Row))
                        {
                            // These values are saved here because btnVoid_Click uses them rather
                            // than the current grid row.
                            mEMROrderID = (int)dr["EMROrderID"];
                            mTaskDate = (DateTime)dr["TaskDate"];
                            mEMRTaskScheduleID = (int)dr["EMRTaskScheduleID"];

                            btnVoid.Visible = true;
                            btnVoid.Enabled = true;
                        }
                        else
                        {
                            // Every branch that refuses the void clears mEMROrderID and hides the
                            // button.
                            mEMROrderID = 0;
                            btnVoid.Visible = false;
                        }
                    }
                    else
                    {
                        mEMROrderID = 0;
                        btnVoid.Visible = false;
                    }
                }
                else
                {
                    mEMROrderID = 0;
                    btnVoid.Visible = false;
                }
            }
        }

        /// <summary>
        /// Voids the saved administration through one of two dialogs and then records the result.
        /// Nothing is written unless the dialog returns Yes.
        /// </summary>
        private void btnVoid_Click(object sender, EventArgs e)
        {
            bool isPRN = false;
            // The PRN check reads the first "Admins" row for the saved schedule.
            DataRow[] drCheck = ds.Tables["Admins"].Select("EMRTaskScheduleID = " + mEMRTaskScheduleID);

            if (((int)drCheck[0]["PRN_ID"]) > 0)
            {
                isPRN = true;
            }

            DialogResult dr;
            int ReasonID = 0;
            int UserID = 0;
            string ReasonNotes = "";
            DateTime PRNDate = DateTime.MinValue;

            if (!isPRN)
            {
                frmVoidAdministrations frmVoid = new frmVoidAdministrations();

                // The same mapping is used for both dialogs: OrderType 2 gives 4, 1 gives 3, and
                // otherwise GeneralOrderType 3 gives 2 and any other value gives 1.
                if (OrderType == 2)
                {
                    frmVoid.Initialize(mEMRTaskScheduleID, 4);
                }
                else if (OrderType == 1)
                {
                    frmVoid.Initialize(mEMRTaskScheduleID, 3);
                }
                else
                {
                    if (GeneralOrderType == 3)
                    {
                        frmVoid.Initialize(mEMRTaskScheduleID, 2);
                    }
                    else
                    {
                        frmVoid.Initialize(mEMRTaskScheduleID, 1);
                    }
                }

                dr = frmVoid.ShowDialog();

                if (dr == DialogResult.Yes)
                {
                    ReasonID = frmVoid.VoidReasonID;
                    ReasonNotes = frmVoid.Notes;
                }
            }
            else
            {
                frmPRNCancel frmP = new frmPRNCancel();

                if (OrderType == 2)
                {
                    frmP.Initialize(4, true);
                }
                else if (OrderType == 1)
                {
                    frmP.Initialize(3, true);
                }
                else
                {
                    if (GeneralOrderType == 3)
                    {
                        frmP.Initialize(2, true);
                    }
                    else
                    {
                        frmP.Initialize(1, true);
                    }
                }

                dr = frmP.ShowDialog();

                if (dr == DialogResult.Yes)
                {
                    UserID = frmP.ClinicianID;
                    ReasonID = frmP.CancelReasonID;
                    PRNDate = frmP.CancelDateTime;
                }
            }

            if (dr == DialogResult.Yes)
            {
                // Medication Administration Table
                #region
                DataTable dt = new DataTable();

                dt.Columns.Add(new DataColumn("StatusUser", typeof(string)));
                dt.Columns.Add(new DataColumn("StatusDate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("EMRTaskScheduleID", typeof(int)));
                dt.Columns.Add(new DataColumn("xEMRScheduleStatusID", typeof(int)));
                dt.Columns.Add(new DataColumn("xEMRTaskCancelReasonID", typeof(int)));
                dt.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
                dt.Columns.Add(new DataColumn("OrderType", typeof(int)));
                dt.Columns.Add(new DataColumn("DocumentFieldXml", typeof(string)));
                dt.Columns.Add(new DataColumn("ClinicianID", typeof(int)));

                // A non-PRN void is stamped with the current time. A PRN void uses the time
                // entered in the cancel dialog.
                DateTime dateTime = DateTime.Now;

                if (isPRN)
                {
                    dateTime = PRNDate;
                }

                DataRow dr1 = dt.NewRow();
                dr1["StatusUser"] = sContext.UserName;
                dr1["StatusDate"] = dateTime;
                dr1["EMRTaskScheduleID"] = mEMRTaskScheduleID;
                // The first row records status 90 at dateTime.
                dr1["xEMRScheduleStatusID"] = 90;
                dr1["xEMRTaskCancelReasonID"] = 0;
                dr1["TaskDate"] = mTaskDate;
                dr1["EMROrderID"] = mEMROrderID;
                dr1["OrderType"] = OrderType;
                dr1["ClinicianID"] = isPRN ? UserID : sContext.ClinicianID;
                dt.Rows.Add(dr1);

                dr1 = dt.NewRow();
                dr1["StatusUser"] = sContext.UserName;
                // The second row is stamped two seconds later so it sorts after the first by
                // StatusDate. It carries status 99 and the cancel reason for PRN orders, or status
                // 0 with no reason otherwise.
                dr1["StatusDate"] = dateTime.AddSeconds(2);
                dr1["EMRTaskScheduleID"] = mEMRTaskScheduleID;
                dr1["xEMRScheduleStatusID"] = isPRN ? 99 : 0;
                dr1["xEMRTaskCancelReasonID"] = isPRN ? ReasonID : 0;
                dr1["TaskDate"] = mTaskDate;
                dr1["EMROrderID"] = mEMROrderID;
                dr1["OrderType"] = OrderType;
                dr1["ClinicianID"] = isPRN ? UserID : sContext.ClinicianID;
                dt.Rows.Add(dr1);

                dt.AcceptChanges();

                // This local DataSet hides the field of the same name, so the loaded history stays
                // unchanged until RefreshData runs.
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);

                EMROrder emr = new Velreto.Server.EMROrder();

                emr.EMRMedicationAdministrationInsert(ds, sContext.GenerateKey());

                if (!isPRN)
                {
                    // Only non-PRN voids send the reason and notes from frmVoidAdministrations in
                    // a separate call.
                    emr.xREFEMRAdministrationVoidInsert(mEMRTaskScheduleID, ReasonID, ReasonNotes, mTaskDate, dateTime, sContext.GenerateKey());
                }
                #endregion

                // Reloads with the Initialize parameters and redraws the schedule the user is
                // viewing.
                RefreshData(pEMRTaskScheduleID, pTaskDate, pEMROrderID);
                SetUI(mEMRTaskScheduleID);

                VoidUsed = true;
            }
        }

        /// <summary>
        /// Remembers the chosen schedule ID and shows its administrations in the grid.
        /// </summary>
        private void cmbOccurs_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView drv = (DataRowView)(cmbOccurs.SelectedItem);

            mEMRTaskScheduleID = (int)drv["EMRTaskScheduleID"];

            SetUI(mEMRTaskScheduleID);
        }

        private void dgCAdmin_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

    }
}
