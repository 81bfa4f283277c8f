/*
 * Links the embedded RptResidentFundTransactionSummary.rpt Crystal layout to a typed ReportClass
 * and to a component the report cache can use. The report class names the resource its base loads
 * and reads eleven sections from the loaded layout by position. The cached wrapper reports fixed
 * cache settings and returns a new report instance on each CreateReport call. Assignments to any
 * property here have no effect, because every setter body is empty.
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
	/// Changing the .rpt file's name or namespace means updating ResourceName and FullResourceName
	/// together, since loading goes through them.
	/// </summary>
	public class RptResidentFundTransactionSummary : ReportClass
	{
		public RptResidentFundTransactionSummary() 
		{}

		public override string ResourceName
		{
			get{return "RptResidentFundTransactionSummary.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.ResidentFundReport.RptResidentFundTransactionSummary.rpt";}
			set{}
		}

		/// <summary>
		/// Properties index the layout's sections directly, so they match only while the layout
		/// keeps these eleven sections in this order.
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
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// GroupHeaderSection1 and 2 sit at indexes 4 and 5; their footers come in reverse,
		/// GroupFooterSection2 at 7 and GroupFooterSection1 at 8, with Section3 at 6 between them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get{ return ReportDefinition.Sections[4]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get{ return ReportDefinition.Sections[5]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get{ return ReportDefinition.Sections[6]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get{ return ReportDefinition.Sections[7]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get{ return ReportDefinition.Sections[8]; }
		}
	
		/// <summary>
		/// Section4 and Section5, at indexes 9 and 10, come after both group footers.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get{ return ReportDefinition.Sections[9]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get{ return ReportDefinition.Sections[10]; }
		}
	}

	/// <summary>
	/// Reports to the cache that this report is cacheable, that database logon info is not shared,
	/// and the default timeout.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedRptResidentFundTransactionSummary : Component, ICachedReport
	{
		public CachedRptResidentFundTransactionSummary()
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
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get{ return CachedReportConstants.DEFAULT_TIMEOUT; }
			set{}
		}
	
	    /// <summary>
	    /// Makes a new report on every call, giving it this component's Site, which is null when
	    /// the component has none.
	    /// </summary>
	    public virtual ReportDocument CreateReport()
		{
			RptResidentFundTransactionSummary rptResidentFundTransactionSummary = new RptResidentFundTransactionSummary();
			rptResidentFundTransactionSummary.Site = Site;
			return rptResidentFundTransactionSummary;
		}
	
	    /// <summary>
	    /// Returns null whatever the request holds.
	    /// </summary>
	    public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			String key = null;
			return key;
		}
	}
}
