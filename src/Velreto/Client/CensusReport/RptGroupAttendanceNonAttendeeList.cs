/*
 * Names the embedded layout RptGroupAttendanceNonAttendeeList.rpt for the Crystal Reports engine.
 * The class holds no data and no logic, so everything it does comes from ReportClass.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptGroupAttendanceNonAttendeeList.rpt; CachedRptGroupAttendanceNonAttendeeList fills its tables and header fields.
    /// </summary>
    public class RptGroupAttendanceNonAttendeeList : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGroupAttendanceNonAttendeeList() {
        }
        
        public override string ResourceName {
            get {
                return "RptGroupAttendanceNonAttendeeList.rpt";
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
        /// Resource name qualified by the namespace. It must match the name the layout is embedded
        /// under, and assigning it is ignored because the setter is empty.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.CensusReport.RptGroupAttendanceNonAttendeeList.rpt";
            }
            set {
            }
        }
    }
}
