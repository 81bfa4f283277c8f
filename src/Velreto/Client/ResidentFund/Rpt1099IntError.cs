/*
 * Ties a Crystal Reports ReportClass to one embedded .rpt layout by returning fixed resource names
 * that the engine uses to load it.
 */
namespace Velreto.Client.ResidentFund
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// 1099-INT error report (FIN459): the residents of a 1099 interest batch that could not be reported.
    /// </summary>
    public class Rpt1099IntError : ReportClass
    {
        public Rpt1099IntError()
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
                return "Rpt1099IntError.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // This is the namespace prefix plus the short ResourceName above.
                return "Velreto.Client.ResidentFund.Rpt1099IntError.rpt";
            }
            // Assignments are discarded, so both names stay fixed whatever a caller sets.
            set
            {
            }
        }
    }
}
