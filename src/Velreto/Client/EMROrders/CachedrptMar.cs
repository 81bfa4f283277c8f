/*
 * Exposes rptMar to a report-caching host through ICachedReport: the host reads the fixed cache
 * settings below and calls CreateReport for a fresh rptMar tied to this component's Site. No state
 * is kept; each getter returns a constant and each setter discards its value.
 */
namespace Velreto.Client.EMROrders
{
    using CrystalDecisions.CrystalReports;

    using CrystalDecisions.Shared;

    using System;

    using System.ComponentModel;

    using CrystalDecisions.ReportSource;

    using CrystalDecisions.CrystalReports.Engine;



    using System.Drawing;

    using CrystalDecisions.Windows.Forms;



    [ToolboxBitmapAttribute(typeof(ExportOptions),"report.bmp")]
    public class CachedrptMar : System.ComponentModel.Component, ICachedReport
    {
        public CachedrptMar()
        {
        }

        [Browsable(false)]

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public virtual	bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {}
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {}
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the shared default from CachedReportConstants rather than a per-report
                // timeout; assignments are ignored.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {}
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument typedReport = new rptMar();
            // Passes on this component's Site so the new report shares its container context; Site
            // stays null when the component is not sited.
            typedReport.Site = this.Site;
            return typedReport;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always null: no key is derived from the RequestContext.
            string key = null;

            return key;
        }

    }
}
