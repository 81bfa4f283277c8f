/*
 * Loads a unit's task schedules, status records and workflow messages from the server, turns
 * recurring schedules into dated occurrences, and shows the occurrences for one of three shift
 * windows as a stack of hour-grouped item controls in a scrolling panel. Initialize must run
 * first: it fetches the server data, keeps one status row per schedule and date, then
 * RefreshLocalTaskData builds the flat TaskSchedule table that RebuildControls reads. ResetShift
 * only rebuilds from that table. When an item raises an update or cancel event, the handler loads
 * the resident's chart data, opens the matching dialog and writes the new status. UpdateTaskStatus
 * then recomputes the item's shown status and the totals reported through OnUpdateCounts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using Velreto.Client.Common;
using Velreto.Client.EMR;
using Velreto.Client.EMRSecurity;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;

namespace Velreto.Client.EMROrders
{
    public partial class PanelTaskPlanner : CustomUserControl
    {
        /// <summary>
        /// Signature of OnUpdateCounts. UpdateCounts raises it with this control as the sender and
        /// an empty EventArgs.
        /// </summary>
        public delegate void UpdateCountsHandler(object ControlField, EventArgs UpdateArgs);

        /// <summary>
        /// Filled by Initialize. This control reads its ShiftInfo, EMRTaskSchedule, EMRTaskStatus
        /// and EMRWFMessage tables. EMRTaskStatus is trimmed and keyed in Initialize before
        /// ProcessAppointment searches it.
        /// </summary>
        private DataSet dsTaskServerData;       //Contains server data
        /// <summary>
        /// Rebuilt from scratch by RefreshLocalTaskData. It holds TaskSchedule, with one row per
        /// task occurrence or message, and a copy of ShiftInfo.
        /// </summary>
        private DataSet dsTaskData;             //Contains condensed task data

        /// <summary>
        /// Step used by the scroll buttons. RebuildControls raises it to the tallest item height
        /// plus 10 among items created inside its loop, and it never shrinks.
        /// </summary>
        private int mintDetailCtlHeight = 10;

        /// <summary>
        /// Maps EpisodeID to a loaded EMRChartData, so a resident's chart loads only once per
        /// Initialize. Initialize clears it, and the medication form receives it by ref.
        /// </summary>
        private Hashtable htChartData = new Hashtable();

        /// <summary>
        /// RebuildControls treats any value other than 0 or 2 as the current shift.
        /// </summary>
        public int ShiftIndex = 1;      //0-Prior, 1-This, 2-Next

        /// <summary>
        /// RebuildControls sets all four counters. UpdateCounts recomputes TotalTasks,
        /// CompleteTasks and PercentComplete from the live items but leaves PriorTasks as it was.
        /// </summary>
        public int TotalTasks;
        public int CompleteTasks;
        public int PriorTasks;
        public int PercentComplete;

        /// <summary>
        /// Bounds of the shown shift window, set by RebuildControls. UpdateTaskStatus reuses them
        /// so a changed task is classified the same way it was when first drawn.
        /// </summary>
        DateTime dtFirst = DateTime.MinValue;
        DateTime dtLast = DateTime.MaxValue;

        /// <summary>
        /// Taken from the cache in Initialize. RefreshLocalTaskData reads its EpisodeEnd, so
        /// Initialize must run before any data refresh.
        /// </summary>
        ClientContext cContext;

        public event UpdateCountsHandler OnUpdateCounts;

        #region Initialization and control methods

        /// <summary>
        /// Builds only the designer controls. No data is loaded until Initialize runs.
        /// </summary>
        public PanelTaskPlanner()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes AllGroups and UnitID to the server select, together with the user ID, org unit
        /// and key from the cached security context. It then resets the chart cache, and ShiftIndex
        /// returns to the current shift.
        /// </summary>
        public void Initialize(int AllGroups, int UnitID)
        {
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            htChartData.Clear();
            ShiftIndex = 1;
            Velreto.Server.EMROrder objOrder = new Velreto.Server.EMROrder();

            dsTaskServerData = objOrder.TaskPlannerSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, AllGroups, UnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            DateTime dtPriorStatusDt = DateTime.MinValue;
            int intPriorStatusID = int.MinValue;

            // Sorted ascending by schedule ID, task date and status date. Walking backwards
            // therefore meets the latest status date of each schedule and date pair first.
            DataView dvStatus = new DataView(dsTaskServerData.Tables["EMRTaskStatus"], "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);

            // Each row whose schedule ID and task date match the row visited just before it is
            // removed, because that earlier-visited row has the later StatusDate. Example: rows
            // (5, 08:00, status at 07:55) and (5, 08:00, status at 08:10). The 08:10 row is kept
            // and the 07:55 row is removed. Going downward means a removal never shifts the
            // indexes still to be visited.
            for (int i = dvStatus.Count - 1; i >= 0; i--)
            {
                if ((int)dvStatus[i]["EMRTaskScheduleID"] == intPriorStatusID && (DateTime)dvStatus[i]["TaskDate"] == dtPriorStatusDt)
                {
                    dsTaskServerData.Tables["EMRTaskStatus"].Rows.Remove(dvStatus[i].Row);
                }

                intPriorStatusID = (int)dvStatus[i]["EMRTaskScheduleID"];
                dtPriorStatusDt = (DateTime)dvStatus[i]["TaskDate"];
            }

            // The key on schedule ID and task date lets ProcessAppointment use Rows.Find. Setting
            // it throws if a pair still occurred twice, which is why the trimming loop must run
            // first.
            dsTaskServerData.Tables["EMRTaskStatus"].PrimaryKey = new DataColumn[] { dsTaskServerData.Tables["EMRTaskStatus"].Columns["EMRTaskScheduleID"], dsTaskServerData.Tables["EMRTaskStatus"].Columns["TaskDate"] };

            // Needs cContext and the keyed status table set above.
            RefreshLocalTaskData();
            // Opened from the menu, nothing else builds the current shift's hours; the main window
            // hides a page when the user leaves it and reuses it on the next visit.
            RebuildControls();
            this.Visible = true;

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// FormStart asks every page before leaving it; the planner saves each task as it is worked.
        /// </summary>
        public bool CheckEditMode()
        {
            // Always returns false.
            return false;
        }
        /// <summary>
        /// Switches the window and redraws from the already loaded dsTaskData, without calling the
        /// server.
        /// </summary>
        public void ResetShift(int ShiftIndex)
        {
            this.ShiftIndex = ShiftIndex;
            RebuildControls();
        }
        /// <summary>
        /// Returns the first row of the ShiftInfo copy, so it requires Initialize to have run.
        /// </summary>
        public DataRow GetShiftRow()
        {
            return dsTaskData.Tables["ShiftInfo"].Rows[0];
        }
        /// <summary>
        /// Empties the panel and picks the window from ShiftInfo by ShiftIndex. It then walks
        /// TaskSchedule in date order and gathers consecutive rows with the same hour label into
        /// one CtrlTaskPlannerItem, while tallying the counters. It reads only dsTaskData and never
        /// raises OnUpdateCounts; callers read the counter fields after it returns.
        /// </summary>
        public void RebuildControls()
        {
            Cursor.Current = Cursors.WaitCursor;

            //Remove all controls
            for (int i = panel1.Controls.Count; i > 0; i--)
            {
                // Each pass takes index 0 and disposes it, once per control counted at the start.
                // Errors are swallowed, and the Clear below removes anything left.
                try
                {
                    Control objDetail = panel1.Controls[0];
                    panel1.Controls.Remove(objDetail);
                    objDetail.Dispose();
                }
                catch { }
            }
            panel1.Controls.Clear();

            panel1.SuspendLayout();

            // PriorTasks is reset only here, not in UpdateCounts.
            TotalTasks = 0;
            CompleteTasks = 0;
            PriorTasks = 0;
            PercentComplete = 0;

            //Control variables
            DateTime dtCurrent = DateTime.Now + Cache.tsOffset;
            dtFirst = DateTime.MinValue;
            dtLast = DateTime.MaxValue;

            // Window by ShiftIndex: 0 runs from PriorShiftDate to ThisShiftDate, 2 from
            // NextShiftDate to LastDate, and anything else from ThisShiftDate to NextShiftDate.
            // The end is exclusive.
            DataRow drShift = dsTaskData.Tables["ShiftInfo"].Rows[0];
            if (ShiftIndex == 0)
            {
                dtFirst = DateTime.Parse(drShift["PriorShiftDate"].ToString());
                dtLast = DateTime.Parse(drShift["ThisShiftDate"].ToString());
            }
            else if (ShiftIndex == 2)
            {
                dtFirst = DateTime.Parse(drShift["NextShiftDate"].ToString());
                dtLast = DateTime.Parse(drShift["LastDate"].ToString());
            }
            else
            {
                dtFirst = DateTime.Parse(drShift["ThisShiftDate"].ToString());
                dtLast = DateTime.Parse(drShift["NextShiftDate"].ToString());
            }

            // Grouping below depends on this date order, because a new item starts only when the
            // hour label changes from one row to the next.
            DataView dvSchedule = new DataView(dsTaskData.Tables["TaskSchedule"], "", "TaskDate", DataViewRowState.CurrentRows);

            int intRow = 0;
            // Reusable buffer for the current group. Each item gets a Copy, and then the buffer is
            // cleared for the next group.
            DataTable dtTasks = new DataTable("TaskTab");
            dtTasks.Columns.Add(new DataColumn("EpisodeText", typeof(string)));
            dtTasks.Columns.Add(new DataColumn("TimeText", typeof(string)));
            dtTasks.Columns.Add(new DataColumn("Description", typeof(string)));
            dtTasks.Columns.Add(new DataColumn("Status", typeof(int)));
            dtTasks.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
            dtTasks.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            dtTasks.Columns.Add(new DataColumn("Tasktype", typeof(int)));
            dtTasks.Columns.Add(new DataColumn("EMRTaskScheduleID", typeof(int)));
            dtTasks.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));

            int intRowCount = 0;

            // Stays empty until the first included row, so that row never flushes an empty group.
            string strPriorTimeText = "";
            string strTimeText = "";
            int intStatus = 0;

            #region Load item array
            //Load item array
            foreach (DataRowView drvSchedule in dvSchedule)
            {
                // Status as stored by ProcessAppointment or the message loop. A value of 0 means
                // no status was recorded.
                intStatus = (int)drvSchedule["xEMRScheduleStatusID"];

                DateTime dtTask = DateTime.Parse(drvSchedule["TaskDate"].ToString());

                // A row before dtLast is included if it still has status 0, even when it comes
                // before the window, or if it falls in the window from dtFirst up to dtLast.
                // Example with a window from 07:00 to 15:00: a 05:00 task with status 0 is shown,
                // a 05:00 task with a recorded status is skipped, and a 15:00 task is skipped.
                if ((intStatus == 0 && dtTask.CompareTo(dtLast) < 0) || (dtTask.CompareTo(dtLast) < 0 && dtTask.CompareTo(dtFirst) >= 0))
                {
                    #region Proceed
                    DateTime dtMark = DateTime.Parse(drvSchedule["DueDate"].ToString());

                    // Shown status codes: -2 marks an open task from before the window, and -1
                    // marks a status 0 task once the current time, shifted by Cache.tsOffset, has
                    // reached DueDate. Every other row keeps its stored status.
                    if (dtTask.CompareTo(dtFirst) < 0)
                    {
                        intStatus = -2;
                    }
                    else if (intStatus == 0 && dtCurrent.CompareTo(dtMark) >= 0)
                    {
                        intStatus = -1;
                    }

                    strTimeText = "";
                    if (intStatus == -2)
                    {
                        strTimeText = "Prior Shift";
                    }
                    else
                    {
                        // The label keeps only the hour, so 08:15 AM and 08:45 AM both fall under
                        // 08:00 AM. All rows from before the window share the Prior Shift label,
                        // and the date sort puts them first.
                        strTimeText = dtTask.ToString("hh:00 tt");
                    }

                    // A label change flushes the rows buffered under the previous label into a new
                    // item, before the current row joins the buffer.
                    if (strPriorTimeText.Length > 0 && strPriorTimeText != strTimeText)
                    {
                        #region New control
                        CtrlTaskPlannerItem ctrlItem = new CtrlTaskPlannerItem();
                        // Copy is needed because dtTasks is cleared a few lines later.
                        ctrlItem.Initialize(dtTasks.Copy(), strPriorTimeText);

                        panel1.Controls.Add(ctrlItem);

                        // The item is placed at its own height plus 10, times the number of items
                        // above it. Later height changes are corrected by cItem_Resize moving the
                        // items below.
                        ctrlItem.Location = new Point(0, (ctrlItem.Height + 10) * intRow);
                        ctrlItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                        ctrlItem.OnChangeSize += new CtrlTaskPlannerItem.SizeHandler(cItem_Resize);
                        ctrlItem.Width = panel1.Width;

                        ctrlItem.OnUpdateTask += new CtrlTaskPlannerItem.UpdateTaskHandler(cItem_OnUpdateTask);
                        ctrlItem.OnCancelTask += new CtrlTaskPlannerItem.CancelTaskHandler(cItem_OnCancelTask);

                        intRow++;
                        intRowCount = 0;
                        dtTasks.Clear();

                        mintDetailCtlHeight = Math.Max(mintDetailCtlHeight, ctrlItem.Height + 10);
                        #endregion
                    }

                    DataRow drRow = dtTasks.NewRow();
                    // Minute-precision time for the row itself, apart from the hour label of the
                    // group.
                    string strTaskTime = dtTask.ToString("hh:mm tt");

                    drRow["EpisodeText"] = drvSchedule["ResidentName"].ToString() + " - " + drvSchedule["Location"].ToString();
                    drRow["TimeText"] = strTaskTime;
                    drRow["Description"] = drvSchedule["Description"].ToString();
                    drRow["Status"] = intStatus;
                    drRow["EpisodeID"] = drvSchedule["EpisodeID"];
                    drRow["EMROrderID"] = drvSchedule["EMROrderID"];
                    drRow["Tasktype"] = drvSchedule["Tasktype"];
                    drRow["EMRTaskScheduleID"] = drvSchedule["EMRTaskScheduleID"];
                    drRow["TaskDate"] = dtTask;
                    dtTasks.Rows.Add(drRow);

                    // Rows in the window count toward TotalTasks, and those with a positive status
                    // also count as complete. Rows from before the window count only toward
                    // PriorTasks. Example: one prior row, one in-window row with status 2 and one
                    // overdue row give Total 2, Complete 1, Prior 1 and PercentComplete 50.
                    if (intStatus > -2)
                    {
                        TotalTasks++;

                        if (intStatus > 0)
                        {
                            CompleteTasks++;
                        }
                        else
                        {
                            intRowCount++;
                        }
                    }
                    else
                    {
                        intRowCount++;

                        PriorTasks++;
                    }

                    strPriorTimeText = strTimeText;
                    #endregion
                }
            }
            #endregion

            // The loop flushes only on a label change, so the last group is flushed here.
            if (dtTasks.Rows.Count > 0)
            {
                #region New Control
                CtrlTaskPlannerItem ctrlItem = new CtrlTaskPlannerItem();
                ctrlItem.Initialize(dtTasks.Copy(), strPriorTimeText);

                panel1.Controls.Add(ctrlItem);

                ctrlItem.Location = new Point(0, (ctrlItem.Height + 10) * intRow);
                ctrlItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                ctrlItem.OnChangeSize += new CtrlTaskPlannerItem.SizeHandler(cItem_Resize);
                ctrlItem.OnUpdateTask += new CtrlTaskPlannerItem.UpdateTaskHandler(cItem_OnUpdateTask);
                ctrlItem.OnCancelTask += new CtrlTaskPlannerItem.CancelTaskHandler(cItem_OnCancelTask);

                ctrlItem.Width = panel1.Width;
                intRow++;
                #endregion
            }

            panel1.ResumeLayout(false);
            panel1.PerformLayout();

            Cursor.Current = Cursors.Default;

            // Convert.ToInt32 rounds the decimal to the nearest integer, with halves going to the
            // even number. Example: 2 of 3 gives 66.67, which becomes 67. With no tasks the value
            // stays at the 0 set above.
            if (TotalTasks > 0)
            {
                PercentComplete = Convert.ToInt32((Convert.ToDecimal(CompleteTasks) / Convert.ToDecimal(TotalTasks)) * 100);
            }
        }
        #endregion
        #region Display events
        /// <summary>
        /// Finds the chart-data row for the cancelled occurrence and asks for a cancel reason. On
        /// OK it writes status 99 with that reason through the chart data, then refreshes the item
        /// and the totals.
        /// </summary>
        private void cItem_OnCancelTask(object ControlField, TaskUpdateEventArgs CancelArgs)
        {
            EMRChartData objChartData = null;

            // A cache hit skips both the loading and the wait indicator.
            if (htChartData.ContainsKey(CancelArgs.EpisodeID))
            {
                objChartData = (EMRChartData)htChartData[CancelArgs.EpisodeID];
            }
            else
            {
                // The wait indicator runs on its own thread while the chart loads on this thread.
                Thread objThread = new Thread(new ThreadStart(ChartStatusClass.ShowPleaseWait));
                objThread.Start();
                DateTime dtStart = DateTime.Now;

                //get task data
                ClientContext clCon = new ClientContext();
                clCon.Set(CancelArgs.EpisodeID, 1);

                objChartData = new EMRChartData(clCon);

                objChartData.UseFilter = 1;
                objChartData.UsePermRecord = 0;
                objChartData.ShowChild = 1;
                objChartData.ShowEmpty = 0;
                // Initialize followed by RefreshTaskData fills dsTaskData, which the Select below
                // reads.
                objChartData.Initialize(true);
                objChartData.RefreshTaskData();

                // Kept until the next Initialize clears the table, so later events for the same
                // episode reuse this object.
                htChartData.Add(CancelArgs.EpisodeID, objChartData);

                // Keeps the indicator visible for at least about one second.
                if ((DateTime.Now - dtStart).TotalSeconds < 1.0)
                {
                    Thread.Sleep(1000);
                }

                // Setting 1 asks the indicator to stop. The loop then waits in 250 ms steps for it
                // to reach 2, for at most 20 steps or 5 seconds, and the thread is aborted
                // afterwards either way.
                ChartStatusClass.StopThread = 1;

                for (int counter = 1; ChartStatusClass.StopThread < 2; counter++)
                {
                    Thread.Sleep(250);

                    if (counter == 20)
                    {
                        break;
                    }
                }

                objThread.Abort();
            }

            // An occurrence is matched by schedule ID, by task date to the minute as formatted
            // text, and by task type.
            DataRow[] drTask = objChartData.dsTaskData.Tables["TaskSchedule"].Select("EMRTaskScheduleID=" + CancelArgs.EMRTaskScheduleID.ToString() + " AND TaskDate='" + CancelArgs.TaskDate.ToString("MM/dd/yyyy hh:mm tt") + "' AND Tasktype=" + CancelArgs.Tasktype.ToString());

            // Without a match no dialog opens, and only a message is shown.
            if (drTask.GetLength(0) > 0)
            {
                frmCancelTask objCancel = new frmCancelTask();

                DataView dvCancelReason = new DataView(objChartData.dsTaskData.Tables["xEMRTaskCancelReason"], "", "ShortDesc", DataViewRowState.CurrentRows);

                objCancel.Initialize(dvCancelReason);
                objCancel.StartPosition = FormStartPosition.CenterParent;
                objCancel.ShowDialog(ParentForm);

                if (objCancel.DialogResult == DialogResult.OK)
                {
                    int intCancelID = objCancel.xEMRTaskCancelReasonID;

                    // TaskScheduleID from the chart row is the key UpdateTaskStatus writes to. It
                    // is a separate column from EMRTaskScheduleID.
                    int intTaskScheduleID = (int)drTask[0]["TaskScheduleID"];

                    objChartData.UpdateTaskStatus(intTaskScheduleID, 99, 0, 0, 0, intCancelID);

                    this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, CancelArgs, objChartData);
                }
            }
            else
            {
                MessageBox.Show("Unable to locate task in Resident Chart data.");
            }
        }
        /// <summary>
        /// Recomputes the counters from the live items' TotalItems and IncompleteItems rather than
        /// from the tables, then raises OnUpdateCounts. The cast relies on the panel holding only
        /// CtrlTaskPlannerItem controls, which is all RebuildControls adds.
        /// </summary>
        private void UpdateCounts()
        {
            TotalTasks = 0;
            CompleteTasks = 0;
            PercentComplete = 0;

            int intIncomplete = 0;

            foreach (CtrlTaskPlannerItem ctrlItem in panel1.Controls)
            {
                TotalTasks += ctrlItem.TotalItems;

                intIncomplete += ctrlItem.IncompleteItems;
            }

            // Example: 10 items in total with 3 incomplete gives 7 complete and 70 percent.
            CompleteTasks = TotalTasks - intIncomplete;

            if (TotalTasks > 0)
            {
                PercentComplete = Convert.ToInt32((Convert.ToDecimal(CompleteTasks) / Convert.ToDecimal(TotalTasks)) * 100);
            }

            if (OnUpdateCounts != null)
            {
                this.OnUpdateCounts(this, new EventArgs());
            }
        }
        /// <summary>
        /// Loads or reuses the episode's chart data in the same way as the cancel handler, finds
        /// the occurrence and records audit data. It then routes the task: medication, lab and
        /// MarMgmt order tasks open a round form; messages open the message detail; completed tasks
        /// offer a PRN cancel or a void; anything else is completed through its document criteria.
        /// </summary>
        private void cItem_OnUpdateTask(object ControlField, TaskUpdateEventArgs UpdateArgs)
        {
            EMRChartData objChartData = null;

            if (htChartData.ContainsKey(UpdateArgs.EpisodeID))
            {
                objChartData = (EMRChartData)htChartData[UpdateArgs.EpisodeID];
            }
            else
            {
                Thread objThread = new Thread(new ThreadStart(ChartStatusClass.ShowPleaseWait));
                objThread.Start();
                DateTime dtStart = DateTime.Now;

                //get task data
                ClientContext clCon = new ClientContext();
                clCon.Set(UpdateArgs.EpisodeID, 1);

                objChartData = new EMRChartData(clCon);

                objChartData.UseFilter = 1;
                objChartData.UsePermRecord = 0;
                objChartData.ShowChild = 1;
                objChartData.ShowEmpty = 0;
                objChartData.Initialize(true);
                objChartData.RefreshTaskData();

                htChartData.Add(UpdateArgs.EpisodeID, objChartData);

                if ((DateTime.Now - dtStart).TotalSeconds < 1.0)
                {
                    Thread.Sleep(1000);
                }

                ChartStatusClass.StopThread = 1;

                for (int counter = 1; ChartStatusClass.StopThread < 2; counter++)
                {
                    Thread.Sleep(250);

                    if (counter == 20)
                    {
                        break;
                    }
                }

                objThread.Abort();
            }

            DataRow[] drTask = objChartData.dsTaskData.Tables["TaskSchedule"].Select("EMRTaskScheduleID=" + UpdateArgs.EMRTaskScheduleID.ToString() + " AND TaskDate='" + UpdateArgs.TaskDate.ToString("MM/dd/yyyy hh:mm tt") + "' AND Tasktype=" + UpdateArgs.Tasktype.ToString());

            if (drTask.GetLength(0) > 0)
            {
                // Routing uses the chart data's stored status, not the shown status, so the -1 and
                // -2 markers never change which branch runs.
                int intStatus = (int)drTask[0]["xEMRScheduleStatusID"];

                int intTasktype = (int)drTask[0]["Tasktype"];
                int intEMRTaskScheduleID = (int)drTask[0]["EMRTaskScheduleID"];
                int intGeneralOrderType = (int)drTask[0]["GeneralOrderType"];

                int intTaskScheduleID = (int)drTask[0]["TaskScheduleID"];

                // Audit records are set before any dialog opens, whichever branch follows.
                TaskAudit.SetAuditRecords(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, UpdateArgs.EpisodeID, intEMRTaskScheduleID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, objChartData);

                #region Handle MAR or Lab
                if (intTasktype == (int)TaskType.Medication || intTasktype == (int)TaskType.Labs || (intTasktype == (int)TaskType.Order && intGeneralOrderType == (int)EMARecurType.MarMgmt))
                {
                    // One-row tables that carry the resident and order details into the round
                    // forms. The resident name is built as last name, comma, first name and middle
                    // name.
                    DataTable dtRes = new DataTable("ResTab");
                    dtRes.Columns.Add(new DataColumn("ResidentName", typeof(string)));
                    dtRes.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
                    dtRes.Columns.Add(new DataColumn("ResidentID", typeof(int)));

                    DataTable dtOrder = new DataTable("OrderInfo");
                    dtOrder.Columns.Add(new DataColumn("NextScheduleID", typeof(int)));
                    dtOrder.Columns.Add(new DataColumn("Description", typeof(string)));
                    dtOrder.Columns.Add(new DataColumn("NextSchedule", typeof(DateTime)));

                    DataRow drRes = dtRes.NewRow();
                    drRes["ResidentName"] = objChartData.cc.LastName + ", " + objChartData.cc.FirstName + " " + objChartData.cc.MiddleName;
                    drRes["ResidentNumber"] = objChartData.cc.ClientNumber;
                    drRes["ResidentID"] = objChartData.cc.ID;

                    dtRes.Rows.Add(drRes);

                    DataRow drOrder = dtOrder.NewRow();
                    // The order's next schedule is this occurrence: its EMRTaskScheduleID and its
                    // TaskDate.
                    drOrder["NextScheduleID"] = drTask[0]["EMRTaskScheduleID"];
                    drOrder["Description"] = drTask[0]["OrderDesc"].ToString();
                    drOrder["NextSchedule"] = drTask[0]["TaskDate"];

                    dtOrder.Rows.Add(drOrder);

                    Form objMAR;

                    // Only Medication opens the medication round form. Labs and the Order/MarMgmt
                    // case (a general lab order, as the task manager takes it) open
                    // frmLabRoundResidentComplete.
                    if (intTasktype == (int)TaskType.Medication)
                    {
                        // The medication form receives an empty view as its last argument.
                        DataView dsWaste = new DataView();

                        objMAR = new frmMedicationRoundResidentComplete();

                        ((frmMedicationRoundResidentComplete)objMAR).Initialize(drRes, objChartData.cc.EpisodeID, (int)drTask[0]["EMROrderID"], drOrder, ref htChartData, 0, 0, dsWaste);
                    }
                    else
                    {
                        objMAR = new frmLabRoundResidentComplete();

                        ((frmLabRoundResidentComplete)objMAR).Initialize((int)drTask[0]["EMROrderID"], drOrder);
                    }

                    objMAR.StartPosition = FormStartPosition.CenterParent;
                    objMAR.ShowDialog(ParentForm);

                    if (objMAR.DialogResult == DialogResult.OK)
                    {
                        // The chart task data is reloaded before UpdateTaskStatus so that the
                        // status lookup sees what the form saved.
                        objChartData.RefreshTaskData();

                        this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, UpdateArgs, objChartData);
                    }
                }
                #endregion
                #region Handle message
                else if (intTasktype == (int)TaskType.Message)
                {
                    frmMessageDetail objMessageDetail = new frmMessageDetail();
                    objMessageDetail.Initialize(intEMRTaskScheduleID);
                    objMessageDetail.StartPosition = FormStartPosition.CenterParent;
                    objMessageDetail.ShowDialog(ParentForm);

                    // A chosen link is opened through ProcessLink, and the handler returns without
                    // refreshing the item or the counts.
                    if (objMessageDetail.ActiveLink.Length > 0)
                    {
                        Velreto.Client.EMR.Common.ProcessLink(objMessageDetail.ActiveLink, objMessageDetail.EpisodeID);

                        return;
                    }
                    else if (objMessageDetail.RefreshInbox)
                    {
                        //Refresh task plan to pick up any status changes
                        objChartData.RefreshTaskData();

                        this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, UpdateArgs, objChartData);
                    }
                }
                #endregion
                #region Handle complete
                else if (intStatus > 0)
                {
                    // A positive stored status means the task is already done. A task with PRN_ID
                    // above 0 may be cancelled, and Yes sets NA with the chosen reason. Any other
                    // task may be voided, and Yes sets Incomplete with the void reason and notes.
                    if ((int)drTask[0]["PRN_ID"] > 0)
                    {
                        frmPRNCancel objCancel = new frmPRNCancel();
                        objCancel.Initialize(1, false);
                        objCancel.StartPosition = FormStartPosition.CenterParent;
                        objCancel.ShowDialog(ParentForm);

                        if (objCancel.DialogResult == DialogResult.Yes)
                        {
                            int intReasonID = objCancel.CancelReasonID;

                            objChartData.UpdateTaskStatus(((int)drTask[0]["TaskScheduleID"]), (int)EMRScheduleStatus.NA, 0, 0, 0, intReasonID);

                            this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, UpdateArgs, objChartData);
                        }
                    }
                    else
                    {
                        frmVoidAdministrations objVoid = new frmVoidAdministrations();
                        objVoid.Initialize((int)drTask[0]["EMRTaskScheduleID"], 1);
                        objVoid.StartPosition = FormStartPosition.CenterParent;
                        objVoid.ShowDialog(ParentForm);

                        if (objVoid.DialogResult == DialogResult.Yes)
                        {
                            int intVoidReasonID = objVoid.VoidReasonID;
                            string strNotes = objVoid.Notes;

                            objChartData.UpdateTaskStatus(((int)drTask[0]["TaskScheduleID"]), (int)EMRScheduleStatus.Incomplete, 0, 0, 0, intVoidReasonID, strNotes);

                            this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, UpdateArgs, objChartData);
                        }
                    }
                }
                #endregion
                else
                {
                    // Criteria rows for this TaskScheduleID, sorted by Criteria. Their count
                    // decides the path: none gives a plain completion dialog that sets Complete,
                    // one opens its document directly, and more opens a picker first.
                    DataRow[] drCrit = objChartData.dsTaskData.Tables["TaskCriteria"].Select("TaskScheduleID=" + intTaskScheduleID.ToString(), "Criteria");

                    if (drCrit.GetLength(0) == 0)
                    {
                        frmCompleteTask objComplete = new frmCompleteTask();
                        objComplete.Initialize((int)drTask[0]["xEMRScheduleStatusID"]);
                        objComplete.StartPosition = FormStartPosition.CenterParent;
                        objComplete.ShowDialog(ParentForm);

                        if (objComplete.DialogResult == DialogResult.OK)
                        {
                            objChartData.UpdateTaskStatus(((int)drTask[0]["TaskScheduleID"]), (int)EMRScheduleStatus.Complete, 0, 0, 0, 0);

                            this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, UpdateArgs, objChartData);
                        }
                    }
                    else if (drCrit.GetLength(0) == 1)
                    {
                        // OpenDocument returns true only when a document was saved.
                        if (OpenDocument(drCrit[0], objChartData) == true)
                        {
                            this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, UpdateArgs, objChartData);
                        }
                    }
                    else
                    {
                        frmTaskCriteriaSelect objSelect = new frmTaskCriteriaSelect();
                        // A SingleCriteriaFlag of 1 is passed to the picker as true.
                        objSelect.Initialize(drCrit, ((int)drTask[0]["SingleCriteriaFlag"] == 1));
                        objSelect.StartPosition = FormStartPosition.CenterParent;
                        objSelect.ShowDialog(ParentForm);

                        if (objSelect.DialogResult == DialogResult.OK)
                        {
                            DataRow drResult = objSelect.drResult;

                            if (OpenDocument(drResult, objChartData) == true)
                            {
                                this.UpdateTaskStatus((CtrlTaskPlannerItem)ControlField, UpdateArgs, objChartData);

                                //Test if task did not close
                                intStatus = (int)drTask[0]["xEMRScheduleStatusID"];

                                if (intStatus == (int)EMRScheduleStatus.Incomplete)
                                {
                                    cItem_OnUpdateTask(ControlField, UpdateArgs);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Unable to locate task in Resident Chart data.");
            }
        }
        /// <summary>
        /// Finds the occurrence in the chart data and applies the same window rules as
        /// RebuildControls, using the stored dtFirst and dtLast. It passes the result to both the
        /// task control and the item, then recounts. A missing row is reported to the item as -999.
        /// </summary>
        private void UpdateTaskStatus(CtrlTaskPlannerItem objItem, TaskUpdateEventArgs Args, EMRChartData objChartData)
        {
            DataRow[] drSched = objChartData.dsTaskData.Tables["TaskSchedule"].Select("EMRTaskScheduleID=" + Args.EMRTaskScheduleID.ToString() + " AND TaskDate='" + Args.TaskDate.ToString("MM/dd/yyyy hh:mm tt") + "' AND Tasktype=" + Args.Tasktype.ToString());

            DateTime dtCurrent = DateTime.Now + Cache.tsOffset;

            if (drSched.GetLength(0) > 0)
            {
                DataRow drTask = drSched[0];

                int intStatus = (int)drTask["xEMRScheduleStatusID"];

                DateTime dtTask = DateTime.Parse(drTask["TaskDate"].ToString());

                // A task outside the window keeps its raw status, just as it would have been
                // skipped or left unchanged when the panel was drawn.
                if ((intStatus == 0 && dtTask.CompareTo(dtLast) < 0) || (dtTask.CompareTo(dtLast) < 0 && dtTask.CompareTo(dtFirst) >= 0))
                {
                    DateTime dtMark = DateTime.Parse(drTask["DueDate"].ToString());

                    if (dtTask.CompareTo(dtFirst) < 0)
                    {
                        intStatus = -2;
                    }
                    else if (intStatus == 0 && dtCurrent.CompareTo(dtMark) >= 0)
                    {
                        intStatus = -1;
                    }
                }

                Args.TaskControl.UpdateTaskStatus(intStatus);
                objItem.UpdateItemStatus(Args.EMRTaskScheduleID, Args.Tasktype, Args.TaskDate, intStatus);
            }
            else
            {
                objItem.UpdateItemStatus(Args.EMRTaskScheduleID, Args.Tasktype, Args.TaskDate, -999);
            }

            UpdateCounts();
        }
        /// <summary>
        /// Asks the functional security check for the level on the criteria's document type or
        /// document group, chosen by CriteriaType. The document viewer opens only when that level
        /// is below EMRPermissionLevel.Create; otherwise a message is shown. It returns true when
        /// the viewer closes with a DocumentID above 0.
        /// </summary>
        private bool OpenDocument(DataRow drCrit, EMRChartData objChartData)
        {
            bool blnReturn = false;

            if (((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types", ((int)drCrit["CriteriaType"] == (int)EMR.CriteriaType.DocumentType ? "Document Type" : "Document Group"), drCrit["CriteriaID"].ToString(), "", "") < (int)EMRPermissionLevel.Create)
            {
                frmDocView objView = new frmDocView();
                objView.Initialize((int)drCrit["CriteriaID"], (int)drCrit["ProgressDocumentID"], (int)drCrit["CriteriaType"], 0, false, 0, objChartData, 0);
                objView.SetCriteria((int)drCrit["TaskScheduleID"], (int)drCrit["EMRTaskCriteriaID"]);
                objView.StartPosition = FormStartPosition.CenterParent;
                objView.ShowDialog(ParentForm);

                if (objView.DocumentID > 0)
                {
                    blnReturn = true;
                }
            }
            else
            {
                MessageBox.Show("You do not have security to complete the document required by this task.");
            }

            return blnReturn;
        }
        #endregion
        #region Window events
        /// <summary>
        /// Moves every control that follows the sender in child order by the sender's HeightChange,
        /// minus each control's AutoScrollOffset.Y. Child order matches the top-to-bottom order in
        /// which RebuildControls added the items. Example: if the second item grows by 40, the
        /// third and all later items move down 40.
        /// </summary>
        private void cItem_Resize(object sender, EventArgs e)
        {
            panel1.SuspendLayout();
        
            //Get offset
            int intLocation = panel1.Controls.GetChildIndex((Control)sender);
            int intChgHeight = ((CtrlTaskPlannerItem)sender).HeightChange;

            for (int i = intLocation + 1; i < panel1.Controls.Count; i++)
            {
                panel1.Controls[i].Location = new Point(0, panel1.Controls[i].Location.Y + intChgHeight - panel1.Controls[i].AutoScrollOffset.Y);
            }

            panel1.ResumeLayout(false);
            panel1.PerformLayout();
        }
        #endregion
        #region Data helper methods
        /// <summary>
        /// Rebuilds dsTaskData from the server tables. Recurring schedules are expanded between the
        /// shift FirstDate and LastDate, clipped by order dates and the episode end; one-off
        /// schedules use their StartDate; messages become Message rows. It needs cContext and the
        /// keyed status table from Initialize.
        /// </summary>
        public void RefreshLocalTaskData()
        {
            dsTaskData = new DataSet("TaskDS");

            DataTable dtSchedule = new DataTable("TaskSchedule");
            dtSchedule.Columns.Add(new DataColumn("EMRTaskScheduleID", typeof(int)));
            dtSchedule.Columns.Add(new DataColumn("Description", typeof(string)));
            dtSchedule.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));
            dtSchedule.Columns.Add(new DataColumn("xEMRScheduleStatusID", typeof(int)));
            dtSchedule.Columns.Add(new DataColumn("DueDate", typeof(DateTime)));
            dtSchedule.Columns.Add(new DataColumn("Tasktype", typeof(int)));
            dtSchedule.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            dtSchedule.Columns.Add(new DataColumn("ResidentName", typeof(string)));
            dtSchedule.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
            dtSchedule.Columns.Add(new DataColumn("Location", typeof(string)));

            dsTaskData.Tables.Add(dtSchedule);

            // The copy keeps the shift dates in dsTaskData for RebuildControls, GetShiftRow and
            // ProcessAppointment.
            dsTaskData.Tables.Add(dsTaskServerData.Tables["ShiftInfo"].Copy());

            #region Set task schedule
            //Get shift information
            DataRow drShift = dsTaskData.Tables["ShiftInfo"].Rows[0];

            //Cover shift
            DateTime dtEnd = DateTime.Parse(drShift["LastDate"].ToString());
            // The default range for recurring tasks runs from FirstDate to LastDate.
            DateTime dtStart = DateTime.Parse(drShift["FirstDate"].ToString());

            //Check for episode start/end and adjust
            DateTime dtEpisodeEnd = DateTime.MaxValue;

            // With no episode end the limit stays at DateTime.MaxValue, and no clipping happens.
            if (!cContext.EpisodeEnd.IsNull)
            {
                dtEpisodeEnd = cContext.EpisodeEnd.Value;
            }

            TaskRecurrence objRecur = new TaskRecurrence();

            //Load all tasks and their recurrences
            foreach (DataRow drTask in dsTaskServerData.Tables["EMRTaskSchedule"].Rows)
            {
                // A RecurrenceFlag of 1 means the schedule is expanded. Otherwise one occurrence
                // at StartDate is added, with no range or episode clipping.
                if ((int)drTask["RecurrenceFlag"] == 1)
                {
                    DateTime dtShiftStart = dtStart;
                    DateTime dtShiftEnd = dtEnd;

                    // Only tasks linked to an order are clipped. The start moves to the later of
                    // FirstDate and OrderBegin, and the end moves to the earlier of LastDate and
                    // OrderEnd. Example with a 06:00 to 22:00 range and an OrderBegin of 09:00:
                    // occurrences start from 09:00.
                    if ((int)drTask["EMROrderID"] > 0)
                    {
                        //Get less restrictive of order dates and task shift start
                        if (drTask["OrderBegin"] != DBNull.Value && DateTime.Parse(drTask["OrderBegin"].ToString()).CompareTo(dtShiftStart) > 0)
                        {
                            dtShiftStart = DateTime.Parse(drTask["OrderBegin"].ToString());
                        }

                        //Get less restrictive of order end and task shift end
                        if (drTask["OrderEnd"] != DBNull.Value && DateTime.Parse(drTask["OrderEnd"].ToString()).CompareTo(dtShiftEnd) < 0)
                        {
                            dtShiftEnd = DateTime.Parse(drTask["OrderEnd"].ToString());
                        }

                        //Test shift start and end date
                        if (dtShiftEnd.CompareTo(dtShiftStart) < 0)
                        {
                            // An order whose clipped end falls before its start adds nothing.
                            continue;
                        }
                    }
                    //Test for episode end and adjust
                    if (dtShiftEnd > dtEpisodeEnd)
                    {
                        dtShiftEnd = dtEpisodeEnd;
                    }

                    // Every date the recurrence string yields inside the range goes through
                    // ProcessAppointment, which may still drop it.
                    foreach (DateTime dtTaskDate in objRecur.GetOccurrences(dtShiftStart, dtShiftEnd, drTask["Recurrence"].ToString()))
                    {
                        //Appointment
                        ProcessAppointment(dtTaskDate, drTask);
                    }
                }
                else
                {
                    DateTime dtTaskDate = DateTime.Parse(drTask["StartDate"].ToString());

                    //Appointment
                    ProcessAppointment(dtTaskDate, drTask);
                }
            }

            // Each message becomes a Message row that stores the message ID in EMRTaskScheduleID.
            // A negative message Status maps to Complete, anything else to Incomplete, and both
            // dates are rounded by NearestTaskDate. EMROrderID is left unset.
            foreach (DataRow drMessage in dsTaskServerData.Tables["EMRWFMessage"].Rows)
            {
                DataRow drTask = dsTaskData.Tables["TaskSchedule"].NewRow();

                drTask["EMRTaskScheduleID"] = drMessage["EMRWFMessageID"];
                drTask["Description"] = drMessage["Subject"].ToString();
                drTask["TaskDate"] = NearestTaskDate(DateTime.Parse(drMessage["CreateDate"].ToString()));
                drTask["xEMRScheduleStatusID"] = ((int)drMessage["Status"] < 0 ? (int)EMRScheduleStatus.Complete : (int)EMRScheduleStatus.Incomplete);
                drTask["DueDate"] = NearestTaskDate(DateTime.Parse(drMessage["DueDate"].ToString()));
                drTask["Tasktype"] = (int)TaskType.Message;
                drTask["ResidentName"] = drMessage["ResidentName"];
                drTask["EpisodeID"] = drMessage["EpisodeID"];
                drTask["Location"] = drMessage["Location"];

                dsTaskData.Tables["TaskSchedule"].Rows.Add(drTask);
            }
            #endregion
        }
        /// <summary>
        /// Used for the TaskDate and DueDate of message rows. The date part is kept through the
        /// format and parse round trip.
        /// </summary>
        private DateTime NearestTaskDate(DateTime dtDate)
        {
            DateTime dtNearest = DateTime.MinValue;

            // Minutes below 30 are dropped to the hour, and otherwise the time is set to half
            // past. For example, 2:45 becomes 2:30, 2:10 becomes 2:00 and 2:30 stays 2:30. Seconds
            // are always dropped.
            if (dtDate.Minute < 30)
            {
                dtNearest = DateTime.Parse(dtDate.ToString("MM/dd/yyyy hh:00 tt"));
            }
            else
            {
                dtNearest = DateTime.Parse(dtDate.ToString("MM/dd/yyyy hh:30 tt"));
            }

            return dtNearest;
        }
        /// <summary>
        /// Looks up a recorded status for the occurrence, first by its exact time and then one hour
        /// later, with 0 when neither is found. The occurrence is added when its status is 0 or it
        /// falls on or after PriorShiftDate, so recorded occurrences older than the prior shift are
        /// dropped.
        /// </summary>
        private void ProcessAppointment(DateTime dtTaskDate, DataRow drTask)
        {
            DateTime dtShiftStart = DateTime.Parse(dsTaskData.Tables["ShiftInfo"].Rows[0]["PriorShiftDate"].ToString());

            // Rows.Find depends on the primary key set in Initialize.
            DataRow drStatus = dsTaskServerData.Tables["EMRTaskStatus"].Rows.Find(new object[] { (int)drTask["EMRTaskScheduleID"], dtTaskDate });

            if (drStatus == null)
            {
                drStatus = dsTaskServerData.Tables["EMRTaskStatus"].Rows.Find(new object[] { (int)drTask["EMRTaskScheduleID"], dtTaskDate.AddHours(1) });
            }

            int intStatus = 0;

            if (drStatus != null)
            {
                intStatus = (int)drStatus["xEMRScheduleStatusID"];
            }

            if (intStatus == 0 || dtTaskDate.CompareTo(dtShiftStart) >= 0)
            {
                // Due time is the occurrence's date combined with the clock time of DueTime.
                DateTime dtDueTime = DateTime.Parse(dtTaskDate.ToString("MM/dd/yyyy") + " " + DateTime.Parse(drTask["DueTime"].ToString()).ToString("hh:mm tt"));

                // A due time earlier than the occurrence moves to the next day. Example: an
                // occurrence at 10:00 PM with a DueTime of 02:00 AM is due at 02:00 AM the
                // following day.
                if (dtDueTime.CompareTo(dtTaskDate) < 0)
                {
                    dtDueTime = dtDueTime.AddDays(1);
                }
                DataRow drNew = dsTaskData.Tables["TaskSchedule"].NewRow();

                drNew["EMRTaskScheduleID"] = drTask["EMRTaskScheduleID"];
                drNew["Description"] = drTask["Description"].ToString();
                drNew["TaskDate"] = dtTaskDate;
                drNew["xEMRScheduleStatusID"] = intStatus;
                drNew["DueDate"] = dtDueTime;
                drNew["Tasktype"] = drTask["Tasktype"];
                drNew["EMROrderID"] = drTask["EMROrderID"];
                drNew["EpisodeID"] = drTask["EpisodeID"];
                drNew["Location"] = drTask["Location"].ToString();
                drNew["ResidentName"] = drTask["ResidentName"].ToString();

                dsTaskData.Tables["TaskSchedule"].Rows.Add(drNew);
            }
        }
        #endregion

        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            // AutoScrollPosition reads back negative, so negating Y gives the current offset. One
            // step is subtracted and the result is clamped at 0. Example: offset 300 and step 120
            // give 180.
            int intPanelScrollPosition = Math.Max(0, -panel1.AutoScrollPosition.Y - mintDetailCtlHeight);
            panel1.AutoScrollPosition = new Point(panel1.AutoScrollPosition.X, intPanelScrollPosition);
        }

        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            // Adds one step to the current offset, with no upper bound applied here.
            int intPanelScrollPosition = -panel1.AutoScrollPosition.Y + mintDetailCtlHeight;
            panel1.AutoScrollPosition = new Point(panel1.AutoScrollPosition.X, intPanelScrollPosition);
        }
    }
}
