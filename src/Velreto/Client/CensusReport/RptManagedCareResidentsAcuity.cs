/*
 * Points a ReportClass at the layout embedded as RptManagedCareResidentsAcuity.rpt. No fields or
 * logic are added, so loading the layout and binding its tables are done by the engine.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptManagedCareResidentsAcuity.rpt; RManagedCareResidentsAcuity fills its tables and header fields.
    /// </summary>
    public class RptManagedCareResidentsAcuity : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptManagedCareResidentsAcuity() {
        }
        
        public override string ResourceName {
            get {
                return "RptManagedCareResidentsAcuity.rpt";
            }
            // The empty setter makes the property fixed: any value assigned is dropped and the
            // getter keeps returning the same file name.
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
                return "Velreto.Client.CensusReport.RptManagedCareResidentsAcuity.rpt";
            }
            set {
            }
        }
    }
}
