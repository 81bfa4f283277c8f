/*
 * Exposes the lab test report as a cacheable component. CreateReport returns a new rptEMRLabTest
 * on each call, sharing this component's Site. The cache flags and timeout are fixed values, and
 * their setters do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.ReportSource;

namespace Velreto.Client.EMRReport

{
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedrptEMRLabTest : Component, ICachedReport
    {
        /// <summary>
        /// Initializes a new instance of the CachedrptEMRLabTest class.
        /// </summary>
        public CachedrptEMRLabTest()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Returns true on every call; the empty setter means the value cannot be switched off.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Returns false whatever is assigned.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // The value is read from CachedReportConstants.DEFAULT_TIMEOUT, the same constant the
            // administration wrapper uses.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // A new report object is built on every call, so callers never share one instance
            // through this method.
            rptEMRLabTest rpt = new rptEMRLabTest();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null whatever the request holds.
            string key = null;
            return key;
        }
    }
}
