/*
 * Wraps the rptResidentMedicationAnalysis report as a component that a Crystal Reports cache can
 * hold. It reports itself as cacheable with the shared default timeout and does not share database
 * logon information. Each CreateReport call builds a new report, and every property setter
 * discards its value, so these settings can only be changed in code.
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
    /// The toolbox icon is loaded from a bitmap resource in the assembly that holds ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptResidentMedicationAnalysis : Component, ICachedReport
    {
        public CachedrptResidentMedicationAnalysis()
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

        public virtual ReportDocument CreateReport()
        {
            rptResidentMedicationAnalysis report = new rptResidentMedicationAnalysis();
            // The new report takes this wrapper's Site, so it sits in the same container as its
            // wrapper, or has no site when the wrapper has none.
            report.Site = base.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null gives the cache no key built from the request.
            return null;
        }
    }
}
