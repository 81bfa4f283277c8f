namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for ResidentListingByDiagnosis; RResidentListingByDiagnosis binds its data and sets its header fields.
    /// </summary>
    public class RptResidentListingByDiagnosis : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentListingByDiagnosis() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentListingByDiagnosis.rpt";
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
                return "Velreto.Client.Report.RptResidentListingByDiagnosis.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
