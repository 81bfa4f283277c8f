namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for GroupAttendanceTrackingSummary; RGroupAttendanceTrackingSummary binds its data and sets its header fields.
    /// </summary>
    public class RptGroupAttendanceTrackingSummary : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGroupAttendanceTrackingSummary() {
        }
        
        public override string ResourceName {
            get {
                return "RptGroupAttendanceTrackingSummary.rpt";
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
                return "Velreto.Client.Report.RptGroupAttendanceTrackingSummary.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
