namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptMedicationSignaturesDue report RMedicationSignaturesDue fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptMedicationSignaturesDue : ReportClass
    {
        public rptMedicationSignaturesDue()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptMedicationSignaturesDue.rpt";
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
