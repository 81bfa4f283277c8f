namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Level Changes (FIN217); RResidentLevelOfCareChanges binds its data and sets its header fields.
    /// </summary>
    public class RptResidentLevelOfCareChanges : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentLevelOfCareChanges() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentLevelOfCareChanges.rpt";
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
                return "Velreto.Client.Report.RptResidentLevelOfCareChanges.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
