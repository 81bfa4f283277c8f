namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the episode delete conflicts report (REpisodeDelete): the report shows the data set it is given.
    /// </summary>
    public class RptEpisodeDeleteConflicts : ReportClass
    {
        public RptEpisodeDeleteConflicts()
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
                return "RptEpisodeDeleteConflicts.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptEpisodeDeleteConflicts.rpt";
            }
            set
            {
            }
        }
    }
}
