/*
 * Lets a Crystal Reports cache hold the User Group Assignments report. CreateReport builds each
 * new report, and the fixed properties set caching, timeout and logon sharing. Every setter is
 * empty, so values assigned by code or by a designer are dropped.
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
    public class CachedRptUserGroupAssignments : Component, ICachedReport
    {
        public CachedRptUserGroupAssignments()
        {
        }

        /// <summary>
        /// Uses the shared default timeout constant for every instance.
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
        /// Always true, so the report may be cached.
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
        /// Each call builds a new report and gives it this component's Site, which places it in the
        /// same designer container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptUserGroupAssignments assignments = new RptUserGroupAssignments();
            assignments.Site = this.Site;
            return assignments;
        }

        /// <summary>
        /// Returns null whatever the request holds, so no request data is added to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
