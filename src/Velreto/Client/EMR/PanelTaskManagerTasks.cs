/*
 * Shows a manager's grid of scheduled tasks, filtered by shift, order and status, and lets the
 * caller complete, cancel or void the task at CurrentRow. PopulateTasks fills the three filter
 * combos, keeps the full task set and calls ResetView. ResetView passes the filters to
 * TaskHelper.GetManagerTaskView, binds the returned dtFilteredTasks table to the grid and copies
 * its Buckets counts into the summary labels. A cell click records CurrentRow and may open an
 * order or documentation viewer. CompleteRow, CancelRow and UndoRow then read that row, send the
 * change through UpdateTask and patch local rows and counts in UpdateLocalInfo instead of
 * refiltering. Hashtables cache client contexts, chart data and cancel-reason tables until the
 * next PopulateTasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Client.ClientCaller;
using Velreto.Client.EMROrders;
using System.Threading;
using Velreto.Client.EMR.Properties;
using Velreto.Server;
using Velreto.Client.PrintDoc;

namespace Velreto.Client.EMR
{
    public partial class PanelTaskManagerTasks : CustomUserControl
    {
        /// <summary>
        /// Grid row index of the last clicked row, set in dgvTasks_CellClick. CompleteRow,
        /// CancelRow, UndoRow and UpdateTask all read their task from this index, so a row must be
        /// clicked first, and a row removed by UpdateLocalInfo shifts the indices of the rows after
        /// it.
        /// </summary>
        public int CurrentRow;
      
        /// <summary>
        /// Full task data handed to PopulateTasks. ResetView filters it, and UpdateLocalInfo
        /// patches its dtFilteredTasks table so that a later refilter keeps the changed statuses.
        /// </summary>
        DataSet dsTaskData;
        /// <summary>
        /// Copy of the filter shift table with the added " All" row, so the added row never lands
        /// in the caller's data set.
        /// </summary>
        DataTable dtShift;
        /// <summary>
        /// ClientContext per EpisodeID, filled by CompleteRow and emptied by PopulateTasks.
        /// </summary>
        Hashtable htClients = new Hashtable();
        /// <summary>
        /// Guards the three filter combo handlers. Binding or clearing a combo raises
        /// SelectedIndexChanged, and ResetView must not run until all three combos and dsTaskData
        /// are set.
        /// </summary>
        bool Init = false;
        /// <summary>
        /// EMRChartData per EpisodeID. LoadChart shows a splash and takes at least one second, so
        /// it runs once per episode until PopulateTasks clears this table.
        /// </summary>
        Hashtable htCharts = new Hashtable();
        /// <summary>
        /// Cancel-reason tables under keys 1 to 4, chosen by order kind in CancelRow; each is
        /// fetched from the server on first use.
        /// </summary>
        Hashtable htCancel = new Hashtable();

        /// <summary>
        /// Result of GetManagerTaskView. Its dtFilteredTasks default view is the grid's data
        /// source, and its Buckets table holds the counts.
        /// </summary>
        DataSet dsFilteredTasks;

        public PanelTaskManagerTasks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the filters and grid for a new data set. All three caches are cleared first, so
        /// contexts, charts and reasons from an earlier load are fetched again.
        /// </summary>
        public void PopulateTasks(DataSet dsFilters, DataSet dsTaskData)
        {
            Init = false;
            htClients.Clear();
            htCharts.Clear();
            htCancel.Clear();
            dtShift = dsFilters.Tables["dtShift"].Copy();
            // The " All" row gets ID 0. Its leading space sorts it before any letter in the
            // ShiftName sort below, so SelectedIndex 0 picks it: " All" comes ahead of "Day" or
            // "Night".
            DataRow newrow = dtShift.NewRow();
            newrow["ShiftName"] = " All";
            newrow["EMRTaskShiftID"] = 0;
            dtShift.Rows.Add(newrow);

            DataView dv1 = new DataView(dtShift, "", "ShiftName", DataViewRowState.CurrentRows);
            cmbShift.ValueMember = "EMRTaskShiftID";
            cmbShift.DisplayMember = "ShiftName";
            cmbShift.DataSource = dv1;
            cmbShift.SelectedIndex = 0;

            // Orders sort by SortFlag first, then Description. Index 0 is whichever row sorts
            // first, and ResetView receives its Description as the selected value.
            DataView dv2 = new DataView(dsTaskData.Tables["OrderTab"], "", "SortFlag, Description", DataViewRowState.CurrentRows);
            cmbOrder.ValueMember = "Description";
            cmbOrder.DisplayMember = "Description";
            cmbOrder.DataSource = dv2;
            cmbOrder.SelectedIndex = 0;

            // These strings are passed to the filter and compared with row statuses in
            // UpdateLocalInfo, so "All" must keep this exact spelling.
            cmbStatus.Items.Clear();
            cmbStatus.Items.Add("All");
            cmbStatus.Items.Add("Completed");
            cmbStatus.Items.Add("Incomplete");
            cmbStatus.Items.Add("Cancelled");
            cmbStatus.Items.Add("Skipped");
            cmbStatus.SelectedIndex = 0;

            // Stored only after every combo is bound. Init is still false, so the
            // SelectedIndexChanged events raised above did not reach ResetView.
            this.dsTaskData = dsTaskData;
            ResetView();
            // The count labels start hidden in the designer and are shown once ResetView has
            // filled them.
            this.lblCancelled.Visible = true;
            this.lblComplete.Visible = true;
            this.lblIncomplete.Visible = true;
            this.lblTotal.Visible = true;
            this.label4.Visible = true;
            this.label5.Visible = true;
            this.label6.Visible = true;
            this.label7.Visible = true;

            Init = true;
        }

        /// <summary>
        /// Reapplies the three filters to dsTaskData and rebinds the grid. It reads cmbOrder,
        /// cmbShift and cmbStatus directly, so each must have a selection.
        /// </summary>
        public void ResetView()
        {
            Init = false;
            Velreto.Client.EMROrders.TaskHelper th = new EMROrders.TaskHelper();
            // The selected shift value is cast to int, so the shift ValueMember must hold an int;
            // the " All" row supplies 0.
            dsFilteredTasks = th.GetManagerTaskView(dsTaskData, cmbOrder.SelectedValue.ToString(), (int)cmbShift.SelectedValue, cmbStatus.SelectedItem.ToString(), dtShift);
            // Columns come from the designer and bind through DataPropertyName; auto generation
            // would add a column for every table field.
            this.dgvTasks.AutoGenerateColumns = false;
            this.dgvTasks.DataSource = dsFilteredTasks.Tables["dtFilteredTasks"].DefaultView;

            // Only the four known bucket names update labels. Any other bucket is ignored, and a
            // missing bucket leaves its label's previous text.
            foreach (DataRow dr in dsFilteredTasks.Tables["Buckets"].Rows)
            { 
                switch (dr["Bucket"].ToString())
                { 
                    case "TotalTasks":
                        this.lblTotal.Text = dr["Count"].ToString();
                        break;
                    case "TotalCompleted":
                        this.lblComplete.Text = dr["Count"].ToString();
                        break;
                    case "TotalIncomplete":
                        this.lblIncomplete.Text = dr["Count"].ToString();
                        break;
                    case "TotalCancelled":
                        this.lblCancelled.Text = dr["Count"].ToString();
                        break;
                }
            }

            // TaskType 1 rows get RGB 255,246,165 and TaskType 2 rows get 219,238,255.
            // EndDateStatus 1 or 2 then overrides with 255,220,157 or 255,181,167, so a row with
            // TaskType 1 and EndDateStatus 2 ends at 255,181,167. dgvTasks_CellFormatting repeats
            // the same rules.
            foreach (DataGridViewRow dgvRow in this.dgvTasks.Rows)
            {
                if (dgvRow.Cells["TaskType"].Value.ToString() == "1")
                {
                    dgvRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 246, 165);
                }
                else if (dgvRow.Cells["TaskType"].Value.ToString() == "2")
                {
                    dgvRow.DefaultCellStyle.BackColor = Color.FromArgb(219, 238, 255);
                }
                if (((DataRowView)(dgvRow.DataBoundItem))["EndDateStatus"].ToString() == "1")
                {
                    dgvRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 220, 157);
                }
                else if (((DataRowView)(dgvRow.DataBoundItem))["EndDateStatus"].ToString() == "2")
                {
                    dgvRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 181, 167);
                }
            }
            Init = true;
        }

        /// <summary>
        /// Styles each cell as it is formatted, so colors follow the bound data even for rows whose
        /// DefaultCellStyle was not set in ResetView.
        /// </summary>
        private void dgvTasks_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Description and OrderDescription are drawn as blue underlined links only when
            // EMROrderID is above 0, which is the same test dgvTasks_CellClick uses before opening
            // a viewer.
            if (dgvTasks.Columns[e.ColumnIndex].Name == "Description" && Convert.ToInt32(dgvTasks[GetColumnIndex("EMROrderID"), e.RowIndex].Value) > 0)
            {
                e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Underline);
                e.CellStyle.ForeColor = Color.Blue;
            }
            if (dgvTasks.Columns[e.ColumnIndex].Name == "OrderDescription" && Convert.ToInt32(dgvTasks[GetColumnIndex("EMROrderID"), e.RowIndex].Value) > 0)
            {
                e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Underline);
                e.CellStyle.ForeColor = Color.Blue;
            }

            if (dgvTasks[GetColumnIndex("TaskType"), e.RowIndex].Value.ToString() == "1")
            {
                e.CellStyle.BackColor = Color.FromArgb(255, 246, 165);
            }
            else if (dgvTasks[GetColumnIndex("TaskType"), e.RowIndex].Value.ToString() == "2")
            {
                e.CellStyle.BackColor = Color.FromArgb(219, 238, 255);
            }
            // Read from the bound DataRowView rather than a grid cell, because the grid has no
            // EndDateStatus column.
            string endDateStatus = ((DataRowView)(dgvTasks.Rows[e.RowIndex].DataBoundItem))["EndDateStatus"].ToString();
            if (endDateStatus == "1")
            {
                e.CellStyle.BackColor = Color.FromArgb(255, 220, 157);
            }
            else if (endDateStatus == "2")
            {
                e.CellStyle.BackColor = Color.FromArgb(255, 181, 167);
            }

            // The Documentation cell shows the rpt_set_16 image when its value is "true" in any
            // letter case. Any other value is replaced with a 1 by 1 bitmap, so the image column
            // always receives an Image instead of the raw value.
            if (dgvTasks.Columns[e.ColumnIndex].Name == "Documentation")
            {
                if (dgvTasks[GetColumnIndex("Documentation"), e.RowIndex].Value.ToString() != string.Empty && dgvTasks[GetColumnIndex("Documentation"), e.RowIndex].Value.ToString().ToLower() == "true")
                {
                    e.Value = Resources.rpt_set_16;
                }
                else
                {
                    e.Value = new Bitmap(1, 1);
                }
                return;
            }

        }

        /// <summary>
        /// Finds a column by its Name, not its header text, and returns the first match, or -1 when
        /// none matches.
        /// </summary>
        public int GetColumnIndex(string ColumnName)
        {
            int colInd = -1;
            for (int x = 0; x < dgvTasks.Columns.Count; x++)
            {
                if (dgvTasks.Columns[x].Name == ColumnName)
                {
                    colInd = x;
                    break;
                }
            }
            return colInd;
        }

        /// <summary>
        /// Ignores header clicks (row -1). It records CurrentRow for the later action methods, then
        /// opens a viewer for an order link or a documentation cell.
        /// </summary>
        private void dgvTasks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                Cursor.Current = Cursors.WaitCursor;
                int TaskType = Convert.ToInt32(dgvTasks[GetColumnIndex("TaskType"), e.RowIndex].Value);
                int EMROrderID = Convert.ToInt32(dgvTasks[GetColumnIndex("EMROrderID"), e.RowIndex].Value);
                this.CurrentRow = e.RowIndex;
                // Order viewers open only when EMROrderID is above 0. TaskType 5 uses
                // frmMedicationView, TaskType 3 or 4 uses frmGeneralView, and other types open
                // nothing.
                if (dgvTasks.Columns[e.ColumnIndex].Name == "Description" || dgvTasks.Columns[e.ColumnIndex].Name == "OrderDescription")
                {
                    if (Convert.ToInt32(dgvTasks[GetColumnIndex("EMROrderID"), e.RowIndex].Value) > 0)
                    {
                        if (TaskType == 5)
                        {

                            Velreto.Client.EMROrders.frmMedicationView frm = new EMROrders.frmMedicationView();
                            frm.Initialize(EMROrderID);
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog(this.ParentForm);
                        }
                        else if (TaskType == 3 || TaskType == 4)
                        {
                            // General Order
                            Velreto.Client.EMROrders.frmGeneralView frm = new EMROrders.frmGeneralView();
                            frm.Initialize(EMROrderID);
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog(this.ParentForm);
                        }
                    }
                }

                // Documentation opens only when the cell value converts to 1. The server lookup
                // uses the schedule ID and the Date cell text reparsed as a DateTime.
                if (dgvTasks.Columns[e.ColumnIndex].Name == "Documentation" && (Convert.ToInt32(dgvTasks[GetColumnIndex("Documentation"), e.RowIndex].Value) == 1))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    DataSet dsData = new Server.EMR().TaskManagerDocumentationSelect(Convert.ToInt32(dgvTasks[GetColumnIndex("EMRTaskScheduleID"), e.RowIndex].Value),
                        DateTime.Parse(dgvTasks[GetColumnIndex("Date"), e.RowIndex].Value.ToString()), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    Cursor.Current = Cursors.Default;
                    DataTable dt = dsData.Tables["Documentation"];
                    if (dt.Rows.Count > 0)
                    {
                        // A default, null SqlDateTime fills each date argument of the context's
                        // Set call; only the episode ID carries a real value.
                        SqlDateTime sqlNull = new SqlDateTime();
                        EMRChartData eData = new EMRChartData();
                        eData.Initialize(false);
                        eData.cc.Set(0, "", Convert.ToInt32(dgvTasks[GetColumnIndex("EpisodeID"), e.RowIndex].Value.ToString()),
                            "", sqlNull, sqlNull, sqlNull, "", "",
                            "", "", sqlNull, "",
                            "", "", "", 0, "");
                        // Chart base data for the row's episode and resident becomes eData.dsData,
                        // which the document viewers receive.
                        DataSet dsDocTypeSelect = new GetData().ChartBaseSelect(Convert.ToInt32(dgvTasks[GetColumnIndex("EpisodeID"), e.RowIndex].Value.ToString()),
                            Convert.ToInt32(dgvTasks[GetColumnIndex("ResidentID"), e.RowIndex].Value.ToString()));

                        eData.dsData = dsDocTypeSelect;
                        // More than one document row opens a picker. Exactly one opens frmDocView
                        // directly with that row's DocumentTypeID, DocumentID and GroupFlag.
                        if (dt.Rows.Count > 1)
                        {
                            FormMultiDocumentSelect frmMDS = new FormMultiDocumentSelect();
                            frmMDS.Initialize(dt, eData);
                            frmMDS.Text = "Documentation Set Documents";
                            frmMDS.StartPosition = FormStartPosition.CenterParent;
                            Cursor.Current = Cursors.Default;
                            frmMDS.ShowDialog(this.ParentForm);
                        }
                        else if (dt.Rows.Count == 1)
                        {
                            frmDocView doc = new frmDocView();
                            doc.Initialize((int)dt.Rows[0]["DocumentTypeID"],
                                 (int)dt.Rows[0]["DocumentID"],
                                 0, 0, true, 0, eData, (int)dt.Rows[0]["GroupFlag"]);
                            Cursor.Current = Cursors.Default;
                            doc.StartPosition = FormStartPosition.CenterParent;
                            doc.ShowDialog(this.ParentForm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows SelectedFields in list order, then hides the rest of AvailableFields and places
        /// them after, matching columns by HeaderText. For example, SelectedFields ["Date",
        /// "Status"] gives Date DisplayIndex 0 and Status 1, and an unselected "Recipient" gets 2.
        /// Columns named in neither list keep their visibility.
        /// </summary>
        public void SetColumns(List<string> AvailableFields, List<string> SelectedFields)
        {
            int i = 0;
            foreach (string sf in SelectedFields)
            {
                for (int x = 0; x < dgvTasks.Columns.Count; x++)
                {
                    if (dgvTasks.Columns[x].HeaderText == sf)
                    {
                        dgvTasks.Columns[x].Visible = true;
                        dgvTasks.Columns[x].DisplayIndex = i;
                        i = i + 1;
                    }
                }
            }

            foreach (string af in AvailableFields)
            {
                if (!SelectedFields.Contains(af))
                {
                    for (int x = 0; x < dgvTasks.Columns.Count; x++)
                    {
                        if (dgvTasks.Columns[x].HeaderText == af)
                        {
                            dgvTasks.Columns[x].Visible = false;
                            dgvTasks.Columns[x].DisplayIndex = i;
                            i = i + 1;
                        }
                    }
                }
            }
            dgvTasks.PerformLayout();
        }

        /// <summary>
        /// Cancels the task at CurrentRow. It picks a reason table by order kind, lets the user
        /// choose a reason and, on OK, sends status 99 with that reason before patching local data.
        /// Row values are read before the dialog because UpdateLocalInfo needs the old status.
        /// </summary>
        public void CancelRow()
        {
            int OrderType = Convert.ToInt32(dgvTasks[GetColumnIndex("OrderType"), CurrentRow].Value);
            int TaskType = Convert.ToInt32(dgvTasks[GetColumnIndex("TaskType"), CurrentRow].Value);
            int GeneralOrderType = Convert.ToInt32(dgvTasks[GetColumnIndex("GeneralOrderType"), CurrentRow].Value);
            int EMRTaskScheduleID = Convert.ToInt32(dgvTasks[GetColumnIndex("EMRTaskScheduleID"), CurrentRow].Value);
            DateTime TaskDate = DateTime.Parse(dgvTasks[GetColumnIndex("Date"), CurrentRow].Value.ToString());
            string OldStatus = dgvTasks[GetColumnIndex("TaskStatus"), CurrentRow].Value.ToString();

            frmCancelTask frm = new frmCancelTask();
            DataTable dt;
            Server.EMROrder orderServer = new Server.EMROrder();
            SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Reason key: 2 for OrderType 3 with GeneralOrderType 3, 3 for OrderType 1, 4 for
            // OrderType 2, and 1 otherwise. OrderType 3 with any other GeneralOrderType therefore
            // falls to key 1.
            if (OrderType==3 && GeneralOrderType==3)
            {
                if (htCancel.ContainsKey(2))
                {
                    dt = (DataTable)htCancel[2];
                }
                else
                {
                    dt = orderServer.xEMRLabOrderNotAdministeredReasonSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables[0];
                    htCancel.Add(2, dt);
                }
            }
            else if (OrderType==1)
            {
                if (htCancel.ContainsKey(3))
                {
                    dt = (DataTable)htCancel[3];
                }
                else
                {
                    dt = orderServer.xEMROrderNotAdministeredReasonSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables[0];
                    htCancel.Add(3, dt);
                }
            }
            else if (OrderType == 2)
            {
                if (htCancel.ContainsKey(4))
                {
                    dt = (DataTable)htCancel[4];
                }
                else
                {
                    dt = orderServer.EMRCancelReasonSelect(securityContext.GenerateKey()).Tables["xEMRAppointmentCancelReason"];
                    htCancel.Add(4, dt);
                }
            }
            else
            {
                if(htCancel.ContainsKey(1))
                {
                    dt = (DataTable)htCancel[1];
                }
                else
                {
                    dt = orderServer.EMRCancelReasonSelect(securityContext.GenerateKey()).Tables["xEMRTaskCancelReason"];
                    htCancel.Add(1, dt);
                }
            }
            // The reason list is sorted by Description; the dialog displays Description and
            // returns the chosen ID.
            DataView dv1 = new DataView(dt, "", "Description", DataViewRowState.CurrentRows);
            
            frm.Initialize(dv1, "Description", "ID");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
            if (frm.DialogResult == DialogResult.OK)
            {
                int ReasonID = frm.xEMRTaskCancelReasonID;
                UpdateTask(99, ReasonID);
                UpdateLocalInfo(OldStatus, EMRTaskScheduleID, TaskDate, TaskType, "");
            }
        }

        /// <summary>
        /// Reverses the task at CurrentRow. A row with PRN_ID above 0 goes through frmPRNCancel
        /// and, on OK, gets status 99 like a cancel. Any other row goes through
        /// frmVoidAdministrations and, on Yes, gets status 0 with the void reason and notes, which
        /// also makes UpdateTask unlock linked progress documents.
        /// </summary>
        public void UndoRow()
        {
            int OrderType = Convert.ToInt32(dgvTasks[GetColumnIndex("OrderType"), CurrentRow].Value);
            int TaskType = Convert.ToInt32(dgvTasks[GetColumnIndex("TaskType"), CurrentRow].Value);
            int GeneralOrderType = Convert.ToInt32(dgvTasks[GetColumnIndex("GeneralOrderType"), CurrentRow].Value);
            int EMRTaskScheduleID = Convert.ToInt32(dgvTasks[GetColumnIndex("EMRTaskScheduleID"), CurrentRow].Value);
            DateTime TaskDate = DateTime.Parse(dgvTasks[GetColumnIndex("Date"), CurrentRow].Value.ToString());
            string OldStatus = dgvTasks[GetColumnIndex("TaskStatus"), CurrentRow].Value.ToString();
            if (Convert.ToInt32(dgvTasks[GetColumnIndex("PRN_ID"), CurrentRow].Value) > 0)
            {
                frmPRNCancel frm = new frmPRNCancel();
                
                // Same 1 to 4 keys as CancelRow, tested in another order. OrderType 1 and 2 are
                // checked first, so the result matches CancelRow's mapping.
                if (OrderType == 2)
                {
                    frm.Initialize(4, false);
                }
                else if (OrderType == 1)
                {
                    frm.Initialize(3, false);
                }
                else if (OrderType == 3 && GeneralOrderType == 3)
                {
                    frm.Initialize(2, false);
                }
                else
                {
                    frm.Initialize(1, false);
                }
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    
                    int CancelReasonID = frm.CancelReasonID;
                    UpdateTask(99, CancelReasonID);
                    UpdateLocalInfo(OldStatus, EMRTaskScheduleID, TaskDate, TaskType, "");
                }
            }
            else
            {
                frmVoidAdministrations frm = new frmVoidAdministrations();


                // In this branch, key 2 depends only on GeneralOrderType being 3 once OrderType 1
                // and 2 have been ruled out.
                if (OrderType == 2)
                {
                    frm.Initialize(EMRTaskScheduleID, 4);
                }
                else if (OrderType == 1)
                {
                    frm.Initialize(EMRTaskScheduleID, 3);
                }
                else if (GeneralOrderType == 3)
                {
                    frm.Initialize(EMRTaskScheduleID, 2);
                }
                else
                {
                    frm.Initialize(EMRTaskScheduleID, 1);
                }
                frm.ShowDialog();
                // The void dialog is accepted with DialogResult.Yes, not OK.
                if (frm.DialogResult == DialogResult.Yes)
                {
                    int xEMRTaskCancelReasonID = frm.VoidReasonID;
                    string Message = frm.Notes;
                    UpdateTask(0, xEMRTaskCancelReasonID, Message);
                    UpdateLocalInfo(OldStatus, EMRTaskScheduleID, TaskDate, TaskType, "");
                }
            }
        }

        /// <summary>
        /// Loads chart and task data for one client context while a please-wait splash runs on its
        /// own thread.
        /// </summary>
        public EMRChartData LoadChart(ClientContext cc)
        {
            Thread oSplashThread = new Thread(new ThreadStart(ChartStatusClass.ShowPleaseWait));
            oSplashThread.Start();
            DateTime dtm = DateTime.Now;


            EMRChartData eData = new EMRChartData(cc);
            eData.UseFilter = 1;
            eData.UsePermRecord = 0;
            eData.ShowChild = 1;
            eData.ShowEmpty = 0;
            eData.Initialize(true);
            eData.RefreshTaskData();

            TimeSpan ts = DateTime.Now - dtm;

            // Loading is padded by one more second when it took under one second.
            if (ts.TotalSeconds < 1.0)
                System.Threading.Thread.Sleep(1000);

            // Sets StopThread to 1, polls every 250 ms until it reaches 2 or 20 polls (5 seconds)
            // have passed, then aborts the splash thread either way.
            ChartStatusClass.StopThread = 1;
            int cta = 0;
            while (ChartStatusClass.StopThread < 2)
            {
                System.Threading.Thread.Sleep(250);
                cta++;  
                if (cta == 20)
                    break;
            }
            oSplashThread.Abort();
            return eData;
        }

        /// <summary>
        /// Updates local rows and summary counts after a status change without rerunning ResetView.
        /// For Tasktype other than 99, the new status comes from the server and overwrites
        /// NewStatus. For 99, the caller's NewStatus is used and CompletionDate is set to now.
        /// </summary>
        public void UpdateLocalInfo(string OldStatus, int EMRTaskScheduleID, DateTime TaskDate, int Tasktype, string NewStatus)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool remove = false;
            if (Tasktype != 99)
            {
                DataSet ds = new Server.EMR().TaskManagerStatusSingleSelect(EMRTaskScheduleID, TaskDate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow NewRow = ds.Tables[0].Rows[0];
                    // The full and the filtered tables are searched with the same schedule ID and
                    // date filter, and only the first match in each is changed.
                    DataRow[] dr = dsTaskData.Tables["dtFilteredTasks"].Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString() + " AND TaskDate='" + TaskDate.ToString() + "' AND Tasktype <> 99", "");
                    DataRow[] dr1 = dsFilteredTasks.Tables["dtFilteredTasks"].Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString() + " AND TaskDate='" + TaskDate.ToString() + "' AND Tasktype <> 99", "");
                    NewStatus = NewRow["Description"].ToString();
                    // The server's "Open" is shown as "Incomplete" so that it matches the status
                    // filter items and the count buckets.
                    if (NewStatus == "Open")
                        NewStatus = "Incomplete";
                    if (dr.GetLength(0) > 0)
                    {
                        dr[0]["Status"] = NewStatus;
                        dr[0]["CompletedBy"] = NewRow["CompletedBy"];
                        dr[0]["CompletionDate"] = NewRow["CompletionDate"];
                        dr[0]["Documentation"] = NewRow["Documentation"];
                    }
                    if (dr1.GetLength(0) > 0)
                    {
                        // With a filter other than "All", a row whose new status differs from it
                        // leaves the filtered table. Setting remove makes the counts drop the
                        // total instead of raising a new bucket.
                        if (cmbStatus.SelectedItem.ToString() != "All" && cmbStatus.SelectedItem.ToString() != NewStatus)
                        {
                            dsFilteredTasks.Tables["dtFilteredTasks"].Rows.Remove(dr1[0]);
                            remove = true;
                        }
                        else
                        {
                            dr1[0]["Status"] = NewStatus;
                            dr1[0]["CompletedBy"] = NewRow["CompletedBy"];
                            dr1[0]["CompletionDate"] = NewRow["CompletionDate"];
                            dr1[0]["Documentation"] = NewRow["Documentation"];
                        }
                    }
                }
            }
            else
            {
                DataRow[] dr = dsTaskData.Tables["dtFilteredTasks"].Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString() + " AND TaskDate='" + TaskDate.ToString() + "' AND Tasktype = 99", "");
                DataRow[] dr1 = dsFilteredTasks.Tables["dtFilteredTasks"].Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString() + " AND TaskDate='" + TaskDate.ToString() + "' AND Tasktype = 99", "");
                if (dr.GetLength(0) > 0)
                {
                    dr[0]["Status"] = NewStatus;
                    // Tasktype 99 rows get the local clock as their completion date, since nothing
                    // is read back from the server for them.
                    dr[0]["CompletionDate"] = DateTime.Now;
                }
                if (dr1.GetLength(0) > 0)
                {
                    if (cmbStatus.SelectedItem.ToString() != "All" && cmbStatus.SelectedItem.ToString() != NewStatus)
                    {
                        dsFilteredTasks.Tables["dtFilteredTasks"].Rows.Remove(dr1[0]);
                        remove = true;
                    }
                    else
                    {
                        dr1[0]["Status"] = NewStatus;
                        dr1[0]["CompletionDate"] = DateTime.Now;
                    }
                }
            }
            // Counts are adjusted from the label texts. With filter "Incomplete", a change from
            // Incomplete to Completed removes the row: Incomplete drops by 1, Complete stays and
            // Total drops by 1. With filter "All", the same change gives Incomplete -1 and
            // Complete +1, and Total is unchanged. Statuses outside these buckets change no count.
            int Incomplete = Convert.ToInt32(lblIncomplete.Text);
            int Complete = Convert.ToInt32(lblComplete.Text);
            int Cancelled = Convert.ToInt32(lblCancelled.Text);
            if (OldStatus == "Cancelled" || OldStatus == "Cancelled - Transfer")
            {
                Cancelled = Cancelled - 1;
            }
            else if (OldStatus == "Completed")
            {
                Complete = Complete - 1;
            }
            else if (OldStatus == "Incomplete")
            {
                Incomplete = Incomplete - 1;
            }
            if (!remove)
            {
                if (NewStatus == "Cancelled" || NewStatus == "Cancelled - Transfer")
                {
                    Cancelled = Cancelled + 1;
                }
                else if (NewStatus == "Completed")
                {
                    Complete = Complete + 1;
                }
                else if (NewStatus == "Incomplete")
                {
                    Incomplete = Incomplete + 1;
                }
            }
            else
            {
                int Total = Convert.ToInt32(lblTotal.Text);
                Total = Total - 1;
                lblTotal.Text = Total.ToString();
            }
            lblCancelled.Text = Cancelled.ToString();
            lblComplete.Text = Complete.ToString();
            lblIncomplete.Text = Incomplete.ToString();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Completes the task at CurrentRow along one of three paths. Medication and lab orders
        /// open a round completion form, TaskType 99 opens the message detail, and other tasks open
        /// a completion dialog and send status 10.
        /// </summary>
        public void CompleteRow()
        {
            int OrderType = Convert.ToInt32(dgvTasks[GetColumnIndex("OrderType"), CurrentRow].Value);
            int TaskType = Convert.ToInt32(dgvTasks[GetColumnIndex("TaskType"), CurrentRow].Value);
            int GeneralOrderType = Convert.ToInt32(dgvTasks[GetColumnIndex("GeneralOrderType"), CurrentRow].Value);
            int EMRTaskScheduleID = Convert.ToInt32(dgvTasks[GetColumnIndex("EMRTaskScheduleID"), CurrentRow].Value);
            DateTime TaskDate = DateTime.Parse(dgvTasks[GetColumnIndex("Date"), CurrentRow].Value.ToString());
            int EpisodeID = Convert.ToInt32(dgvTasks[GetColumnIndex("EpisodeID"), CurrentRow].Value);
            string OrderDescription = dgvTasks[GetColumnIndex("OrderDescription"), CurrentRow].Value.ToString();
            int EMROrderID = Convert.ToInt32(dgvTasks[GetColumnIndex("EMROrderID"), CurrentRow].Value);
            string Status = dgvTasks[GetColumnIndex("TaskStatus"), CurrentRow].Value.ToString();
            ClientContext cc;
            // The context is created with Set(EpisodeID, 1) on first use and reused for later
            // completions in the same episode.
            if(htClients.ContainsKey(EpisodeID))
            {
                cc = (ClientContext)htClients[EpisodeID];
            }
            else
            {
                cc = new ClientContext();
                cc.Set(EpisodeID, 1);
                htClients.Add(EpisodeID, cc);
            }
            

            EMRChartData eData;
            // Chart data is cached per episode, so LoadChart and its splash run only once per
            // episode until PopulateTasks.
            if (htCharts.ContainsKey(EpisodeID))
            {
                eData = (EMRChartData)htCharts[EpisodeID];
            }
            else
            {
                eData = LoadChart(cc);
                htCharts.Add(EpisodeID, eData);
            }

            // Audit records are set before any dialog opens, whichever path follows.
            TaskAudit.SetAuditRecords(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, EpisodeID, EMRTaskScheduleID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, eData);

            // OrderType 1, and OrderType 3 with GeneralOrderType 3, get one-row ResTab and
            // OrderInfo tables built from the context and the row. Only UpdateLocalInfo runs
            // afterward on this path; UpdateTask is not called.
            if (OrderType == 1 || (OrderType == 3 && GeneralOrderType == 3))
            {
                DataTable restab = new DataTable("ResTab");
                restab.Columns.Add(new DataColumn("ResidentName", typeof(string)));
                restab.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
                restab.Columns.Add(new DataColumn("ResidentID", typeof(int)));
                DataTable orderinforow = new DataTable("OrderInfo");
                orderinforow.Columns.Add(new DataColumn("NextScheduleID", typeof(int)));
                orderinforow.Columns.Add(new DataColumn("Description", typeof(string)));
                orderinforow.Columns.Add(new DataColumn("NextSchedule", typeof(DateTime)));
                DataRow restabrow = restab.NewRow();

                // The name is built as "Last, First Middle".
                restabrow["ResidentName"] = cc.LastName + ", " + cc.FirstName + " " + cc.MiddleName;
                restabrow["ResidentNumber"] = cc.ClientNumber;
                restabrow["ResidentID"] = cc.ID;
                restab.Rows.Add(restabrow);
                DataRow orderinforow1 = orderinforow.NewRow();
                orderinforow1["NextScheduleID"] = EMRTaskScheduleID;
                orderinforow1["Description"] = OrderDescription;
                orderinforow1["NextSchedule"] = TaskDate;
                orderinforow.Rows.Add(orderinforow1);
                Form frm;
                if (OrderType != 3)
                {
                    // htCharts is passed by ref, so the medication form works with this panel's
                    // chart cache.
                    DataView dv = new DataView();
                    frm = new frmMedicationRoundResidentComplete();
                    ((frmMedicationRoundResidentComplete)frm).Initialize(restabrow, cc.EpisodeID, EMROrderID, orderinforow1, ref htCharts,0,0, dv);
                }
                else
                {
                    frm = new frmLabRoundResidentComplete();
                    ((frmLabRoundResidentComplete)frm).Initialize(EMROrderID, orderinforow1);
                }
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this.ParentForm);
                if (frm.DialogResult == DialogResult.OK)
                {
                    UpdateLocalInfo(Status, EMRTaskScheduleID, TaskDate, TaskType, "");
                }
            }
            else if (TaskType == 99)
            {
                frmMessageDetail frm = new frmMessageDetail();
                frm.Initialize(EMRTaskScheduleID);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this.ParentForm);
                // A non-empty ActiveLink is followed instead of refreshing. Otherwise the row is
                // patched only when the dialog sets RefreshInbox, with frm.Action as the new
                // status.
                if (frm.ActiveLink.Length > 0)
                {
                    Common.ProcessLink(frm.ActiveLink,frm.EpisodeID);
                }
                else
                {
                    if (frm.RefreshInbox)
                    {
                        UpdateLocalInfo(Status, EMRTaskScheduleID, TaskDate, TaskType, frm.Action);
                    }
                }
            }
            else
            {
                // TimeSpan.Days counts whole days. A task dated 4 days 2 hours ago gives 4 and
                // takes the frmCompleteTask path, while 3 days 23 hours gives 3 and takes
                // frmTaskManagerCompleteTask.
                TimeSpan dto = DateTime.Now.Subtract(DateTime.Parse(dgvTasks[GetColumnIndex("Date"), CurrentRow].Value.ToString()));
                if (dto.Days > 3)
                {
                    Velreto.Client.EMROrders.frmCompleteTask frm = new EMROrders.frmCompleteTask();
                    frm.Initialize(0);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(this.ParentForm);
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        UpdateTask(10, 0);
                        UpdateLocalInfo(Status, EMRTaskScheduleID, TaskDate, TaskType, "");
                    }
                }
                else
                {
                    frmTaskManagerCompleteTask frm = new frmTaskManagerCompleteTask();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(this.ParentForm);
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        UpdateTask(10, 0);
                        UpdateLocalInfo(Status, EMRTaskScheduleID, TaskDate, TaskType, "");
                    }
                    else if (frm.DialogResult == DialogResult.Ignore)
                    {
                        ((ClientContext)Cache.GetCacheObject("ClientContext")).Set(EpisodeID, 1);
                        // Ignore points the cached ClientContext at this episode and opens the
                        // resident chart link instead of completing the task.
                        Common.ProcessLink("<Link Menu=\"EMR\\Resident Chart\" Text=\"\" Extra=\"\" />", EpisodeID);
                    }

                }
            }
        }
        
        /// <summary>
        /// Status update with an empty message.
        /// </summary>
        private int UpdateTask(int xEMRScheduleStatusID, int xEMRTaskCancelReasonID)
        {
            return UpdateTask( xEMRScheduleStatusID,  xEMRTaskCancelReasonID, string.Empty);
        }

        /// <summary>
        /// Sends the status and reason for the task at CurrentRow to the server with the current
        /// user name, and returns the server's result. Status 0 also unlocks each progress document
        /// tied to the task criteria and calls InsertQueue with 39 and that document's ID, type ID
        /// and group flag.
        /// </summary>
        private int UpdateTask(int xEMRScheduleStatusID, int xEMRTaskCancelReasonID, string Message)
        {
            int EMRTaskScheduleID = Convert.ToInt32(dgvTasks[GetColumnIndex("EMRTaskScheduleID"), CurrentRow].Value);
            int EpisodeID = Convert.ToInt32(dgvTasks[GetColumnIndex("EpisodeID"), CurrentRow].Value.ToString());
            DateTime TaskDate = DateTime.Parse(dgvTasks[GetColumnIndex("Date"), CurrentRow].Value.ToString());

            int ret = new Server.EMROrder().ResidentTaskUpdate(EMRTaskScheduleID, 0, TaskDate, xEMRScheduleStatusID, 0, 0, xEMRTaskCancelReasonID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, Message, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            if (xEMRScheduleStatusID == 0)
            {
                Server.EMR emrServer = new Server.EMR();
                DataSet ds = emrServer.EMRTaskCriteriaSelect(EMRTaskScheduleID, TaskDate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                foreach (DataRow dr in ds.Tables["TaskCriteria"].Rows)
                {
                    int ProgressDocumentID = (int)dr["ProgressDocumentID"];
                    int CriteriaID = (int)dr["CriteriaID"];
                    int CriteriaType = (int)dr["CriteriaType"];
                    // Criteria rows whose ProgressDocumentID is 0 or less are skipped.
                    if (ProgressDocumentID > 0)
                    {
                        emrServer.UnlockDocument(ProgressDocumentID, CriteriaType, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                        string data = Common.BuildEventData("DocumentID=" + ProgressDocumentID.ToString() + ",DocumentTypeID=" + CriteriaID.ToString() + ",GroupFlag=" + CriteriaType.ToString(), EpisodeID);
                        Common.InsertQueue(39, data);
                    }
                }
            }
            return ret;
        }

        private void dgvTasks_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// Each filter change reruns ResetView, but only while Init is true; PopulateTasks and
        /// ResetView hold it false while they bind.
        /// </summary>
        private void cmbShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Init)
            {
                ResetView();
            }
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Init)
            {
                ResetView();
            }
        }

        private void cmbOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Init)
            {
                ResetView();
            }
        }

        /// <summary>
        /// Prints the current filtered view with the four counts in the subtitle. When the grid has
        /// no rows, only a message is shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dgvTasks.RowCount > 0)
            {
                PrintDataGrid frm = new PrintDataGrid();
                frm.PrintTime = true;
                frm.Initialize(dgvTasks, (DataView)dgvTasks.DataSource, "Task Manager", "Total: " + lblTotal.Text + " Complete: " + lblComplete.Text + " Cancelled: " + lblCancelled.Text + " Incomplete: " + lblIncomplete.Text, string.Empty);
                frm.Show();
            }
            else
            {
                MessageBox.Show("There are no rows in the grid.");
            }
        }
    }
}
