namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Referral/Preadmit Close Roster (CEN146); RCensusReferralPreadmitCloseRoster binds its data and sets its header fields.
    /// </summary>
    public class RptCensusReferralPreadmitCloseRoster : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCensusReferralPreadmitCloseRoster() {
        }
        
        public override string ResourceName {
            get {
                return "RptCensusReferralPreadmitCloseRoster.rpt";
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
                return "Velreto.Client.Report.RptCensusReferralPreadmitCloseRoster.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
