/*
 * Binds the Crystal Reports engine to the layout embedded as RptCaseRateResidentsByDate.rpt. The
 * class adds no fields or logic, so all loading and data binding come from ReportClass.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptCaseRateResidentsByDate.rpt; RCaseRateResidentsByDate fills its tables and header fields.
    /// </summary>
    public class RptCaseRateResidentsByDate : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCaseRateResidentsByDate() {
        }
        
        public override string ResourceName {
            get {
                return "RptCaseRateResidentsByDate.rpt";
            }
            // The setter ignores its value, so the resource name cannot be changed and the getter
            // always returns the fixed name.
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
                return "Velreto.Client.CensusReport.RptCaseRateResidentsByDate.rpt";
            }
            set {
            }
        }
    }
}
