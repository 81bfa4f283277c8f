namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the GL billing account mapping report (RGLBillingAccountMapping): the report shows the data set it is given.
    /// </summary>
    public class RptGLBillingAccountMapping : ReportClass
    {
        public RptGLBillingAccountMapping()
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
                return "RptGLBillingAccountMapping.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptGLBillingAccountMapping.rpt";
            }
            set
            {
            }
        }
    }
}
