namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Census Nursing Station Summary by L/C (CEN128); RNursingStationSummarybyLC binds its data and sets its header fields.
    /// </summary>
    public class RptCensusNursingStationSummarybyLC : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCensusNursingStationSummarybyLC() {
        }
        
        public override string ResourceName {
            get {
                return "RptCensusNursingStationSummarybyLC.rpt";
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
                return "Velreto.Client.Report.RptCensusNursingStationSummarybyLC.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
