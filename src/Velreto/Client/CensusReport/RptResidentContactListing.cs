namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report for the Resident Contact Listing (CEN152); RResidentContactListing fills its
    /// ContactListing, ContactAddress and ContactPhone tables and header fields.
    /// </summary>
    public class RptResidentContactListing : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentContactListing() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentContactListing.rpt";
            }
            set {
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptResidentContactListing.rpt";
            }
            set {
            }
        }
    }
}
