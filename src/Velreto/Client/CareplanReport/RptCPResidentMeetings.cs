namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the CP Resident Meetings report (RCPResidentMeetings): the report shows the data set it is given.
    /// </summary>
    public class RptCPResidentMeetings : ReportClass
    {
        public RptCPResidentMeetings()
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
                return "RptCPResidentMeetings.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptCPResidentMeetings.rpt";
            }
            set
            {
            }
        }
    }
}
