namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Insurance Listing by Payor (CEN142); RResidentInsuranceListing binds its data and sets its header fields.
    /// </summary>
    public class RptResidentInsuranceListing : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentInsuranceListing() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentInsuranceListing.rpt";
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
                return "Velreto.Client.Report.RptResidentInsuranceListing.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
