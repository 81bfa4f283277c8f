namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the CP Attendance Recordby Resident report (RCPAttendanceRecordbyResident): the report shows the data set it is given.
    /// </summary>
    public class RptCPAttendanceRecordbyResident : ReportClass
    {
        public RptCPAttendanceRecordbyResident()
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
                return "RptCPAttendanceRecordbyResident.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptCPAttendanceRecordbyResident.rpt";
            }
            set
            {
            }
        }
    }
}
