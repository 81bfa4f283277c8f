namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptResidentAssignment report RResidentAssignment fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptResidentAssignment : ReportClass
    {
        public rptResidentAssignment()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptResidentAssignment.rpt";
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
