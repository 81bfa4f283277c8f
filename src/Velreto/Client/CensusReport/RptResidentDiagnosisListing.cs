/*
 * Ties a ReportClass to the layout embedded as RptResidentDiagnosisListing.rpt. The class adds no
 * fields or logic, so loading the layout and binding its tables are done by the Crystal Reports
 * engine.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptResidentDiagnosisListing.rpt; RResidentDiagnosisListing fills its tables and header fields.
    /// </summary>
    public class RptResidentDiagnosisListing : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentDiagnosisListing() {
        }
        
        /// <summary>
        /// Returns the fixed layout file name. The empty setter silently drops any value assigned.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptResidentDiagnosisListing.rpt";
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
                return "Velreto.Client.CensusReport.RptResidentDiagnosisListing.rpt";
            }
            set {
            }
        }
    }
}
