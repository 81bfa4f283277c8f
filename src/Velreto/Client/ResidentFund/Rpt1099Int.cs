/*
 * Wraps the embedded Rpt1099Int.rpt layout as a typed Crystal report class that callers fill with
 * data before showing.
 */
namespace Velreto.Client.ResidentFund
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// 1099-INT report (FIN457): the residents and the interest of a 1099 interest batch.
    /// </summary>
    public class Rpt1099Int : ReportClass
    {
        public Rpt1099Int()
        {
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            // The setter is empty, so the property keeps its constant; FullResourceName is the
            // embedded resource name, namespace plus file name, from which the layout is loaded.
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "Rpt1099Int.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.ResidentFund.Rpt1099Int.rpt";
            }
            set
            {
            }
        }
    }
}
