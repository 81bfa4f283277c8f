/*
 * Wraps the embedded Crystal Reports layout for the resident days age breakdown by payor report.
 * RptResidentDaysAgeBreakdownbyPayor, which RResidentDaysAgeBreakdownbyPayor creates and binds
 * directly, names the embedded .rpt resource and exposes its eleven sections by fixed index.
 * CachedRptResidentDaysAgeBreakdownbyPayor implements ICachedReport by creating that report on
 * demand with fixed cache settings.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
    public class RptResidentDaysAgeBreakdownbyPayor : ReportClass
    {
        public RptResidentDaysAgeBreakdownbyPayor()
        {
        }

        /// <summary>
        /// Fixed name; the empty setter discards any value, as do the setters of the other
        /// overridden properties here.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptResidentDaysAgeBreakdownbyPayor.rpt";
            }

            set
            {
            }
        }

        /// <summary>
        /// The getter returns true; assigned values are ignored.
        /// </summary>
        public override bool NewGenerator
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
        /// Must match the name the .rpt is embedded under, which is the namespace followed by the
        /// file name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CensusReport.RptResidentDaysAgeBreakdownbyPayor.rpt";
            }

            set
            {
            }
        }

        /// <summary>
        /// Section indexes run from 0 to 10 and must follow the section order in the .rpt; an index
        /// past the last section throws when its property is read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// The second group sits inside the first. Its header at index 5 and footer at index 7 fall
        /// between the first group's header at 4 and footer at 8, with Section3 at 6 between them.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }
    }

    /// <summary>
    /// Creates a new RptResidentDaysAgeBreakdownbyPayor on each CreateReport call, reporting itself
    /// cacheable, not sharing database logon info and using the default timeout.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptResidentDaysAgeBreakdownbyPayor : Component, ICachedReport
    {
        public CachedRptResidentDaysAgeBreakdownbyPayor()
        {
        }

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

        /// <summary>
        /// The timeout comes from CachedReportConstants.DEFAULT_TIMEOUT; assigned values are
        /// dropped.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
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
            RptResidentDaysAgeBreakdownbyPayor rpt = new RptResidentDaysAgeBreakdownbyPayor();
            // Passing the Site on gives the report this component's site, which is null when the
            // wrapper is not sited.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null supplies no custom cache key, so the request argument is not used.
            return null;
        }
    }
}
