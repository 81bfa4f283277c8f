namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Discharge Roster By L/C (FIN215); RResidentDischargeRosterByLC binds its data and sets its header fields.
    /// </summary>
    public class RptResidentDischargeRosterByLC : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentDischargeRosterByLC() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentDischargeRosterByLC.rpt";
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
                return "Velreto.Client.Report.RptResidentDischargeRosterByLC.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
