namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Insurance Listing by Resident (CEN175); RResidentInsuranceListing binds its data and sets its header fields.
    /// </summary>
    public class RptResidentInsuranceListing175 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentInsuranceListing175() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentInsuranceListing175.rpt";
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
                return "Velreto.Client.Report.RptResidentInsuranceListing175.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
