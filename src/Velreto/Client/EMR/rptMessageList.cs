namespace Velreto.Client.EMR
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptMessageList report MessageUtility fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptMessageList : ReportClass
    {
        public rptMessageList()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptMessageList.rpt";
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
