namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptOrderRequestion report ROrderRequisition fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptOrderRequestion : ReportClass
    {
        public rptOrderRequestion()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptOrderRequestion.rpt";
            }
            set
            {
            }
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
    }
}
