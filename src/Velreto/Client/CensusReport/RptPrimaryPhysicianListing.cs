/*
 * Wraps the embedded Crystal Reports layout for the primary physician listing.
 * RptPrimaryPhysicianListing names the embedded .rpt resource and exposes its nine sections by
 * fixed index. CachedRptPrimaryPhysicianListing implements ICachedReport by creating that report
 * on request with fixed cache settings.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
    public class RptPrimaryPhysicianListing : ReportClass
    {
        public RptPrimaryPhysicianListing()
        {
        }

        /// <summary>
        /// The getter returns a fixed name and the setter is empty, so assigning this property, or
        /// the other overridden properties here, has no effect.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptPrimaryPhysicianListing.rpt";
            }

            set
            {
            }
        }

        /// <summary>
        /// Fixed at true; assigned values are ignored.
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
        /// Must match the name under which the .rpt is embedded in the assembly, which is the
        /// namespace followed by the file name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CensusReport.RptPrimaryPhysicianListing.rpt";
            }

            set
            {
            }
        }

        /// <summary>
        /// Each section property reads a fixed index into ReportDefinition.Sections, 0 to 8 here.
        /// The indexes must follow the section order in the .rpt, and an index past the last
        /// section throws when the property is read.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
    }

    /// <summary>
    /// Hands out a new RptPrimaryPhysicianListing on each CreateReport call, reporting itself
    /// cacheable, with database logon info not shared and the default timeout.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptPrimaryPhysicianListing : Component, ICachedReport
    {
        public CachedRptPrimaryPhysicianListing()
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
        /// Returns CachedReportConstants.DEFAULT_TIMEOUT; the empty setter drops assigned values.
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
            RptPrimaryPhysicianListing rpt = new RptPrimaryPhysicianListing();
            // The new report takes this component's Site, which is null when the wrapper is not
            // sited.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null supplies no request-specific cache key, so the request argument is not used.
            return null;
        }
    }
}
