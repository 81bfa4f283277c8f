/*
 * Ties a ReportClass to the layout embedded as RptExistingPriorAuthorizations.rpt. It has no state
 * or logic of its own, so the engine does all the loading and binding of tables.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptExistingPriorAuthorizations.rpt; RExistingPriorAuthorizations fills its tables and header fields.
    /// </summary>
    public class RptExistingPriorAuthorizations : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptExistingPriorAuthorizations() {
        }
        
        public override string ResourceName {
            get {
                return "RptExistingPriorAuthorizations.rpt";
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
        /// Namespace-qualified name of the embedded layout; it has to match the name the .rpt is
        /// embedded under. Its setter is empty, so assigning it changes nothing.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptExistingPriorAuthorizations.rpt";
            }
            set {
            }
        }
    }
}
