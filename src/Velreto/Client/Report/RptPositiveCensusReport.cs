namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for the Positive Census report; RPositiveCensusReport binds its data and sets its header fields.
    /// </summary>
    public class RptPositiveCensusReport : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptPositiveCensusReport() {
        }
        
        public override string ResourceName {
            get {
                return "RptPositiveCensusReport.rpt";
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
                return "Velreto.Client.Report.RptPositiveCensusReport.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
