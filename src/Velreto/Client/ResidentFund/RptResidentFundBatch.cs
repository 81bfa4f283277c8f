namespace Velreto.Client.ResidentFund
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Resident fund batch report (FIN451 before posting, FIN452 after): the batch's detail lines
    /// with the manual, calculated and difference totals.
    /// </summary>
    public class RptResidentFundBatch : ReportClass
    {
        public RptResidentFundBatch()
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
                return "RptResidentFundBatch.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.ResidentFund.RptResidentFundBatch.rpt";
            }
            set
            {
            }
        }
    }
}
