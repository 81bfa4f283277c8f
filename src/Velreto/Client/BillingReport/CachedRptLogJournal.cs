/*
 * Exposes RptLogJournal to the Crystal Reports cache through ICachedReport, following the same
 * pattern as the other wrappers in this namespace. The cache queries the constant policy
 * properties and asks CreateReport for a new report whenever one is needed. The empty setters mean
 * assignments are dropped, so the policy is fixed by the getters alone.
 */
namespace Velreto.Client.BillingReport
{
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

	// <summary>
	// A Cached version of a report.
	// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptLogJournal : Component, ICachedReport 
    {
        public CachedRptLogJournal()
        {
        }

        /// <summary>
        /// Always reports the document as cacheable. The attributes hide the property from the
        /// property grid and from designer serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always false; assigned values are discarded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Uses the shared CachedReportConstants.DEFAULT_TIMEOUT rather than a value of its own.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut 
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call yields a separate RptLogJournal that carries this component's Site (null if
        /// unsited).
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptLogJournal rpt = new RptLogJournal();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// No custom cache key is ever produced; the result is null for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
}
}
