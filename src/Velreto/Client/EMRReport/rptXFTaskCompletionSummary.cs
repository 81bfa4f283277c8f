/*
 * Typed wrapper for the embedded rptXFTaskCompletionSummary.rpt layout, built like
 * rptUnpostedTherapyMinutes: resource name overrides tell the ReportClass base which embedded
 * report to load, and eleven properties expose its sections by position.
 * CachedrptXFTaskCompletionSummary.CreateReport creates it and passes on its Site. Warning CS0108
 * is disabled around the class and restored after it.
 */
#pragma warning disable 108
namespace Velreto.Client.EMRReport {
    
    
    /// <summary>
    /// Summary description for rptXFTaskCompletionSummary.
    /// </summary>
    public class rptXFTaskCompletionSummary : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Does nothing itself; setup comes from the base class and the resource names below.
        /// </summary>
        public rptXFTaskCompletionSummary() {
        }
        
        /// <summary>
        /// Embedded file name; the empty setter ignores assignments.
        /// </summary>
        public override string ResourceName {
            get {
                return "rptXFTaskCompletionSummary.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always true; writes are discarded.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Velreto.Client.EMRReport followed by the file name from ResourceName; assignments are
        /// ignored here too.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.EMRReport.rptXFTaskCompletionSummary.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Sections are fetched by fixed index into ReportDefinition.Sections, 0 to 10 here, so
        /// editing the section list in the .rpt changes which section each property returns or
        /// makes a high index fail. Browsable(false) and Hidden keep these properties out of the
        /// property grid and out of designer serialization.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// There is no PageHeaderSection2 here: index 3 is PageHeaderSection3, unlike
        /// rptUnpostedTherapyMinutes, where index 3 is PageHeaderSection2. The two classes' indices
        /// diverge from this point on.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Two group headers sit at indices 4 and 5 around Section3 at 6, and their footers at 7
        /// and 8 come in reverse order, GroupFooterSection2 before GroupFooterSection1.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        /// Section5 is the last section, at index 10, so the layout needs eleven sections for every
        /// property to resolve.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[10];
            }
        }
    }
}
#pragma warning restore 108
