namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The RptOrderRefills report ROrderRefills fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class RptOrderRefills : ReportClass
    {
        public RptOrderRefills()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptOrderRefills.rpt";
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
