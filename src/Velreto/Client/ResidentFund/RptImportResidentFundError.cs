/*
 * Wraps the embedded RptImportResidentFundError.rpt layout as a typed Crystal report class that
 * callers bind to data before showing.
 */
namespace Velreto.Client.ResidentFund
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Import Resident Fund error report (FIN456): the ErrorInfo rows of the processed import file.
    /// </summary>
    public class RptImportResidentFundError : ReportClass
    {
        public RptImportResidentFundError()
        {
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            // The setters are empty, so every property keeps its constant value; FullResourceName
            // is the namespace plus file name under which the layout is embedded.
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "RptImportResidentFundError.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.ResidentFund.RptImportResidentFundError.rpt";
            }
            set
            {
            }
        }
    }
}
