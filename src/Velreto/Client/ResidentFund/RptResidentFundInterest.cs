namespace Velreto.Client.ResidentFund
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Interest applied report (FIN453 before posting, FIN454 after): the interest each resident
    /// gets from an interest batch.
    /// </summary>
    public class RptResidentFundInterest : ReportClass
    {
        public RptResidentFundInterest()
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
                return "RptResidentFundInterest.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.ResidentFund.RptResidentFundInterest.rpt";
            }
            set
            {
            }
        }
    }
}
