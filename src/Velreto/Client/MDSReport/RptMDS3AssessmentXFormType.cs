/*
 * Wraps the embedded RptMDS3AssessmentXFormType.rpt layout as a typed Crystal Reports class and
 * provides a cacheable report source for it. RptMDS3AssessmentXFormType names the resource to load
 * and exposes the layout's eleven sections by index. CachedRptMDS3AssessmentXFormType implements
 * ICachedReport by creating a new report instance on each CreateReport call, passing along the
 * component's Site. Its constant properties mark the report as cacheable, not sharing database
 * logon info, and timing out after the default period.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.MDSReport
{
    /// <summary>
    /// Summary description for RptMDS3AssessmentXFormType.
    /// </summary>
    public class RptMDS3AssessmentXFormType : ReportClass
    {
        public RptMDS3AssessmentXFormType()
        {
        }
        /// <summary>
        /// Both resource names are constants, and assigning to them has no effect. FullResourceName
        /// must stay in step with the embedded .rpt file's name and namespace.
        /// </summary>
        public override string ResourceName
        {
          get
          {
            return "RptMDS3AssessmentXFormType.rpt";
          }
          set
          {
            // do nothing
          }
        }
        /// <summary>
        /// NewGenerator is fixed at true, and its setter does nothing.
        /// </summary>
        public override bool NewGenerator
        {
          get { return true; }
          set {  }
        }
        public override string FullResourceName
        {
          get
          {
            return "Velreto.Client.MDSReport.RptMDS3AssessmentXFormType.rpt";
          }
          set
          {
            // do nothing
          }
        }
        /// <summary>
        /// Each section property reads ReportDefinition.Sections at a fixed index, from 0 for
        /// Section1 to 10 for Section5. The names are correct only while the layout keeps that
        /// order, and an index beyond the layout's section count fails.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
          get { return ReportDefinition.Sections[0]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
          get { return ReportDefinition.Sections[1]; }
        }
        /// <summary>
        /// Unlike the sections of other layouts, the page header sections here are named
        /// PageHeaderSection3 and PageHeaderSection4, yet they still sit at indexes 2 and 3.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3
        {
          get { return ReportDefinition.Sections[2]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection4
        {
          get { return ReportDefinition.Sections[3]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
          get { return ReportDefinition.Sections[4]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
          get { return ReportDefinition.Sections[5]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
          get { return ReportDefinition.Sections[6]; }
        }
        /// <summary>
        /// Footers are listed innermost first. GroupFooterSection2 at 7 comes before
        /// GroupFooterSection1 at 8, mirroring the group headers at 4 and 5.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
          get { return ReportDefinition.Sections[7]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
          get { return ReportDefinition.Sections[8]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
          get { return ReportDefinition.Sections[9]; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
          get { return ReportDefinition.Sections[10]; }
        }
    }

    // <summary>
    // The report source for the RptMDS3AssessmentXFormType report.
    // </summary>
    /// <summary>
    /// Summary description for CachedRptMDS3AssessmentXFormType.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptMDS3AssessmentXFormType : System.ComponentModel.Component, ICachedReport
    {
        public CachedRptMDS3AssessmentXFormType()
        {
        }
    
        /// <summary>
        /// IsCacheable, ShareDBLogonInfo and CacheTimeOut always return constants, and assignments
        /// are ignored.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing...
            }
        }
    
        
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set { }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set { }
        }
        
        
        /// <summary>
        /// A new report object is created on every call. Copying Site hands over this component's
        /// container, which is null when the component is not sited.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
           RptMDS3AssessmentXFormType rpt = new RptMDS3AssessmentXFormType();
           rpt.Site = this.Site;
           return rpt;
        }
        
        
        /// <summary>
        /// Always returns null, so the RequestContext contributes nothing to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey( RequestContext request )
        {
          string key = null;
          
          return key;
        }
    }
}
