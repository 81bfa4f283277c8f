namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the CP Scheduled Meeting report (RCPScheduledMeeting): the report shows the data set it is given.
    /// </summary>
    public class RptCPScheduledMeeting : ReportClass
    {
        public RptCPScheduledMeeting()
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
                return "RptCPScheduledMeeting.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptCPScheduledMeeting.rpt";
            }
            set
            {
            }
        }
    }
}
