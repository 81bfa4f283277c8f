namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for GroupAttendanceTrackingDetail; RGroupAttendanceTrackingDetail binds its data and sets its header fields.
    /// </summary>
    public class RptGroupAttendanceTrackingDetail : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGroupAttendanceTrackingDetail() {
        }
        
        public override string ResourceName {
            get {
                return "RptGroupAttendanceTrackingDetail.rpt";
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
                return "Velreto.Client.Report.RptGroupAttendanceTrackingDetail.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
