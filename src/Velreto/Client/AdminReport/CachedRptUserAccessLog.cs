/*
 * Lets a Crystal Reports cache hold the User Access Log report. CreateReport builds each new
 * report, and the fixed properties set caching, timeout and logon sharing. Every setter is empty,
 * so any value that is assigned is dropped.
 */
namespace Velreto.Client.AdminReport
{
    using CrystalDecisions;
    using CrystalDecisions.CrystalReports;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptUserAccessLog : Component, ICachedReport
    {
        public CachedRptUserAccessLog()
        {
        }

        /// <summary>
        /// Always true, so the cache may store the report.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
        /// Comes from the shared default timeout constant, not from a value stored per instance.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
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
        /// Always false, so no database logon sharing is requested.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Builds a new report on each call and gives it this component's Site, so the report sits
        /// in the same designer container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptUserAccessLog log = new RptUserAccessLog();
            log.Site = this.Site;
            return log;
        }

        /// <summary>
        /// Returns null for every request, so nothing from the request is added to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
