using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Dashboard
{
    /// <summary>
    /// A window showing the dashboards assigned to a section (DashboardPanel fills it): a
    /// facility dashboard from the main window's Dashboards menu (titled after the menu item, so
    /// the menu finds and reuses the open window), or the MDS dashboards of an assessment.
    /// </summary>
    public class frmDashboard : Form
    {
        private DashboardPanel pnlDashboard;

        public frmDashboard()
        {
            pnlDashboard = new DashboardPanel();
            pnlDashboard.Dock = DockStyle.Fill;
            this.Controls.Add(pnlDashboard);
            this.ClientSize = new Size(900, 650);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Digital Dashboard";
        }

        public void Initialize(DashboardAssignmentSection section, int subsection, string title)
        {
            this.Text = title;
            pnlDashboard.Initialize(section, subsection);
        }

        public void Initialize(DashboardAssignmentSection section, int[] subsections, DateTime pdtEffectiveDate)
        {
            pnlDashboard.Initialize(section, subsections, pdtEffectiveDate);
        }

        /// <summary>A popped-out window showing the given dashboards (DashboardPanel.PopupDashboard).</summary>
        public void Initialize(List<string> dashboardIDs)
        {
            pnlDashboard.Initialize(dashboardIDs, true);
        }
    }
}
