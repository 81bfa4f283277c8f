namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Inactive Diagnosis Codes (CEN116); RResidentInactiveDiagnosisCodes binds its data and sets its header fields.
    /// </summary>
    public class RptResidentInactiveDiagnosisCodes : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentInactiveDiagnosisCodes() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentInactiveDiagnosisCodes.rpt";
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
                return "Velreto.Client.Report.RptResidentInactiveDiagnosisCodes.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
