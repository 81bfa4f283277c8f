namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The RptPhysicianSignature report RPhysicianSignature fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class RptPhysicianSignature : ReportClass
    {
        public RptPhysicianSignature()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptPhysicianSignature.rpt";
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
