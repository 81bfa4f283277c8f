namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for GroupAttendanceRequirementsByGroup; RGroupAttendanceRequirementsByGroup binds its data and sets its header fields.
    /// </summary>
    public class RptGroupAttendanceRequirementsByGroup : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGroupAttendanceRequirementsByGroup() {
        }
        
        public override string ResourceName {
            get {
                return "RptGroupAttendanceRequirementsByGroup.rpt";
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
                return "Velreto.Client.Report.RptGroupAttendanceRequirementsByGroup.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
