/*
 * Carries a dashboard's ID and display name from the dashboard list to the handler of its
 * selection. Both values are set once at construction and can only be read afterward.
 */
using System;

namespace Velreto.Client.Dashboard
{
    /// <summary>
    /// The dashboard picked in the dashboard list.
    /// </summary>
    public class DashboardSelectedEventArgs : EventArgs
    {
        private int _dashboardID;
        private string _dashboardName;

        public int DashboardID
        {
            get { return _dashboardID; }
        }

        public string DashboardName
        {
            get { return _dashboardName; }
        }

        public DashboardSelectedEventArgs(int dashboardID, string dashboardName)
        {
            _dashboardID = dashboardID;
            _dashboardName = dashboardName;
        }
    }
}
