namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the bed pricing report (RBedPricingReport): the report shows the data set it is given.
    /// </summary>
    public class rptBedPricing1 : ReportClass
    {
        public rptBedPricing1()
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
                return "rptBedPricing1.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.rptBedPricing1.rpt";
            }
            set
            {
            }
        }
    }
}
