namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptGeneralOrdersByOrderType report RGeneralOrdersByOrderType fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptGeneralOrdersByOrderType : ReportClass
    {
        public rptGeneralOrdersByOrderType()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptGeneralOrdersByOrderType.rpt";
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
