/*
 * Wraps the embedded RptResidentListingByReligion.rpt layout as a strongly typed Crystal report.
 * ResourceName and FullResourceName name the layout file. Seven section properties expose
 * ReportDefinition.Sections by position 0 to 6. Warning CS1591 is disabled around the file, so
 * these public members need no XML comments.
 */
#pragma warning disable 1591

namespace Velreto.Client.Report {
    
    
  

    /// <summary>
    /// Summary description for RptResidentListingByReligion.
    /// </summary>
    public class RptResidentListingByReligion : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Nothing to set up. The layout comes from the resource named below.
        /// </summary>
        public RptResidentListingByReligion() {
        }
        
        /// <summary>
        /// Short file name of the embedded layout. The setter ignores assignments.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptResidentListingByReligion.rpt";
            }
            set {
                // do nothing
            }
        }
        /// <summary>
        /// Always true. Any assigned value is dropped.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// The layout name with the Velreto.Client.Report namespace prefix. Assignments are
        /// ignored, like the other overrides.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.Report.RptResidentListingByReligion.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Each section property returns the section at a fixed index. A name is right only while
        /// the .rpt keeps that order. The attributes hide these properties from the property grid
        /// and from designer serialization.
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
        
        /// <summary>
        /// PageHeaderSection3 reads Sections[2], so the digit in a name is not its index.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Section3 follows the two page headers at Sections[4]. This class declares no group
        /// header or footer properties.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Section4 reads Sections[5].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Section5 reads Sections[6], the seventh and last position exposed here. If the .rpt has
        /// fewer sections, reading it throws.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}
#pragma warning restore 1591
