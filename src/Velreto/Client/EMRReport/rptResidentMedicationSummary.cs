namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptResidentMedicationSummary report RResidentMedicationSummary fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptResidentMedicationSummary : ReportClass
    {
        public rptResidentMedicationSummary()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptResidentMedicationSummary.rpt";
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
