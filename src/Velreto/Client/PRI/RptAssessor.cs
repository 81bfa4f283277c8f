/*
 * Wraps the embedded RptAssessor.rpt layout as a typed Crystal report class whose properties
 * return its sections by position. It also adds a cacheable component that creates the report. The
 * resource names come from fixed overrides whose setters discard assignments, so the embedded
 * resource must carry the name FullResourceName gives. CachedRptAssessor builds a fresh
 * RptAssessor on each CreateReport call, passes on the component's Site, and reports fixed caching
 * settings.
 */
namespace Velreto.Client.PRI
{
	using System;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using System.Drawing;
	using System.ComponentModel;
	
	public class RptAssessor : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public RptAssessor()
		{
		}

        /// <summary>
        /// The empty setter ignores any value, so the short resource name stays RptAssessor.rpt.
        /// </summary>
        public override string ResourceName
        {
            get { return "RptAssessor.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// The report loads from this full manifest name, combining the namespace with the file
        /// name, so it has to match the embedded resource exactly.
        /// </summary>
        public override string FullResourceName
        {
            get { return "Velreto.Client.PRI.RptAssessor.rpt"; }
            set { }
        }

		/// <summary>
		/// Each get indexes ReportDefinition.Sections afresh, and the names do not follow index
		/// order: Section1 is 0, Section2 1, PageHeaderSection2 2, PageHeaderSection1 3,
		/// GroupHeaderSection1 4, Section3 5, GroupFooterSection1 6, Section4 7, Section5 8.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
	}
}

namespace Velreto.Client.PRI
{
	using System;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.CrystalReports.Engine;
	using System.Drawing;
	using System.ComponentModel;

	/// <summary>
	/// This is a cached Crystal Report that can be put on the toolbox
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptAssessor : System.ComponentModel.Component, ICachedReport 
	{

    #region ICachedReport Members

    public CachedRptAssessor()
		{
 		}
		
		/// <summary>
		/// These three properties have empty setters, so their values are fixed: cacheable, no
		/// shared database logon, and the default timeout from CachedReportConstants.
		/// </summary>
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
            // Each call builds a new report and gives it this component's Site.
            RptAssessor rpt = new RptAssessor();
            rpt.Site = this.Site;
            return rpt;
		}
		
		/// <summary>
		/// Returns null rather than a custom cache key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}

    #endregion

  }
}
