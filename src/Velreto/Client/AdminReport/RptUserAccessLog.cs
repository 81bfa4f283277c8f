namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the user access log report (RUserAccessLog, CachedRptUserAccessLog): the report shows the data set it is given.
    /// </summary>
    public class RptUserAccessLog : ReportClass
    {
        public RptUserAccessLog()
        {
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "RptUserAccessLog.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptUserAccessLog.rpt";
            }
            set
            {
            }
        }
    }
}
