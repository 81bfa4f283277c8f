namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Listing By Medicare Number (CEN108); RResidentListingByMedicare binds its data and sets its header fields.
    /// </summary>
    public class RptResidentListingByMedicare : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentListingByMedicare() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentListingByMedicare.rpt";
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
                return "Velreto.Client.Report.RptResidentListingByMedicare.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
