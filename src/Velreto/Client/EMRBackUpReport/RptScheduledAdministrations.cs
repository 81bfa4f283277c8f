namespace Velreto.Client.EMRBackUpReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The RptScheduledAdministrations report RScheduledAdministrations fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class RptScheduledAdministrations : ReportClass
    {
        public RptScheduledAdministrations()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptScheduledAdministrations.rpt";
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
