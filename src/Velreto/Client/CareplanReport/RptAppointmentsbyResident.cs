namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the Appointmentsby Resident report (RAppointmentsbyResident): the report shows the data set it is given.
    /// </summary>
    public class RptAppointmentsbyResident : ReportClass
    {
        public RptAppointmentsbyResident()
        {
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

        public override string ResourceName
        {
            get
            {
                return "RptAppointmentsbyResident.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptAppointmentsbyResident.rpt";
            }
            set
            {
            }
        }
    }
}
