/*
 * Couples the embedded RptResidentFundTransactionReport.rpt Crystal layout to a typed ReportClass
 * and to a component the report cache drives. The report class supplies the resource names for
 * loading and maps thirteen section properties onto positions 0 to 12 of the loaded layout, three
 * group levels deep. The cached wrapper returns constant settings, creates a new report for each
 * CreateReport call and supplies no custom cache key. Its empty setters ignore assignments.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing;

namespace Velreto.Client.ResidentFundReport
{
	/// <summary>
	/// The resource strings below must keep tracking the .rpt file's name and namespace, since the
	/// base class finds the layout through them.
	/// </summary>
	public class RptResidentFundTransactionReport : ReportClass
	{
		public RptResidentFundTransactionReport() 
		{}

		public override string ResourceName
		{
			get{return "RptResidentFundTransactionReport.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.ResidentFundReport.RptResidentFundTransactionReport.rpt";}
			set{}
		}

		/// <summary>
		/// Every section property reads ReportDefinition.Sections at a fixed index; an index beyond
		/// the layout's section count makes the getter fail.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get{ return ReportDefinition.Sections[0]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get{ return ReportDefinition.Sections[1]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
		{
			get{ return ReportDefinition.Sections[2]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
		{
			get{ return ReportDefinition.Sections[3]; }
		}
	
		/// <summary>
		/// Headers 1, 2 and 3 take indexes 4, 5 and 6, and footers 3, 2 and 1 take 8, 9 and 10, so
		/// each footer index is 14 minus its header index, e.g. group 2: header 5, footer 9.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get{ return ReportDefinition.Sections[4]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get{ return ReportDefinition.Sections[5]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
		{
			get{ return ReportDefinition.Sections[6]; }
		}
	
		/// <summary>
		/// Section3 sits at index 7, between GroupHeaderSection3 and GroupFooterSection3.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get{ return ReportDefinition.Sections[7]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			get{ return ReportDefinition.Sections[8]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get{ return ReportDefinition.Sections[9]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get{ return ReportDefinition.Sections[10]; }
		}
	
		/// <summary>
		/// The last two sections, indexes 11 and 12, follow all group footers.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get{ return ReportDefinition.Sections[11]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get{ return ReportDefinition.Sections[12]; }
		}
	}

	/// <summary>
	/// Gives the cache fixed answers: cacheable, no shared logon info, and the common default
	/// timeout from CachedReportConstants.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedRptResidentFundTransactionReport : Component, ICachedReport
	{
		public CachedRptResidentFundTransactionReport()
		{}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get{ return true; }
			set{}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get{ return false; }
			set{}
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut
		{
			get{ return CachedReportConstants.DEFAULT_TIMEOUT; }
			set{}
		}
	
	    /// <summary>
	    /// Builds a separate report per call and passes on this component's Site, null if the
	    /// component is not sited.
	    /// </summary>
	    public virtual ReportDocument CreateReport()
		{
			RptResidentFundTransactionReport rptResidentFundTransactionReport = new RptResidentFundTransactionReport();
			rptResidentFundTransactionReport.Site = Site;
			return rptResidentFundTransactionReport;
		}
	
	    /// <summary>
	    /// Ignores the request and always returns null.
	    /// </summary>
	    public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			String key = null;
			return key;
		}
	}
}
