namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for ResidentDischargeRoster (FIN214); RResidentDischargeRoster binds its data and sets its header fields.
    /// </summary>
    public class RptResidentDischargeRoster : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentDischargeRoster() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentDischargeRoster.rpt";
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
                return "Velreto.Client.Report.RptResidentDischargeRoster.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
