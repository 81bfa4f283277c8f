/*
 * A user control that shows one or more dashboards for a section or an explicit ID list. Every
 * Initialize overload ends in the list-based Initialize, which refreshes cached context, builds or
 * reuses Dashboard controls in LoadDashboards, and puts the current one in pnlDash. With several
 * dashboards, pnlSelector and its combo let the user switch. mlstDashboards holds every Dashboard
 * built so far, matched by ID, so later loads reuse them. mblnIsLoading keeps the combo's change
 * handler from redrawing while LoadDashboards binds it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.EMRData;
using System.Data;
using Velreto.Client.Dashboard.Admin;

namespace Velreto.Client.Dashboard
{
    public partial class DashboardPanel : UserControl
    {
        #region Members

        /// <summary>
        /// A typed copy of the cached dashboard table, refilled by VerifyCache so filters run
        /// against current data.
        /// </summary>
        private dsDashboard dashboards = new dsDashboard();
        /// <summary>
        /// Dashboards created by this control, looked up by ID so each one is built only once
        /// across loads.
        /// </summary>
        private List<Dashboard> mlstDashboards = new List<Dashboard>();
        private DataSet dashAssignments;
        /// <summary>
        /// Active dashboard rows from the last LoadDashboards, sorted by DisplayName. The combo
        /// binds to this array and PopupDashboard reads from it.
        /// </summary>
        private dsDashboard.EMRDashboardRow[] marrDashRows;

        /// <summary>
        /// Facility, resident and unit come from the security and client contexts and are used as
        /// keys when checking the summary-data cache.
        /// </summary>
        private int facilityID;
        private int residentID;
        private int unitID;

        /// <summary>
        /// True while dashboards are being built, so combo selection changes only move
        /// CurrentDashboard and do not redraw.
        /// </summary>
        private bool mblnIsLoading = false;
        private bool mblnIsInitialized = false; // Resolves issue #5657 (user has undesirable behavior when trying to click on sections as the dynamic loading takes too long).
        private Dashboard CurrentDashboard;

        #endregion

        #region Properties

        // Resolves issue #5657 (user has undesirable behavior when trying to click on sections as the dynamic loading takes too long).
        public bool Initialized
        {
            get { return mblnIsInitialized; }
        }

        #endregion

        #region Constructors



        public DashboardPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods - Load Dashboards

        // This method verifies the dashboard cache will be accessed and set
        private void VerifyCache()
        {
            // The IDs are re-read on every call so the panel follows the current client context.
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            facilityID = sc.OrgUnitID;
            residentID = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;
            unitID = ((ClientContext)Cache.GetCacheObject("ClientContext")).UnitID;
            DashboardHelper.VerifyDashboardCache();

            dashAssignments = (DataSet)Cache.GetCacheObject("xEMRDashboardAssignments");

            // Clearing before Merge drops rows from an earlier load, so removed or changed
            // dashboards don't linger.
            dashboards.Clear();
            dashboards.EMRDashboard.Merge(((DataSet)Cache.GetCacheObject("EMRDashboard")).Tables[0]);
        }

        public void Initialize(DashboardAssignmentSection section, int subsection)
        {
            // DateTime.MinValue is the effective date every overload passes when none is given.
            Initialize(section, subsection, false, DateTime.MinValue);
        }
        public void Initialize(DashboardAssignmentSection section, int subsection, DateTime pdtEffectiveDate)
        {
            Initialize(section, subsection, false, pdtEffectiveDate);
        }
        public void Initialize(DashboardAssignmentSection section, int[] subsections)
        {
            Initialize(section, subsections, false, DateTime.MinValue);
        }
        public void Initialize(DashboardAssignmentSection section, int[] subsections, DateTime pdtEffectiveDate)
        {
            Initialize(section, subsections, false, pdtEffectiveDate);
        }
        public void Initialize(DashboardAssignmentSection section, int subsection, bool preload)
        {
            Initialize(section, new int[] { subsection }, preload, DateTime.MinValue);
        }
        public void Initialize(DashboardAssignmentSection section, int subsection, bool preload, DateTime pdtEffectiveDate)
        {
            Initialize(section, new int[] { subsection }, preload, pdtEffectiveDate);
        }
        public void Initialize(DashboardAssignmentSection section, int[] subsections, bool preload)
        {
            Initialize(section, subsections, preload, DateTime.MinValue);
        }
        /// <summary>
        /// Any failure, including the empty-result exception below, hides the panel and returns
        /// without rethrowing.
        /// </summary>
        public void Initialize(DashboardAssignmentSection section, int[] subsections, bool preload, DateTime pdtEffectiveDate)
        {
            try
            {
                VerifyCache();

                List<string> ds = DashboardHelper.GetDashboardIds(section, subsections);
                if (ds.Count == 0) throw new Exception("Permission denied, or there are no dashboards are assigned to this section. Please contact your system administrator.");
                Initialize(ds, preload, pdtEffectiveDate);
            }
            catch
            {
                Visible = false;
                return;
            }
        }

        // Function called by the other load methods
        public void Initialize(List<string> dashboardIDs, bool pblnPreload)
        {
            Initialize(dashboardIDs, pblnPreload, DateTime.MinValue);
        }
        /// <summary>
        /// Initialized is false for the whole load and becomes true only on success. If an
        /// exception occurs it stays false and the panel is hidden.
        /// </summary>
        public void Initialize(List<string> dashboardIDs, bool pblnPreload, DateTime pdtEffectiveDate)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                mblnIsInitialized = false; // Resolves issue #5657 (user has undesirable behavior when trying to click on sections as the dynamic loading takes too long).

                mblnIsLoading = true;
                pnlSelector.Visible = false;
                pnlDash.Controls.Clear();
                pnlDash.Visible = true;
                Visible = true;
                // Refresh makes the cleared, visible panel paint before the possibly slow build
                // starts.
                Refresh();

                SuspendLayout();
                // Without preload, dashboards are built lazily. With preload, the current one is
                // reloaded right away and, if the combo is bound, the rest as well.
                LoadDashboards(dashboardIDs, !pblnPreload, pdtEffectiveDate);
                ShowCurrentDashboard();
                mblnIsLoading = false;
                if (pblnPreload)
                {
                    CurrentDashboard.ReloadDashboard();
                    if (cboDashboardSelect.DataSource != null) LoadOtherDashboards(CurrentDashboard);
                }
                
                ResumeLayout(false);
                PerformLayout();
                mblnIsInitialized = true; // Resolves issue #5657 (user has undesirable behavior when trying to click on sections as the dynamic loading takes too long).
            }
            catch
            {
                Visible = false;
            }
            // The cursor is reset after both success and failure.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #region Dynamically Load Other Dashboards

        /// <summary>
        /// Reloads every dashboard listed in the combo except the given one. Failures are caught
        /// per item, so one bad dashboard, or an ID with no entry in mlstDashboards (Find returns
        /// null), does not stop the others.
        /// </summary>
        private void LoadOtherDashboards(Dashboard pdashCurrent)
        {
            if (cboDashboardSelect.DataSource != null)
            {
                for (int i = 0; i < cboDashboardSelect.Items.Count; i++)
                {
                    try
                    {
                        int id = ((dsDashboard.EMRDashboardRow)cboDashboardSelect.Items[i]).EMRDashboardID;
                        if (id != pdashCurrent.ID)
                            mlstDashboards.Find(delegate(Dashboard dash) { return dash.ID == id; }).ReloadDashboard();
                    }
                    catch
                    {}
                }
            }
        }

        #endregion

        /// <summary>
        /// The control is removed from pnlDash and added again, so only the current dashboard is
        /// shown and it fills the panel.
        /// </summary>
        private void ShowCurrentDashboard()
        {
            CurrentDashboard.Dock = DockStyle.Fill;
            CurrentDashboard.Visible = true;
            pnlDash.Controls.Clear();
            pnlDash.Controls.Add(CurrentDashboard);
            pnlDash.Visible = true;
            pnlDash.Refresh();
            Visible = true;
        }

        /// <summary>
        /// Reports whether every chart on the current dashboard's pages already has cached summary
        /// data for this resident, unit and facility. A page with no report IDs makes the result
        /// false. A dashboard with no pages counts as cached.
        /// </summary>
        private bool IsCached()
        {
            bool pblnCached = true;

            List<string> strChartIDs = new List<string>();

            foreach (Page pg in CurrentDashboard.Pages)
            {
                List<string> charts = pg.GetReportIDs();
                pblnCached &= !(charts.Count == 0);
                // strChartIDs skips repeat checks. For pages [1, 2] and [2], chart 2 is checked
                // once.
                foreach (string chart in charts)
                {
                    if (!(strChartIDs.Contains(chart)))
                    {
                        pblnCached &= SummaryData.CheckCache(Convert.ToInt32(chart), residentID, unitID, facilityID);
                        if (!(pblnCached)) return false; // If any are false return false
                    }
                    strChartIDs.Add(chart);
                }
            }

            bool x = pblnCached;
            return x;
        }

        /// <summary>
        /// Opens the same dashboards from the last load in a modal window. It does nothing when
        /// that load found no active rows.
        /// </summary>
        public void PopupDashboard()
        {
            if (marrDashRows.Length > 0)
            {
                List<string> ds = new List<string>();
                foreach (dsDashboard.EMRDashboardRow drow in marrDashRows) { ds.Add(drow.EMRDashboardID.ToString()); }

                frmDashboard pform = new frmDashboard();
                pform.Initialize(ds);
                pform.ShowDialog();
            }
        }

        #endregion

        #region Methods - UI Manipulation

        private void LoadDashboards(List<string> dashIds, bool lazy, DateTime pdtEffectiveDate)
        {
            VerifyCache();

            // IDs {"3", "7"} give "EMRDashboardID in (3,7) and RecordStatus >= 0", so inactive
            // dashboards are dropped even if they were requested.
            string filter = String.Format("EMRDashboardID in ({0}) and RecordStatus >= 0", String.Join(",", dashIds.ToArray()));
            marrDashRows = (dsDashboard.EMRDashboardRow[])dashboards.EMRDashboard.Select(filter, "DisplayName");

            pnlSelector.Visible = marrDashRows.Length > 1;

            // By default pnlDash sits below the selector strip. The single-dashboard branch moves
            // it up to the selector's top because the selector is hidden.
            pnlDash.Top = 33;
            if (marrDashRows.Length == 0)
            {
                if (CurrentDashboard != null) CurrentDashboard.Dock = DockStyle.Fill;
                Visible = false;
            }
            else if (marrDashRows.Length == 1)
            {
                // A Dashboard already in mlstDashboards with this ID is reused. Otherwise a new
                // one is built, initialized and added.
                int index = mlstDashboards.FindIndex(delegate(Dashboard dash) { return dash.ID == marrDashRows[0].EMRDashboardID; });
                if (CurrentDashboard == null || !(mlstDashboards.Contains(CurrentDashboard)) || index == -1)
                {
                    CurrentDashboard = new Dashboard();
                    CurrentDashboard.Dock = DockStyle.Fill;
                    if (CurrentDashboard.ID != marrDashRows[0].EMRDashboardID) CurrentDashboard.Pages.Clear();
                    CurrentDashboard.Initialize(marrDashRows[0], lazy, pdtEffectiveDate);
                    mlstDashboards.Add(CurrentDashboard);
                    ShowCurrentDashboard();

                }
                else if (index > -1) { CurrentDashboard = mlstDashboards[index]; }
                pnlDash.Top = pnlSelector.Top;
            }
            else if (marrDashRows.Length > 1)
            {
                cboDashboardSelect.DisplayMember = "DisplayName";
                cboDashboardSelect.ValueMember = "EMRDashboardID";
                // DisplayMember and ValueMember are set before DataSource so binding uses them at
                // once. Binding can raise SelectedIndexChanged, which may already set
                // CurrentDashboard to an existing dashboard for the first row.
                cboDashboardSelect.DataSource = marrDashRows;
                cboDashboardSelect.Visible = true;

                for (int i = 0; i < marrDashRows.Length; i++)
                {
                    dsDashboard.EMRDashboardRow dashRow = marrDashRows[i];

                    if (mlstDashboards.FindIndex(delegate(Dashboard dash) { return dash.ID == dashRow.EMRDashboardID; }) == -1)
                    {
                        Dashboard dash = new Dashboard();
                        dash.Dock = DockStyle.Fill;
                        dash.Initialize(dashRow, lazy, pdtEffectiveDate);
                        // Refreshing is hooked only in multi-dashboard mode. A refresh of one
                        // dashboard then reloads the others through dash_Refreshing.
                        dash.Refreshing += new EventHandler(dash_Refreshing);
                        mlstDashboards.Add(dash);

                        // The first row sorted by DisplayName becomes current only when it is
                        // newly built here. If it already existed, the combo handler has set
                        // CurrentDashboard during binding.
                        if (i == 0) // then just show the first one
                        {
                            CurrentDashboard = dash;
                            ShowCurrentDashboard();
                        }
                    }
                }
            }

            // pnlDash fills the rest of the control with a 3-pixel bottom margin. For a height of
            // 374 and Top 33 this gives 338.
            pnlDash.Height = this.Height - pnlDash.Top - 3;
        }

        #endregion

        #region Event Handlers (for switching dashboards)

        private void dash_Refreshing(object sender, EventArgs e)
        {
            LoadOtherDashboards((Dashboard)sender);
        }

        private void cboDashboardSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The count check makes sure the combo is bound to the current row array before its
            // items are read as dashboard rows.
            if (marrDashRows != null && marrDashRows.Length == cboDashboardSelect.Items.Count)
            {
                int index = cboDashboardSelect.SelectedIndex;
                if (index > -1)
                {
                    // Find returns null while the selected row's Dashboard has not been built yet.
                    // LoadDashboards then sets the current dashboard itself.
                    CurrentDashboard = mlstDashboards.Find(delegate(Dashboard d) { return d.ID == ((dsDashboard.EMRDashboardRow)cboDashboardSelect.SelectedItem).EMRDashboardID; });
                    if (!(mblnIsLoading)) ShowCurrentDashboard();
                }
            }
        }

        #endregion
    }
}
