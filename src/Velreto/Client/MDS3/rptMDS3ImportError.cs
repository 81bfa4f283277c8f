namespace Velreto.Client.MDS3
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptMDS3ImportError report pnlImportPost fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptMDS3ImportError : ReportClass
    {
        public rptMDS3ImportError()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptMDS3ImportError.rpt";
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
