/*
 * Exposes rptResidentOrderHistory to a Crystal Reports cache through ICachedReport. Caching is
 * always on, logon sharing is always off, and the timeout is the common default. Each setter is
 * empty. CreateReport gives every caller its own report instance.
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
    /// The toolbox bitmap is named as report.bmp, resolved against the assembly of ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptResidentOrderHistory : Component, ICachedReport
    {
        public CachedrptResidentOrderHistory()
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
            rptResidentOrderHistory rptResidentOrderHistory = new rptResidentOrderHistory();
            // The report joins the same designer container as this wrapper through the shared
            // Site.
            rptResidentOrderHistory.Site = base.Site;
            return rptResidentOrderHistory;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No request-specific key is produced; the method always returns null.
            return null;
        }
    }
}
