namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the Appointmentsby Resident Unit report (RAppointmentsbyResidentUnit): the report shows the data set it is given.
    /// </summary>
    public class RptAppointmentsbyResidentUnit : ReportClass
    {
        public RptAppointmentsbyResidentUnit()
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
                return "RptAppointmentsbyResidentUnit.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptAppointmentsbyResidentUnit.rpt";
            }
            set
            {
            }
        }
    }
}
