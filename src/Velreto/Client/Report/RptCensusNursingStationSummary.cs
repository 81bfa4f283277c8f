namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Census Nursing Station Summary (CEN129); RNursingStationSummary binds its data and sets its header fields.
    /// </summary>
    public class RptCensusNursingStationSummary : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCensusNursingStationSummary() {
        }
        
        public override string ResourceName {
            get {
                return "RptCensusNursingStationSummary.rpt";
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
                return "Velreto.Client.Report.RptCensusNursingStationSummary.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
