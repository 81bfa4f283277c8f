namespace Velreto.Client.Report {
    
    
    /// <summary>
    /// Typed report for Resident Address List By Address Type (CEN114); RResidentAddressListbyAddressType binds its data and sets its header fields.
    /// </summary>
    public class RptResidentAddressListbyAddressType : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentAddressListbyAddressType() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentAddressListbyAddressType.rpt";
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
                return "Velreto.Client.Report.RptResidentAddressListbyAddressType.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
