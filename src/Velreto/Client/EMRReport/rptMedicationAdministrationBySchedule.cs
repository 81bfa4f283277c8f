/*
 * Crystal Reports report class whose ResourceName gives the embedded layout file the engine loads,
 * and whose NewGenerator property always reports true.
 */
namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptMedicationAdministrationBySchedule report RMedicationAdministrationBySchedule fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptMedicationAdministrationBySchedule : ReportClass
    {
        public rptMedicationAdministrationBySchedule()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptMedicationAdministrationBySchedule.rpt";
            }
            // The setter discards its value, so assigning ResourceName leaves the returned name
            // unchanged.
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
