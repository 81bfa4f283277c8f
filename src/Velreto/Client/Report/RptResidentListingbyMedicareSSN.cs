namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Listing By Medicare Number And SSN (CEN141); RResidentListingbyMedicareSSN binds its data and sets its header fields.
    /// </summary>
    public class RptResidentListingbyMedicareSSN : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentListingbyMedicareSSN() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentListingbyMedicareSSN.rpt";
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
                return "Velreto.Client.Report.RptResidentListingbyMedicareSSN.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
