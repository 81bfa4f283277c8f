namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Census Listing (CEN101); RResidentCensusListing binds its data and sets its header fields.
    /// </summary>
    public class RptResidentCensusListing : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentCensusListing() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentCensusListing.rpt";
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
                return "Velreto.Client.Report.RptResidentCensusListing.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
