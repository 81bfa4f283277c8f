/*
 * Exposes RptCensusSummarybySource to Crystal Reports' cached-report mechanism through
 * ICachedReport. The cache settings are fixed: each getter returns a constant and each setter
 * discards what is assigned. CreateReport builds a new report object on every call, and
 * GetCustomizedCacheKey returns null.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Velreto.Client.Common;

using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CensusReport
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptCensusSummarybySource : Component, ICachedReport
    {
        public CachedRptCensusSummarybySource()
        {
        }
        #region ICachedReport

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // The timeout is the library's default constant, not a value chosen for this report.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }
        public virtual ReportDocument CreateReport()
        {

            RptCensusSummarybySource rpt = new RptCensusSummarybySource();
            // The new report takes this component's Site, which is null when the component is not
            // sited.
            rpt.Site = this.Site;

            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request argument is not read; every call returns null.
            String key = null;

            return key;
        }

        #endregion

    }
}
