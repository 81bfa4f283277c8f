namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Census Length of Stay Summary; RCensusLengthofStaySummary binds its data and sets its header fields (CachedRptCensusLengthofStaySummary is its cached form).
    /// </summary>
    public class RptCensusLengthofStaySummary : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCensusLengthofStaySummary() {
        }
        
        public override string ResourceName {
            get {
                return "RptCensusLengthofStaySummary.rpt";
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
                return "Velreto.Client.Report.RptCensusLengthofStaySummary.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
