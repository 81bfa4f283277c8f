namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the Appointmentsby Clinician report (RAppointmentsbyClinician): the report shows the data set it is given.
    /// </summary>
    public class RptAppointmentsbyClinician : ReportClass
    {
        public RptAppointmentsbyClinician()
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
                return "RptAppointmentsbyClinician.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptAppointmentsbyClinician.rpt";
            }
            set
            {
            }
        }
    }
}
