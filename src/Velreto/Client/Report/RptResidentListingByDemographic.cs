namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for the resident listings by one demographic (age, birthday, race, religion, SSN, Medicaid and the like); each R class binds its rows and names the demographic in fldDemographicValue.
    /// </summary>
    public class RptResidentListingByDemographic : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentListingByDemographic() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentListingByDemographic.rpt";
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
                return "Velreto.Client.Report.RptResidentListingByDemographic.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
