/*
 * Gives a report viewer a cacheable source for the rptTaskCompletionSummaryByUnit report by
 * implementing ICachedReport. The viewer's caching layer reads three fixed settings and calls
 * CreateReport whenever it needs a document. The class stores nothing between calls; each getter
 * returns a constant and each setter is empty, so assigned values are lost.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Velreto.Client.EMRReport
{
    /// <summary>
    /// Cached version of rptTaskCompletionSummaryByUnit for crystal report viewer.
    ///IsCacheable=true by default
    ///ShareDBLogonInfor=false by default 
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptTaskCompletionSummaryByUnit : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedrptTaskCompletionSummaryByUnit()
        {
        }
        /// <summary>
        /// Always true; setting it has no effect, so the cached status can only be changed by
        /// editing this getter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get	{ return true; }
            set {  }
        }
        /// <summary>
        /// Always false; any value written to it is dropped.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get	{ return false; }
            set {  }
        }

        /// <summary>
        /// Returns the library's default timeout; the empty setter drops any per-report value.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get	{ return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set {  }
        }
        
        /// <summary>
        /// Builds a new rptTaskCompletionSummaryByUnit on every call and copies this component's
        /// Site to it, so the new document uses the same hosting container.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Get a new instance of the ReportDocument class
            rptTaskCompletionSummaryByUnit report = new rptTaskCompletionSummaryByUnit();
            // Set the site for localization
            report.Site = this.Site;
            // The document goes to the caller; no copy is kept here.
            return report;
        }
        
        /// <summary>
        /// The request is never examined.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            
            // Null is returned whatever the request holds.
            return key;
        }
    }
}
