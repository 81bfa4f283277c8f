namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Census Location Summary (CEN130); RCensusLocationSummary binds its data and sets its header fields.
    /// </summary>
    public class RptCensusLocationSummary : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCensusLocationSummary() {
        }
        
        public override string ResourceName {
            get {
                return "RptCensusLocationSummary.rpt";
            }
            set {
                // do nothing
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        public override string FullResourceName {
            get {
                return "Velreto.Client.Report.RptCensusLocationSummary.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
