using System;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Dashboard.Admin
{
    /// <summary>
    /// Dashboard page editing (EMR menu): the dashboard chosen from the list is shown in admin
    /// mode and its current page opened in PageAdmin; the page PageAdmin saves is stored with the
    /// dashboard (EMRDashboardSave), which is read back (GetEMRDashboard) and shown.
    /// </summary>
    public class DashboardAdmin : CustomUserControl
    {
        private Dashboard dashboard;

        public void Initialize()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            dsDashboard dashboards = new dsDashboard();
            dashboards.EMRDashboard.Merge(new Velreto.Server.EMR().GetEMRDashboardList(sc.GenerateKey()).Tables[0]);
            frmDashboardList list = new frmDashboardList();
            list.Initialize(dashboards);
            list.DashboardSelected += delegate(object sender, DashboardSelectedEventArgs e) { ShowDashboard(e.DashboardID); };
            if (list.ShowDialog(ParentForm) != DialogResult.OK || dashboard.CurrentPage == null) return;

            PageAdmin admin = new PageAdmin();
            admin.PageUpdated += new EventHandler<PageChangedEventArgs>(admin_PageUpdated);
            admin.Initialize(dashboard.CurrentPage);
            admin.StartPosition = FormStartPosition.CenterParent;
            admin.ShowDialog(ParentForm);
        }

        /// <summary>The main window asks before leaving the page; edits are made and saved in its dialogs, so none is pending.</summary>
        public bool CheckEditMode()
        {
            return false;
        }

        private void ShowDashboard(int id)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            dsDashboard read = new dsDashboard();
            read.EMRDashboard.Merge(new Velreto.Server.EMR().GetEMRDashboard(id, sc.GenerateKey()).Tables[0]);
            Controls.Clear();
            dashboard = new Dashboard();
            dashboard.Dock = DockStyle.Fill;
            Controls.Add(dashboard);
            dashboard.Initialize(read.EMRDashboard[0], true, false);
        }

        private void admin_PageUpdated(object sender, PageChangedEventArgs e)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.EMR server = new Velreto.Server.EMR();
            dashboard.Pages[e.Index] = e.Page;
            server.EMRDashboardSave(dashboard.ID, dashboard.DisplayName, dashboard.SecurityName, dashboard.RecordStatus, dashboard.Description, dashboard.GetPageDefinitions(), sc.GenerateKey());
            // The Dashboards menu reads the dashboards from the cache.
            DashboardHelper.VerifyDashboardCache();
            Cache.SetCacheObject("EMRDashboard", server.GetEMRDashboardList(sc.GenerateKey()));
            ShowDashboard(dashboard.ID);
        }
    }
}
