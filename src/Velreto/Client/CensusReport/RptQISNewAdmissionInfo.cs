/*
 * Ties a ReportClass to the layout embedded as RptQISNewAdmissionInfo.rpt. Nothing is added beyond
 * fixed property values, so the engine does all loading and binding.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptQISNewAdmissionInfo.rpt; RQISNewAdmissionInfo fills its tables and header fields.
    /// </summary>
    public class RptQISNewAdmissionInfo : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptQISNewAdmissionInfo() {
        }
        
        /// <summary>
        /// Short resource name of the layout. Assigning to it has no effect, because the setter is
        /// empty and the getter always returns this string.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptQISNewAdmissionInfo.rpt";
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
                return "Velreto.Client.CensusReport.RptQISNewAdmissionInfo.rpt";
            }
            set {
            }
        }
    }
}
