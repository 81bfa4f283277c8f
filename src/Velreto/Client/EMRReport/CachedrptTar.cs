/*
 * Gives a report viewer a cacheable source for the rptTar report by implementing ICachedReport.
 * The caching framework reads fixed values from IsCacheable, ShareDBLogonInfo and CacheTimeOut,
 * and calls CreateReport whenever it needs a report document. No state is kept between calls:
 * every property returns a constant and every setter throws away the value it is given.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Velreto.Client.EMRReport
{
    /// <summary>
    /// Cached version of rptTar for crystal report viewer.
    ///IsCacheable=true by default
    ///ShareDBLogonInfor=false by default 
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptTar : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedrptTar()
        {
        }
        /// <summary>
        /// Always reports true; the empty setter means an assignment from the designer or from code
        /// has no effect.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get	{ return true; }
            set {  }
        }
        /// <summary>
        /// Always reports false to the caching framework, whatever is assigned.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get	{ return false; }
            set {  }
        }

        /// <summary>
        /// Takes the library's default timeout instead of a value chosen for this report; assigning
        /// a new value changes nothing.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get	{ return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set {  }
        }
        
        /// <summary>
        /// Builds a new report object on every call rather than reusing one, and copies this
        /// component's Site onto it.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Get a new instance of the ReportDocument class
            rptTar report = new rptTar();
            // Set the site for localization
            report.Site = this.Site;
            // The caller receives the new document; this component keeps no reference to it.
            return report;
        }
        
        /// <summary>
        /// The request is never read, so every request gets the same result.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            
            // Null for every request; the code adds no key of its own.
            return key;
        }
    }
}
