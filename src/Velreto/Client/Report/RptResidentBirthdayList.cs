namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Birthday List (CEN115); RResidentBirthdayList binds its data and sets its header fields.
    /// </summary>
    public class RptResidentBirthdayList : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentBirthdayList() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentBirthdayList.rpt";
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
                return "Velreto.Client.Report.RptResidentBirthdayList.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
