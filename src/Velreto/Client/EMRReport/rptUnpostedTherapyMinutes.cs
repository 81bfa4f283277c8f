/*
 * Typed wrapper around the embedded rptUnpostedTherapyMinutes.rpt layout: overrides tell the
 * ReportClass base which embedded resource to use, and thirteen properties expose the layout's
 * sections by position. CachedrptUnpostedTherapyMinutes.CreateReport constructs this class and
 * copies its own Site onto it. Warning CS0108, raised when a member hides an inherited one without
 * the new keyword, is turned off for the class and restored at the end.
 */
#pragma warning disable 108
namespace Velreto.Client.EMRReport {
    
    
    /// <summary>
    /// Summary description for rptUnpostedTherapyMinutes.
    /// </summary>
    public class rptUnpostedTherapyMinutes : global::CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Nothing is set up here; the base ReportClass finds the layout through the resource name
        /// properties below.
        /// </summary>
        public rptUnpostedTherapyMinutes() {
        }
        
        /// <summary>
        /// Short file name of the embedded layout; the setter is empty, so assigning a different
        /// name has no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "rptUnpostedTherapyMinutes.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always reports true; as with the other overrides here, the setter discards any value.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Joins the Velreto.Client.EMRReport namespace to the file name from ResourceName; the
        /// setter is likewise ignored.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.EMRReport.rptUnpostedTherapyMinutes.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Each section property returns ReportDefinition.Sections at a fixed position, 0 to 12
        /// here, rather than looking a section up by name. If sections are added, removed or
        /// reordered in the .rpt, a property returns a different section or fails for an index past
        /// the end. Browsable(false) and Hidden keep these properties out of the designer property
        /// grid and out of designer-serialized code.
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
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// The three group headers sit at indices 4 to 6 in the order GroupHeaderSection3,
        /// GroupHeaderSection1, GroupHeaderSection2, so the number in a name is not its position.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Group footers follow Section3, which is at index 7, and occupy indices 8 to 10 as
        /// GroupFooterSection2, GroupFooterSection1, GroupFooterSection3.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        /// Section5 is the last one, at index 12, so the layout must define thirteen sections for
        /// every property to work.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[12];
            }
        }
    }
}
#pragma warning restore 108
