namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for CivilRights; RCivilRights binds its data and sets its header fields.
    /// </summary>
    public class RptCivilRights : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCivilRights() {
        }
        
        public override string ResourceName {
            get {
                return "RptCivilRights.rpt";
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
                return "Velreto.Client.Report.RptCivilRights.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
