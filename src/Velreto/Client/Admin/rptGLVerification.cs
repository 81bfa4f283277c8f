namespace Velreto.Client.Admin
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// GL mapping verification report that PanelGLVerification shows: the data set of
    /// Maintenance.GLMappingVerification with the facility, report name and number, and user.
    /// </summary>
    public class rptGLVerification : ReportClass
    {
        public rptGLVerification()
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
                return "rptGLVerification.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.Admin.rptGLVerification.rpt";
            }
            set
            {
            }
        }
    }
}
