/*
 * Lets a Crystal Reports cache use rptResidentOrderDetail. It is always cacheable, keeps its own
 * database logon, and expires after CachedReportConstants.DEFAULT_TIMEOUT. CreateReport hands out
 * a new report each time, and assignments to the properties have no effect.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace Velreto.Client.EMRReport
{
    /// <summary>
    /// The attribute points the designer toolbox at a report.bmp resource that sits next to
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptResidentOrderDetail : Component, ICachedReport
    {
        public CachedrptResidentOrderDetail()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        public virtual ReportDocument CreateReport()
        {
            rptResidentOrderDetail rptResidentOrderDetail = new rptResidentOrderDetail();
            // Copying Site hands the wrapper's designer container, if it has one, to the report it
            // creates.
            rptResidentOrderDetail.Site = base.Site;
            return rptResidentOrderDetail;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null here means the request adds nothing to the cache key.
            return null;
        }
    }
}
