/*
 * Wraps the embedded RptAdmissionListingbyRefPhysician.rpt layout in two classes.
 * RptAdmissionListingbyRefPhysician is a strongly typed Crystal report: its resource names tell
 * the engine where the layout is, and nine properties expose ReportDefinition.Sections by
 * position. CachedRptAdmissionListingbyRefPhysician is a component implementing ICachedReport. It
 * creates new instances of that report and reports fixed caching settings to a Crystal report
 * source. Warning CS1591 is disabled around the file so these public members need no XML comments.
 */
#pragma warning disable 1591

namespace Velreto.Client.Report {
    
    
  
    /// <summary>
    /// Summary description for RptAdmissionListingbyRefPhysician.
    /// </summary>
    public class RptAdmissionListingbyRefPhysician : CrystalDecisions.CrystalReports.Engine.ReportClass {
        

        /// <summary>
        /// Nothing to set up here. The layout is found through the resource names below.
        /// </summary>
        public RptAdmissionListingbyRefPhysician() {
        }
        
        /// <summary>
        /// Short name of the embedded layout file. The setter ignores assignments, so the name
        /// cannot be changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptAdmissionListingbyRefPhysician.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always reports true. Assignments are ignored.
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
        /// The same .rpt name with the Velreto.Client.Report namespace prefix. Like the other
        /// overrides here, its setter ignores assignments.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Velreto.Client.Report.RptAdmissionListingbyRefPhysician.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each section property maps a name to a fixed position in ReportDefinition.Sections. A
        /// name is right only while the .rpt keeps that order, and an index past the last section
        /// throws. Browsable(false) and Hidden keep these properties out of the property grid and
        /// out of designer-generated code.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Section2 reads position 1, the second section.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// The number in a name is not its index: PageHeaderSection3 reads Sections[2].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// PageHeaderSection4 reads Sections[3], right after the first page header.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// The group header is the fifth section, Sections[4]. Group properties appear only in this
        /// report class, not in the cached wrapper.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Section3 lies between the group header and group footer, at Sections[5].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            // Closes the group opened at Sections[4].
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Section5 reads Sections[8], the last of the nine positions these properties cover.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
    }
    
    
    /// <summary>
    /// Summary description for CachedRptAdmissionListingbyRefPhysician.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptAdmissionListingbyRefPhysician : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        /// <summary>
        /// Holds no state of its own. Every report instance comes from CreateReport.
        /// </summary>
        public CachedRptAdmissionListingbyRefPhysician() {
        }
	        
        /// <summary>
        /// Returns true so the report source may cache instances. The setter ignores assignments.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
	
            set {
                // do nothing
            }
        }
	        
        /// <summary>
        /// Returns false whatever is assigned, so cached instances do not share database logon
        /// details.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
	
            set {
                // do nothing
            }
        }
	        
        /// <summary>
        /// Uses the library's default timeout constant. Assignments are ignored, so the timeout
        /// cannot be changed per instance.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
	
            set {
                // do nothing
            }
        }
	        
        /// <summary>
        /// Each call builds a new report and gives it this component's Site, so the report sits in
        /// the same container as its wrapper.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptAdmissionListingbyRefPhysician rpt = new RptAdmissionListingbyRefPhysician();
            rpt.Site = this.Site;
            return rpt;
        }
	
        /// <summary>
        /// The request argument is never read, so every request gets the same null result.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
	            
            // The following logic is used to come up with
            // a customized string to be used for cahcing
            // you can return null to accept the default, 
            // or modify the default to meet you specific needs

            return key;
        }
    }
    
}
#pragma warning restore 1591
