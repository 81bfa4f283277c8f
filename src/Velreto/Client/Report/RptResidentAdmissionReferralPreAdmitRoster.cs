namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Admission/Referral/Preadmit Roster (FIN208); RResidentAdmissionReferralPreAdmitRoster binds its data and sets its header fields.
    /// </summary>
    public class RptResidentAdmissionReferralPreAdmitRoster : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentAdmissionReferralPreAdmitRoster() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentAdmissionReferralPreAdmitRoster.rpt";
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
                return "Velreto.Client.Report.RptResidentAdmissionReferralPreAdmitRoster.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
