namespace Velreto.Client.CarePlan
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the CP Main report (RCPMain, PanelResidentSelection): the report shows the data set it is given.
    /// </summary>
    public class RptCPMain : ReportClass
    {
        public RptCPMain()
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
                return "RptCPMain.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CarePlan.RptCPMain.rpt";
            }
            set
            {
            }
        }
    }
}
