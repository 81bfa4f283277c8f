/*
 * Supplies Crystal Reports objects for census reports. RPositiveCensusReport returns a new
 * positive-census report from GetReport. The three Cached* components implement ICachedReport, so
 * a Crystal report source can build a fresh report through CreateReport and cache it under the
 * default key and timeout. RptCensusActivitySummary is a typed ReportClass bound to an embedded
 * .rpt resource, and it exposes that resource's eleven sections by fixed index. The types share no
 * state, and each Cached* wrapper differs only in the report class it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.ClientCaller;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.FileInterface;



namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for RPositiveCensusReport.
	/// </summary>
	public class RPositiveCensusReport
	{
		public RPositiveCensusReport()
		{
		}


		/// <summary>
		/// Each call builds a new RptPositiveCensusReport and returns it as is, with no data source
		/// or formula text set, unlike the nursing-station builders that fill both before
		/// returning.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
            
			return new RptPositiveCensusReport();
		}
	}

	/// <summary>
	/// ICachedReport wrapper for RptCensusActivityDetail; the ToolboxBitmap attribute takes the
	/// designer icon "report.bmp" from the assembly that holds ExportOptions.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptCensusActivityDetail : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedRptCensusActivityDetail()
		{
		}

		/// <summary>
		/// Browsable(false) and Hidden keep this property out of the designer property grid and out
		/// of generated designer code, so its fixed value is never serialized.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				// The report is always reported as cacheable; the empty setter discards any
				// assignment, so this cannot be switched off from outside.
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
				// Returns false whatever is assigned, since the setter is empty.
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
				// Uses the library's default cache timeout; assignments are ignored.
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			CrystalDecisions.CrystalReports.Engine.ReportDocument document = new RptCensusActivityDetail();
			// Gives the new document the same component Site as this wrapper before the caller
			// receives it.
			document.Site = this.Site;
			return document;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			// Returning null supplies no custom cache key for any request.
			return null;
		}
	}

	/// <summary>
	/// Summary description for RptCensusActivitySummary.
	/// </summary>
	public class RptCensusActivitySummary : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public RptCensusActivitySummary()
		{
		}

		/// <summary>
		/// Name of the embedded .rpt definition; the setter is a no-op, so the binding cannot be
		/// redirected at run time.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "RptCensusActivitySummary.rpt";
			}
			set
			{
				// Do nothing
			}
		}

		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				// Do nothing
			}
		}

		/// <summary>
		/// Namespace-qualified manifest name of the same .rpt, which must match how the file is
		/// embedded in the assembly or the report cannot load.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "Velreto.Client.Report.RptCensusActivitySummary.rpt";
			}
			set
			{
				// Do nothing
			}
		}

		/// <summary>
		/// The section properties below map fixed indexes 0 to 10 of ReportDefinition.Sections, so
		/// they are correct only while the .rpt keeps this section order; a report with fewer
		/// sections makes the higher indexes throw when read.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				// Group headers sit at 4 and 5 and the detail section Section3 at 6, so the outer
				// group opens before the inner one.
				return ReportDefinition.Sections[4];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get
			{
				// Footers close in reverse: GroupFooterSection2 at index 7 comes before
				// GroupFooterSection1 at 8, matching headers 5 and 4.
				return ReportDefinition.Sections[7];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[10];
			}
		}
	}

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptCensusActivitySummary : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedRptCensusActivitySummary()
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
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// Same wrapper pattern as above, but this one creates RptCensusActivitySummary.
			CrystalDecisions.CrystalReports.Engine.ReportDocument document = new RptCensusActivitySummary();
			document.Site = this.Site;
			return document;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			return null;
		}
	}

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptCensusLengthofStaySummary : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedRptCensusLengthofStaySummary()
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
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// Here the created report is RptCensusLengthofStaySummary; the other members are
			// unchanged.
			CrystalDecisions.CrystalReports.Engine.ReportDocument document = new RptCensusLengthofStaySummary();
			document.Site = this.Site;
			return document;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			return null;
		}
	}
}
