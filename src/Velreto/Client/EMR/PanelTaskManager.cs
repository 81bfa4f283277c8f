using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The task manager as a menu page (nothing else hosts its pieces): the facility's task list,
    /// EMR.TaskListSelect under the user's TaskManagerFilter, shown by PanelTaskManagerTasks, which
    /// takes its shift list (dtShift) and its tasks (OrderTab, dtFilteredTasks) from that answer; the
    /// answer's workflow tasks and messages (Messages, listed as task type 99) are kept as a
    /// dsTaskManagerList. The bar starts what the pieces offer: Filter (frmTaskManagerFilter, whose
    /// FilterChanged loads the list again), Details (frmTaskManagerDetail of the chosen row's
    /// message), Complete, Cancel Task and Undo (the panel's CompleteRow, CancelRow and UndoRow of
    /// the chosen row) and Print List
    /// (MessageUtility.GetTaskManagerListReport of the listed messages under the filter).
    /// </summary>
    public class PanelTaskManager : CustomUserControl
    {
        private TaskManagerFilter filter = new TaskManagerFilter();
        private dsTaskManagerList list;
        private PanelTaskManagerTasks pnlTasks = new PanelTaskManagerTasks();
        private FlowLayoutPanel pnlButtons = new FlowLayoutPanel();

        public PanelTaskManager()
        {
            this.Name = "PanelTaskManager";
            this.Size = new Size(900, 640);
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.Height = 36;
            AddButton("btnFilter", "Filter...", btnFilter_Click);
            AddButton("btnDetails", "Details...", btnDetails_Click);
            AddButton("btnComplete", "Complete", btnComplete_Click);
            AddButton("btnCancelTask", "Cancel Task", btnCancelTask_Click);
            AddButton("btnUndo", "Undo", btnUndo_Click);
            AddButton("btnPrintList", "Print List", btnPrintList_Click);
            this.Controls.Add(pnlTasks);
            this.Controls.Add(pnlButtons);
        }

        private void AddButton(string Name, string Text, EventHandler Click)
        {
            VelretoButton button = new VelretoButton();
            button.Name = Name;
            button.Text = Text;
            button.Size = new Size(90, 28);
            button.Click += Click;
            pnlButtons.Controls.Add(button);
        }

        public void Initialize()
        {
            LoadTasks();
            // The panel's counters are hidden until its first load sets them. Mono lays out no hidden
            // control and keeps a label where it stood when its text was set, so the panel stays at
            // its own size for that load and fills the page after it (else the counters end up
            // below the page).
            pnlTasks.Dock = DockStyle.Fill;
            this.Visible = true;
        }

        /// <summary>
        /// Asked by the main window before it leaves the page; every change is sent when it is
        /// made, so nothing is left unsaved here.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        private static string Join(List<int> Values)
        {
            return string.Join(",", Values.ConvertAll(v => v.ToString()).ToArray());
        }

        private static string IDs(DataTable Users)
        {
            List<string> ids = new List<string>();
            foreach (DataRow dr in Users.Rows)
                ids.Add(dr["ID"].ToString());
            return string.Join(",", ids.ToArray());
        }

        private void LoadTasks()
        {
            Cursor.Current = Cursors.WaitCursor;
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet ds = new Velreto.Server.EMR().TaskListSelect(sc.UserID, "", filter.Status, sc.OrgUnitID, Join(filter.GetMessageTypes()),
                filter.UseCreateDate, filter.CreateBeginDate, filter.CreateEndDate, Join(filter.GetResidentStatusList()),
                filter.DischargeBeginDate != null || filter.DischargeEndDate != null, filter.DischargeBeginDate, filter.DischargeEndDate,
                filter.UseCompletionTracking, IDs(filter.GetCompletedUsersList()), filter.SelectAllRecipients, IDs(filter.GetRecipientData()), sc.GenerateKey());
            list = new dsTaskManagerList();
            list.Messages.Merge(ds.Tables["Messages"]);
            pnlTasks.PopulateTasks(ds, ds);
            Cursor.Current = Cursors.Default;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            frmTaskManagerFilter frm = new frmTaskManagerFilter();
            frm.Initialize(filter, new Velreto.Server.EMR().SelectRoleLeadsByUser(sc.OrgUnitID, sc.UserID, sc.GenerateKey()));
            frm.FilterChanged += delegate(object s, TaskManagerFilterChangedEventArgs args)
            {
                filter = args.Filter;
                LoadTasks();
            };
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            if (pnlTasks.dgvTasks.RowCount == 0)
                return;
            DataRowView task = (DataRowView)pnlTasks.dgvTasks.Rows[pnlTasks.CurrentRow].DataBoundItem;
            DataRow[] message = list.Messages.Select("EMRWFMessageID=" + Convert.ToInt32(task["EMRTaskScheduleID"]).ToString());
            if (Convert.ToInt32(task["TaskType"]) != 99 || message.Length == 0)
            {
                MessageBox.Show("Details are kept for the task list's workflow tasks and messages.");
                return;
            }
            frmTaskManagerDetail frm = new frmTaskManagerDetail();
            frm.Initialize((dsTaskManagerList.MessagesRow)message[0]);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
            if (frm.ActiveLink.Length > 0)
                Common.ProcessLink(frm.ActiveLink, frm.EpisodeID);
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            if (pnlTasks.dgvTasks.RowCount > 0)
                pnlTasks.CompleteRow();
        }

        private void btnCancelTask_Click(object sender, EventArgs e)
        {
            if (pnlTasks.dgvTasks.RowCount > 0)
                pnlTasks.CancelRow();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (pnlTasks.dgvTasks.RowCount > 0)
                pnlTasks.UndoRow();
        }

        private void btnPrintList_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<int> ids = new List<int>();
            foreach (dsTaskManagerList.MessagesRow row in list.Messages.Rows)
                ids.Add(row.EMRWFMessageID);
            rptTaskManagerList rpt = MessageUtility.GetTaskManagerListReport(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, filter, ids, list);
            frmViewReport frm = new frmViewReport();
            frm.Initialize(new string[] { "Task List" }, new ReportClass[] { rpt });
            Cursor.Current = Cursors.Default;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
        }
    }
}
