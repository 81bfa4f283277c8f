/*
 * Typed Crystal Reports class that points the engine at the report layout embedded in the
 * assembly.
 */
namespace Velreto.Client.Census {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report for a group attendance batch; PanelGroupAttendancePost gives it the batch report data.
    /// </summary>
    public class RptGroupAttendanceBatch : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGroupAttendanceBatch() {
        }
        
        /// <summary>
        /// The setters of these overrides ignore the value, so the resource names and NewGenerator
        /// always read as shown.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptGroupAttendanceBatch.rpt";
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
        /// The namespace-qualified form of ResourceName.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.Census.RptGroupAttendanceBatch.rpt";
            }
            set {
            }
        }
    }
}
