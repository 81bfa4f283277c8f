namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Admission/Referral/Preadmit Roster by Diagnosis (FIN211); RResidentAdmissionReferralPreAdmitRosterbyDiagnosis binds its data and sets its header fields.
    /// </summary>
    public class RptResidentAdmissionReferralPreAdmitRosterbyDiagnosis : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentAdmissionReferralPreAdmitRosterbyDiagnosis() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentAdmissionReferralPreAdmitRosterbyDiagnosis.rpt";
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
                return "Velreto.Client.Report.RptResidentAdmissionReferralPreAdmitRosterbyDiagnosis.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
