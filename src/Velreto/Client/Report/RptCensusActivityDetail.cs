namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Census Activity Detail; RCensusActivityDetail binds its data and sets its header fields (CachedRptCensusActivityDetail is its cached form).
    /// </summary>
    public class RptCensusActivityDetail : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCensusActivityDetail() {
        }
        
        public override string ResourceName {
            get {
                return "RptCensusActivityDetail.rpt";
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
                return "Velreto.Client.Report.RptCensusActivityDetail.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
