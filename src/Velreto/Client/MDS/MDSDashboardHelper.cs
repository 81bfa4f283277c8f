using Velreto.Client.Dashboard;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
    /// <summary>
    /// Every member is static; the class holds no state of its own.
    /// </summary>
    public class MDSDashboardHelper
    {
        /// <summary>
        /// Determines if there are any dashboards associated with the provided sections
        /// </summary>
        /// <param name="ints">a list of section integers</param>
        /// <returns>true if there are 1 or more existing dashboard, false otherwise</returns>
        public static bool HasDashboards(List<int> ints)
        {
            bool hasDashboards = false;

            List<string> ids = new List<string>();

            // ints is copied to an array for the lookup; a null list throws here before any lookup
            // happens.
            ids = DashboardHelper.GetDashboardIds(DashboardAssignmentSection.MDS, ints.ToArray());

            hasDashboards = ids.Count > 0;

            return hasDashboards;
        }

        /// <summary>
        /// Show the MDS dashboard for the provided mds sections + effective date
        /// </summary>
        public static void ShowMDSDashboard(List<int> ints, DateTime pdtEffectiveDate)
        {
            //Show a dashboard that belongs to the section
            frmDashboard dash = new frmDashboard();
            dash.Initialize(DashboardAssignmentSection.MDS, ints.ToArray(), pdtEffectiveDate);
            // Show is modeless, so this returns at once and the caller keeps running while the
            // dashboard window stays open.
            dash.Show();
        }

        /// <summary>
        /// Convenience overload that wraps a single section in a one-item list so both paths share
        /// the same initialization.
        /// </summary>
        public static void ShowMDSDashboard(int section, DateTime pdtEffectiveDate)
        {
            List<int> ints = new List<int>();
            ints.Add(section);
            ShowMDSDashboard(ints, pdtEffectiveDate);
        }
    }
}
