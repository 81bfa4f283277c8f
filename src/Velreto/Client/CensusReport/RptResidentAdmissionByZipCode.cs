/*
 * Points the Crystal Reports engine at the layout embedded as RptResidentAdmissionByZipCode.rpt.
 * It has no fields or logic, so all report loading and table binding come from ReportClass.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptResidentAdmissionByZipCode.rpt; RResidentAdmissionByZipCode fills its tables and header fields.
    /// </summary>
    public class RptResidentAdmissionByZipCode : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentAdmissionByZipCode() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentAdmissionByZipCode.rpt";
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
        /// The qualified resource name must match the name the .rpt is embedded under. The empty
        /// setter means it cannot be reassigned.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptResidentAdmissionByZipCode.rpt";
            }
            set {
            }
        }
    }
}
