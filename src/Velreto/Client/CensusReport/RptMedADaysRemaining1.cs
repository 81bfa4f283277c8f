/*
 * Points a ReportClass at the layout embedded as RptMedADaysRemaining1.rpt. It has no members
 * beyond these fixed properties, so the engine does all loading and binding.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptMedADaysRemaining1.rpt; RRemainingMedADays fills its tables and header fields.
    /// </summary>
    public class RptMedADaysRemaining1 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptMedADaysRemaining1() {
        }
        
        public override string ResourceName {
            get {
                return "RptMedADaysRemaining1.rpt";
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
        /// Full namespace-qualified resource name; it has to match the embedded .rpt's name.
        /// Assigning it does nothing, since the setter is empty.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptMedADaysRemaining1.rpt";
            }
            set {
            }
        }
    }
}
