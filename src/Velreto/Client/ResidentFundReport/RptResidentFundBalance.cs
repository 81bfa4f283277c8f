/*
 * Ties a Crystal Reports layout, embedded in the assembly as RptResidentFundBalance.rpt, to a
 * typed ReportClass and wraps it in a component for the report cache. RptResidentFundBalance gives
 * the base class the resource names it loads the layout from and exposes the layout's eleven
 * sections by position. CachedRptResidentFundBalance answers the cache with fixed values and
 * builds a new RptResidentFundBalance each time CreateReport runs. Every setter here is empty, so
 * assigned values are dropped and the getters keep returning their constants.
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
	/// The layout is found through the resource names below, so renaming or moving the .rpt file
	/// means changing both strings.
	/// </summary>
	public class RptResidentFundBalance : ReportClass
	{
		public RptResidentFundBalance() 
		{}

		public override string ResourceName
		{
			get{return "RptResidentFundBalance.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.ResidentFundReport.RptResidentFundBalance.rpt";}
			set{}
		}

		/// <summary>
		/// Each section getter indexes ReportDefinition.Sections by position, 0 through 10; if the
		/// layout gains, loses or reorders sections, these return a different section or fail on an
		/// index past the end.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get{ return ReportDefinition.Sections[0]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
		{
			get{ return ReportDefinition.Sections[3]; }
		}
	
		/// <summary>
		/// Index 4 is GroupHeaderSection2 and index 5 is GroupHeaderSection1, so the digit in a
		/// name does not give its place.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get{ return ReportDefinition.Sections[4]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get{ return ReportDefinition.Sections[5]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get{ return ReportDefinition.Sections[6]; }
		}
	
		/// <summary>
		/// Unlike the headers, the footers run in numeric order: GroupFooterSection1 at index 7,
		/// then GroupFooterSection2 at index 8.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get{ return ReportDefinition.Sections[7]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get{ return ReportDefinition.Sections[8]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get{ return ReportDefinition.Sections[9]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get{ return ReportDefinition.Sections[10]; }
		}
	}

	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedRptResidentFundBalance : Component, ICachedReport
	{
		public CachedRptResidentFundBalance()
		{}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get{ return true; }
			set{}
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
	    /// Returns a new instance per call, carrying this component's Site, which stays null unless
	    /// the component sits in a container.
	    /// </summary>
	    public virtual ReportDocument CreateReport()
		{
			RptResidentFundBalance rptResidentFundBalance = new RptResidentFundBalance();
			rptResidentFundBalance.Site = Site;
			return rptResidentFundBalance;
		}
	
	    /// <summary>
	    /// Gives null for every request without reading it, so no custom key is supplied.
	    /// </summary>
	    public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			String key = null;
			return key;
		}
	}
}
