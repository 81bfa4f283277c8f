/*
 * Names the embedded layout RptOccupancySurveybyDateRange.rpt for the Crystal Reports engine. The
 * class has no fields or logic of its own, so loading and binding of tables come from ReportClass.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptOccupancySurveybyDateRange.rpt; ROccupancySurveybyDateRange fills its tables and header fields.
    /// </summary>
    public class RptOccupancySurveybyDateRange : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptOccupancySurveybyDateRange() {
        }
        
        public override string ResourceName {
            get {
                return "RptOccupancySurveybyDateRange.rpt";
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
        /// Namespace-qualified name the layout is embedded under; it must match that name. Writes
        /// are ignored because the setter is empty.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptOccupancySurveybyDateRange.rpt";
            }
            set {
            }
        }
    }
}
