namespace Velreto.Client.EMR
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptTaskManagerList report MessageUtility fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptTaskManagerList : ReportClass
    {
        public rptTaskManagerList()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptTaskManagerList.rpt";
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
