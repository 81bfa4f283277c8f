/*
 * Lets the user pick one dashboard from a dsDashboard. Initialize binds the list before the form
 * is shown, and the choice leaves the form only through the DashboardSelected event, raised just
 * before the form closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Dashboard
{
    /// <summary>
    /// Lists the dashboards that are not deleted (RecordStatus not negative), by name; Select (or a
    /// double-click) raises DashboardSelected with the chosen one and closes the list.
    /// </summary>
    public class frmDashboardList : Form
    {
        private ListBox lstDashboards;
        private Button btnSelect;
        private Button btnCancel;

        public event EventHandler<DashboardSelectedEventArgs> DashboardSelected;

        public frmDashboardList()
        {
            InitializeComponent();
        }

        public void Initialize(dsDashboard dashboards)
        {
            lstDashboards.DisplayMember = "DisplayName";
            lstDashboards.ValueMember = "EMRDashboardID";
            // A null RecordStatus counts as not deleted. The view sorts by DisplayName and follows
            // later changes to the table.
            lstDashboards.DataSource = new DataView(dashboards.EMRDashboard, "RecordStatus >= 0 OR RecordStatus IS NULL", "DisplayName", DataViewRowState.CurrentRows);
        }

        private void SelectDashboard()
        {
            DataRowView row = lstDashboards.SelectedItem as DataRowView;
            // With nothing selected, Select and double-click do nothing and the form stays open.
            if (row == null)
            {
                return;
            }
            if (DashboardSelected != null)
            {
                DashboardSelected(this, new DashboardSelectedEventArgs(Convert.ToInt32(row["EMRDashboardID"]), Convert.ToString(row["DisplayName"])));
            }
            // Set after the event, so handlers have run before the form closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lstDashboards = new ListBox();
            this.btnSelect = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstDashboards.Location = new Point(12, 12);
            this.lstDashboards.Size = new Size(260, 212);
            this.lstDashboards.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstDashboards.DoubleClick += delegate { SelectDashboard(); };
            this.btnSelect.Text = "Select";
            this.btnSelect.Location = new Point(116, 232);
            this.btnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSelect.Click += delegate { SelectDashboard(); };
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(197, 232);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnSelect;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 267);
            this.Controls.AddRange(new Control[] { this.lstDashboards, this.btnSelect, this.btnCancel });
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Dashboard";
            this.ResumeLayout(false);
        }
    }
}
