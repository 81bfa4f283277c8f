namespace Velreto.Client.Admin
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Import Ancillary Rates edit report that PanelImportPricingPost shows before posting:
    /// the rows of the processed import file.
    /// </summary>
    public class RptImportPricing : ReportClass
    {
        public RptImportPricing()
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
                return "RptImportPricing.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.Admin.RptImportPricing.rpt";
            }
            set
            {
            }
        }
    }
}
