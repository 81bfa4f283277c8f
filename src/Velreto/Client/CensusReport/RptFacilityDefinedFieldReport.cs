/*
 * Defines a typed Crystal report class for the embedded RptFacilityDefinedFieldReport.rpt, with
 * named accessors that reach its eleven sections by position. A cached-report component builds new
 * instances of it. The report's resource properties return fixed values and ignore assignments.
 * The cached component's settings work the same way, and its cache key is always null.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Velreto.Client.Common;

using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CensusReport
{
    public class RptFacilityDefinedFieldReport : ReportClass
    {
        public RptFacilityDefinedFieldReport()
        {
        }

        /// <summary>
        /// ResourceName and FullResourceName must name the same .rpt file; the full name adds the
        /// Velreto.Client.CensusReport namespace prefix.
        /// </summary>
        public override string ResourceName
        {
            get { return "RptFacilityDefinedFieldReport.rpt"; }
            set { }
        }

        /// <summary>
        /// Always reports true; the setter discards assignments.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Velreto.Client.CensusReport.RptFacilityDefinedFieldReport.rpt"; }
            set { }
        }

        /// <summary>
        /// Each accessor returns ReportDefinition.Sections at a fixed index from 0 through 10, so
        /// the names follow position only: PageHeaderSection3 is Sections[2] and
        /// ReportFooterSection4 is Sections[9]. Adding, removing or reordering sections in the .rpt
        /// shifts what each accessor returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get { return this.ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection5
        {
            get { return this.ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection6
        {
            get { return this.ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            // Section3 comes after the four page-header accessors, at index 6.
            get { return this.ReportDefinition.Sections[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return this.ReportDefinition.Sections[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3
        {
            get { return this.ReportDefinition.Sections[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4
        {
            get { return this.ReportDefinition.Sections[9]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return this.ReportDefinition.Sections[10]; }
        }
    }

    /// <summary>
    /// Cached-report wrapper for RptFacilityDefinedFieldReport; its fixed cache settings match
    /// those of CachedRptCensusSummarybySource.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptFacilityDefinedFieldReport : Component, ICachedReport
    {
        public CachedRptFacilityDefinedFieldReport()
        {
        }
        #region ICachedReport

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // The setters on these three settings discard assignments, so changes made in the
            // designer or in code have no effect.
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
            // Uses the Crystal library's default timeout constant.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }
        public virtual ReportDocument CreateReport()
        {

            RptFacilityDefinedFieldReport rpt = new RptFacilityDefinedFieldReport();
            // A new report is built on every call and takes this component's Site, which is null
            // when the component is not sited.
            rpt.Site = this.Site;

            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is not read, and no custom key is returned.
            String key = null;

            return key;
        }

        #endregion

    }
}
