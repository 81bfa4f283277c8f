/*
 * Ties a ReportClass to the layout embedded as RptGroupAttendanceEntryDetailsByGroupList.rpt. It
 * carries no fields or logic, so report loading and table binding are left entirely to the Crystal
 * Reports engine.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report wrapping the layout RptGroupAttendanceEntryDetailsByGroupList.rpt; RGroupAttendanceEntryDetailsByGroupList fills its tables and header fields.
    /// </summary>
    public class RptGroupAttendanceEntryDetailsByGroupList : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGroupAttendanceEntryDetailsByGroupList() {
        }
        
        public override string ResourceName {
            get {
                return "RptGroupAttendanceEntryDetailsByGroupList.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always returns true. Assigning it has no effect, because the setter is empty, like those
        /// of both resource name properties.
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
                return "Velreto.Client.CensusReport.RptGroupAttendanceEntryDetailsByGroupList.rpt";
            }
            set {
            }
        }
    }
}
