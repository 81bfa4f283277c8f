/*
 * Tells a report cache how to handle RptResidentRoomAndBedChanges, from a component that can sit
 * on a designer surface. It reports the report as cacheable, with no shared database logon and the
 * default timeout. Its setters discard whatever is assigned, so those answers never change.
 * CreateReport builds a new report on each call.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.Report
{
    [global::System.Drawing.ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptResidentRoomAndBedChanges : global::System.ComponentModel.Component, ICachedReport
    {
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
            RptResidentRoomAndBedChanges report = new RptResidentRoomAndBedChanges();
            // The new report takes this component's Site, so it joins the same container as the
            // component that created it.
            report.Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is never read, so the key is null for every request.
            string key = null;

            return key;
        }
    }

}
