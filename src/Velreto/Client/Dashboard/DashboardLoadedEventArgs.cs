using System;

namespace Velreto.Client.Dashboard
{
    /// <summary>
    /// EventArgs for DashboardLoaded
    /// </summary>
    public class DashboardLoadedEventArgs : EventArgs
    {
        /// <summary>
        /// Dashboard Getter
        /// </summary>
        private Dashboard _dash;
        /// <summary>
        /// Read-only; the dashboard is fixed by the constructor and never changes afterwards.
        /// </summary>
        public Dashboard Dashboard
        {
            get { return _dash; }
        }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="dash">Dashboard</param>
        public DashboardLoadedEventArgs(Dashboard dash)
        {
            // Stored as given, so a null dashboard reaches handlers unchecked.
            _dash = dash;
        }
    }

}
