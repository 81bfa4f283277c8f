namespace Velreto.Client.MDS3
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptMDS3ImportEdit report pnlImportPost fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptMDS3ImportEdit : ReportClass
    {
        public rptMDS3ImportEdit()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptMDS3ImportEdit.rpt";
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
