namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Out Of Facility Listing (FIN213); RResidentOutOfFacility binds its data and sets its header fields.
    /// </summary>
    public class RptResidentOutOfFacility : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentOutOfFacility() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentOutOfFacility.rpt";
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
                return "Velreto.Client.Report.RptResidentOutOfFacility.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
