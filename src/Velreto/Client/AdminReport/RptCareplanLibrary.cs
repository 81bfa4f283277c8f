namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the care plan library report (RCareplanLibrary): the report shows the data set it is given.
    /// </summary>
    public class RptCareplanLibrary : ReportClass
    {
        public RptCareplanLibrary()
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
                return "RptCareplanLibrary.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptCareplanLibrary.rpt";
            }
            set
            {
            }
        }
    }
}
