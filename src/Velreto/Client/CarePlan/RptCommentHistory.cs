namespace Velreto.Client.CarePlan
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the Comment History report (CachedRptCommentHistory): the report shows the data set it is given.
    /// </summary>
    public class RptCommentHistory : ReportClass
    {
        public RptCommentHistory()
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
                return "RptCommentHistory.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CarePlan.RptCommentHistory.rpt";
            }
            set
            {
            }
        }
    }
}
