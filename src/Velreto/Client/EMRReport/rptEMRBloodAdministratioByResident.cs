namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptEMRBloodAdministratioByResident report REMRBloodAdministrationByResident fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptEMRBloodAdministratioByResident : ReportClass
    {
        public rptEMRBloodAdministratioByResident()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptEMRBloodAdministratioByResident.rpt";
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
