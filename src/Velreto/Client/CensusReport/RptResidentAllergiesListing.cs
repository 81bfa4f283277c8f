/*
 * Binds a ReportClass to the layout embedded as RptResidentAllergiesListing.rpt. The class adds no
 * state or behaviour, so everything beyond these fixed names is handled by the engine.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptResidentAllergiesListing.rpt; RResidentAllergies fills its tables and header fields.
    /// </summary>
    public class RptResidentAllergiesListing : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptResidentAllergiesListing() {
        }
        
        public override string ResourceName {
            get {
                return "RptResidentAllergiesListing.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always true; because the setter is empty, setting it leaves the value unchanged.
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
                return "Velreto.Client.CensusReport.RptResidentAllergiesListing.rpt";
            }
            set {
            }
        }
    }
}
