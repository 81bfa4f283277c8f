namespace Velreto.Client.EMRBackUpReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The RptEmpty report RClinicianAppointments, RMedicationScheduleReport, RScheduledAdministrations fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class RptEmpty : ReportClass
    {
        public RptEmpty()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptEmpty.rpt";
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
