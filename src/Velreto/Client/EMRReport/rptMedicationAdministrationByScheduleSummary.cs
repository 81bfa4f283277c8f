/*
 * Names the rptMedicationAdministrationByScheduleSummary.rpt resource from which this typed
 * ReportClass loads its layout.
 */
namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptMedicationAdministrationByScheduleSummary report RMedicationAdministrationByScheduleSummary fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptMedicationAdministrationByScheduleSummary : ReportClass
    {
        public rptMedicationAdministrationByScheduleSummary()
        {
        }

        /// <summary>
        /// The setters discard any value. ResourceName always returns this name and NewGenerator
        /// always returns true.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptMedicationAdministrationByScheduleSummary.rpt";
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
