namespace Velreto.Client.CarePlan
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the CP Main Tabular report (RCPMain, PanelResidentSelection): the report shows the data set it is given.
    /// </summary>
    public class RptCPMainTabular : ReportClass
    {
        public RptCPMainTabular()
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
                return "RptCPMainTabular.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CarePlan.RptCPMainTabular.rpt";
            }
            set
            {
            }
        }
    }
}
