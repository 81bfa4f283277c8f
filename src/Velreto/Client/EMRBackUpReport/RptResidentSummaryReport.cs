namespace Velreto.Client.EMRBackUpReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The RptResidentSummaryReport report RResidentSummaryReport fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class RptResidentSummaryReport : ReportClass
    {
        public RptResidentSummaryReport()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptResidentSummaryReport.rpt";
            }
            set
            {
            }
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
    }
}
