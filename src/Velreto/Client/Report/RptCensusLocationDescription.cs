namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Census Location Description (CEN127); RCensusLocationDescription binds its data and sets its header fields.
    /// </summary>
    public class RptCensusLocationDescription : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCensusLocationDescription() {
        }
        
        public override string ResourceName {
            get {
                return "RptCensusLocationDescription.rpt";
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
                return "Velreto.Client.Report.RptCensusLocationDescription.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
