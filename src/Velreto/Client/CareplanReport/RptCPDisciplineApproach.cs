namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the CP Discipline Approach report (RCPDisciplineApproach): the report shows the data set it is given.
    /// </summary>
    public class RptCPDisciplineApproach : ReportClass
    {
        public RptCPDisciplineApproach()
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
                return "RptCPDisciplineApproach.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptCPDisciplineApproach.rpt";
            }
            set
            {
            }
        }
    }
}
