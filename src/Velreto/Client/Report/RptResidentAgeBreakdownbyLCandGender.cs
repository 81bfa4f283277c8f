namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Age Breakdown by L/C and Gender (CEN133); RResidentAgeBreakdownbyLCandGender binds its data and sets its header fields.
    /// </summary>
    public class RptResidentAgeBreakdownbyLCandGender : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentAgeBreakdownbyLCandGender() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentAgeBreakdownbyLCandGender.rpt";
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
                return "Velreto.Client.Report.RptResidentAgeBreakdownbyLCandGender.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
