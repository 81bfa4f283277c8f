namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptResidentManagerTaskByResident report RResidentManagerTaskByResident fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptResidentManagerTaskByResident : ReportClass
    {
        public rptResidentManagerTaskByResident()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptResidentManagerTaskByResident.rpt";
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
