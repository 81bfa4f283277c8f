namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptResidentManagerTask report RResidentManagerTask fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptResidentManagerTask : ReportClass
    {
        public rptResidentManagerTask()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptResidentManagerTask.rpt";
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
