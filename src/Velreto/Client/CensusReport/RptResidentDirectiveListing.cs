/*
 * Names the embedded layout RptResidentDirectiveListing.rpt for the Crystal Reports engine.
 * Nothing else is defined here, so loading and binding are left to ReportClass.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report for the resident directive listing; RResidentDirectiveListing fills its tables and header fields.
    /// </summary>
    public class RptResidentDirectiveListing : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentDirectiveListing() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentDirectiveListing.rpt";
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
        
        /// <summary>
        /// Namespace-qualified resource name that has to match the name the layout is embedded
        /// under. Assigning to it is ignored.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptResidentDirectiveListing.rpt";
            }
            set {
            }
        }
    }
}
