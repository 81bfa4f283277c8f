namespace Velreto.Client.ResidentFund
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Import Resident Fund edit report (FIN455) that PanelImportResidentFundPost shows before posting:
    /// the BatchInfo header and the DetailInfo rows of the processed import file.
    /// </summary>
    public class RptImportResidentFund : ReportClass
    {
        public RptImportResidentFund()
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
                return "RptImportResidentFund.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.ResidentFund.RptImportResidentFund.rpt";
            }
            set
            {
            }
        }
    }
}
