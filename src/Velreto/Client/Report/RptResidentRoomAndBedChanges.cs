namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Room and Bed Changes; CachedRptResidentRoomAndBedChanges creates it for the report cache.
    /// </summary>
    public class RptResidentRoomAndBedChanges : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentRoomAndBedChanges() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentRoomAndBedChanges.rpt";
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
                return "Velreto.Client.Report.RptResidentRoomAndBedChanges.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
