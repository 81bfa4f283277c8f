namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Transfer Roster; CachedRptResidentTransferRoster creates it for the report cache.
    /// </summary>
    public class RptResidentTransferRoster : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentTransferRoster() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentTransferRoster.rpt";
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
                return "Velreto.Client.Report.RptResidentTransferRoster.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
