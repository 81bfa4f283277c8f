namespace Velreto.Client.CarePlan
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the CP Meeting Roster report (RCPMeetingRoster, PanelResidentSelection): the report shows the data set it is given.
    /// </summary>
    public class RptCPMeetingRoster : ReportClass
    {
        public RptCPMeetingRoster()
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
                return "RptCPMeetingRoster.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CarePlan.RptCPMeetingRoster.rpt";
            }
            set
            {
            }
        }
    }
}
