namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the service pricing report (RServicePricingReport): the report shows the data set it is given.
    /// </summary>
    public class RptServicePricing1 : ReportClass
    {
        public RptServicePricing1()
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
                return "RptServicePricing1.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptServicePricing1.rpt";
            }
            set
            {
            }
        }
    }
}
