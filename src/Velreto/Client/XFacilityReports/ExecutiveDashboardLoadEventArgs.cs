using System;
using System.Collections;

namespace Velreto.Client.XFacilityReports
{
    /// <summary>
    /// Carries the results frmExecutiveDashboardLoad fetched: one DataSet per facility, keyed as
    /// the section reads them back (the facility ID, or for the executive compare the ID followed
    /// by "A" for census and "B" for AR).
    /// </summary>
    public class ExecutiveDashboardLoadEventArgs : EventArgs
    {
        public Hashtable htResults;

        public ExecutiveDashboardLoadEventArgs(Hashtable results)
        {
            htResults = results;
        }
    }
}
