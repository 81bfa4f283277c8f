namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the Appointmentsby Date report (RAppointmentsbyDate): the report shows the data set it is given.
    /// </summary>
    public class RptAppointmentsbyDate : ReportClass
    {
        public RptAppointmentsbyDate()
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
                return "RptAppointmentsbyDate.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptAppointmentsbyDate.rpt";
            }
            set
            {
            }
        }
    }
}
