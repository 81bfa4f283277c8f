namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the workstation authorization report (RWorkstationAuthorization): the report shows the data set it is given.
    /// </summary>
    public class RptWorkstationAuthorization : ReportClass
    {
        public RptWorkstationAuthorization()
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
                return "RptWorkstationAuthorization.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptWorkstationAuthorization.rpt";
            }
            set
            {
            }
        }
    }
}
