namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Location Listing (CEN102); RResidentLocationListing binds its data and sets its header fields.
    /// </summary>
    public class RptResidentLocationListing : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentLocationListing() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentLocationListing.rpt";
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
                return "Velreto.Client.Report.RptResidentLocationListing.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
