/*
 * Connects the Crystal Reports engine to the layout embedded as RptMedicaidBedholdOccupancy.rpt.
 * Because the class adds no state or logic, all loading and table binding come from ReportClass.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptMedicaidBedholdOccupancy.rpt; RMedicaidBedholdOccupancy fills its tables and header fields.
    /// </summary>
    public class RptMedicaidBedholdOccupancy : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptMedicaidBedholdOccupancy() {
        }
        
        public override string ResourceName {
            get {
                return "RptMedicaidBedholdOccupancy.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Fixed at true; the setter discards any value assigned to it, as do the setters of the
        /// two resource name properties.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptMedicaidBedholdOccupancy.rpt";
            }
            set {
            }
        }
    }
}
