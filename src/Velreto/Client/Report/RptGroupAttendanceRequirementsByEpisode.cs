namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for GroupAttendanceRequirementsByEpisode; RGroupAttendanceRequirementsByEpisode binds its data and sets its header fields.
    /// </summary>
    public class RptGroupAttendanceRequirementsByEpisode : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGroupAttendanceRequirementsByEpisode() {
        }
        
        public override string ResourceName {
            get {
                return "RptGroupAttendanceRequirementsByEpisode.rpt";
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
                return "Velreto.Client.Report.RptGroupAttendanceRequirementsByEpisode.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
