/*
 * Builds the "Resident" tab from its parts: a heading line, a Documents page holding a tree of
 * every document type in the chart, and a Tasks page with a read-only grid of scheduled tasks.
 * Below them sit a "Show empty types" box and a Tabs button. Initialize fills all three from one
 * EMRChartData. Add, edit and delete in the tree are forwarded through OnSetDocUpdate. The box and
 * the button raise OnShowEmptyUpdate and OnShowMultilineTab, and the box also stores its value in
 * the chart data first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The "Resident" tab of the resident chart (PanelChart): the resident's heading, every
    /// document of the chart by type (a document tree: add, edit, view...) and the resident's open
    /// tasks (SetNav("Tasks") brings them forward). A document change is handed to PanelChart
    /// through OnSetDocUpdate, which refreshes that type and this tab.
    /// </summary>
    public class PanelResidentChart : CustomUserControl
    {
        /// <summary>
        /// These delegates are nested in this class. The event args are passed on exactly as the
        /// tree or the control raised them.
        /// </summary>
        public delegate void SetDocUpdate(object InsidePanel, DocUpdateEventArgs UpdateArgs);
        public delegate void ShowEmptyUpdate(object InsidePanel, EventArgs ShowEmptyArgs);
        public delegate void ShowMultilineTab(object InsidePanel, EventArgs ShowMultilineTabArgs);
        public event SetDocUpdate OnSetDocUpdate;
        public event ShowEmptyUpdate OnShowEmptyUpdate;
        public event ShowMultilineTab OnShowMultilineTab;

        private Label lblResident;
        private TabControl tabResident;
        private ctlDocumentTree tree;
        private DataGridView dgvTasks;
        private CheckBox chkShowEmpty;
        private Button btnMultiline;
        private EMRChartData objChartData;
        /// <summary>
        /// Guards the check box handler while Initialize sets the box from the chart data.
        /// </summary>
        private bool mblnLoading = false;

        public PanelResidentChart()
        {
            lblResident = new Label();
            lblResident.Dock = DockStyle.Top;
            lblResident.Height = 28;
            lblResident.Font = new Font("Arial", 11F, FontStyle.Bold);
            tabResident = new TabControl();
            tabResident.Dock = DockStyle.Fill;
            TabPage tpDocs = new TabPage("Documents");
            tpDocs.Name = "Documents";
            tree = new ctlDocumentTree();
            tree.Dock = DockStyle.Fill;
            tree.AvailableActions = EMRDocumentTreeActions.ALL;
            tree.addMenuItem_Click += new DocUpdateEventHandler(tree_DocChanged);
            tree.editMenuItem_Click += new DocUpdateEventHandler(tree_DocChanged);
            // Unlike the category tab, this tree forwards delete too, so removing a document also
            // reaches OnSetDocUpdate.
            tree.deleteMenuItem_Click += new DocUpdateEventHandler(tree_DocChanged);
            tpDocs.Controls.Add(tree);
            TabPage tpTasks = new TabPage("Tasks");
            tpTasks.Name = "Tasks";
            dgvTasks = new DataGridView();
            dgvTasks.Dock = DockStyle.Fill;
            // The grid only shows tasks; the user cannot edit a row or add a blank one.
            dgvTasks.ReadOnly = true;
            dgvTasks.AllowUserToAddRows = false;
            dgvTasks.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            tpTasks.Controls.Add(dgvTasks);
            // The order in which the pages are added fixes their indexes: Documents is 0 and Tasks
            // is 1, which is what SetNav relies on.
            tabResident.TabPages.Add(tpDocs);
            tabResident.TabPages.Add(tpTasks);
            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            chkShowEmpty = new CheckBox();
            chkShowEmpty.Name = "chkShowEmpty";
            chkShowEmpty.Text = "Show empty types";
            chkShowEmpty.SetBounds(4, 8, 150, 22);
            chkShowEmpty.CheckedChanged += new EventHandler(chkShowEmpty_CheckedChanged);
            btnMultiline = new Button();
            btnMultiline.Name = "btnMultiline";
            btnMultiline.Text = "Tabs";
            btnMultiline.SetBounds(160, 4, 100, 28);
            btnMultiline.Click += delegate(object s, EventArgs e) { if (OnShowMultilineTab != null) OnShowMultilineTab(this, e); };
            pnlButtons.Controls.Add(chkShowEmpty);
            pnlButtons.Controls.Add(btnMultiline);
            // Add order sets the docking. The Fill tab control comes first, so the bottom buttons
            // and the top heading take their strips before it fills the middle.
            this.Controls.Add(tabResident);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(lblResident);
        }

        public void Initialize(EMRChartData ChartData)
        {
            objChartData = ChartData;
            ClientContext cc = ChartData.cc;
            // Built as "LastName, FirstName   MR#: number   unit room-bed", with three spaces
            // between the parts; an empty field just leaves its place blank.
            lblResident.Text = cc.LastName + ", " + cc.FirstName + "   MR#: " + cc.MedicalRecordNumber + "   " + cc.LocationUnit + " " + cc.LocationRoom + "-" + cc.LocationBed;
            mblnLoading = true;
            chkShowEmpty.Checked = ChartData.ShowEmpty == 1;
            mblnLoading = false;
            List<int> types = new List<int>();
            // Every document type in the chart's data set is passed as the filter, so the tree
            // lists all of them.
            foreach (DataRow dr in ChartData.dsData.Tables["xEMRDocumentType"].Rows)
            {
                types.Add(Convert.ToInt32(dr["xEMRDocumentTypeID"]));
            }
            tree.BuildTree(ChartData, ctlDocumentTree.TreeFilter.byDocumentType, types);
            // The grid is bound only when task data exists and holds a TaskSchedule table;
            // otherwise it is not touched here.
            if (ChartData.dsTaskData != null && ChartData.dsTaskData.Tables.Contains("TaskSchedule"))
            {
                // Rows with xEMRScheduleStatusID of 10 or more are left out, and the rest are
                // sorted by TaskDate. The view reads the live table, so later row changes show
                // without rebinding.
                dgvTasks.DataSource = new DataView(ChartData.dsTaskData.Tables["TaskSchedule"], "xEMRScheduleStatusID < 10", "TaskDate", DataViewRowState.CurrentRows);
            }
        }

        /// <summary>No field of this tab is edited in place, so leaving it never loses changes.</summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>"Tasks" brings the task list forward; anything else the documents.</summary>
        public void SetNav(string Link)
        {
            // The match is exact and case-sensitive: "tasks" or any other string shows Documents.
            tabResident.SelectedIndex = Link == "Tasks" ? 1 : 0;
        }

        private void tree_DocChanged(object InsidePanel, DocUpdateEventArgs UpdateArgs)
        {
            if (OnSetDocUpdate != null)
            {
                OnSetDocUpdate(this, UpdateArgs);
            }
        }

        private void chkShowEmpty_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early while Initialize sets the box or before any chart is loaded, so
            // neither writes the flag back.
            if (mblnLoading || objChartData == null)
            {
                return;
            }
            // Stored as 1 or 0 before the event is raised, so the handler sees the new value.
            objChartData.SetShowEmpty(chkShowEmpty.Checked ? 1 : 0);
            if (OnShowEmptyUpdate != null)
            {
                OnShowEmptyUpdate(this, e);
            }
        }
    }
}
