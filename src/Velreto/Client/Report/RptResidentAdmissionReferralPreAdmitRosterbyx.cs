namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for the admission/referral/preadmit rosters grouped by one item (county FIN210, referring organization); RResidentAdmissionReferralPreAdmitRosterbyCounty and ...byReferringOrganization bind its data and set its header fields.
    /// </summary>
    public class RptResidentAdmissionReferralPreAdmitRosterbyx : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentAdmissionReferralPreAdmitRosterbyx() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentAdmissionReferralPreAdmitRosterbyx.rpt";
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
                return "Velreto.Client.Report.RptResidentAdmissionReferralPreAdmitRosterbyx.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
