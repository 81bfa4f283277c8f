/*
 * Static entry points for MDS dashboards. They check whether any dashboard is assigned to the
 * given MDS section IDs and open a dashboard window for those sections with an effective date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Client.Dashboard;
using System.Xml.XPath;

namespace Velreto.Client.MDS3
{
    public class MDSDashboardHelper
    {
        public static bool HasDashboards(List<Int32> ints)
        {
            return DashboardHelper.GetDashboardIds(DashboardAssignmentSection.MDS, ints.ToArray()).Count > 0;
        }

        public static void ShowMDSDashboard(List<Int32> ints, DateTime pdtEffectiveDate)
        {
            frmDashboard frm = new frmDashboard();
            frm.Initialize(DashboardAssignmentSection.MDS, ints.ToArray(), pdtEffectiveDate);
            frm.Show();
        }

        public static void ShowMDSDashboard(int section,DateTime pdtEffectiveDate)
        {
            // The single section ID is wrapped in a one-element list and passed to the list
            // overload.
            ShowMDSDashboard(new List<Int32>(new Int32[] { section }), pdtEffectiveDate);
        }
    }
}
