/*
 * Connects the embedded RptResidentFundLimit.rpt Crystal layout to a typed ReportClass and to a
 * cache component. RptResidentFundLimit names the resource the base class loads and offers the
 * layout's sections as properties read by index, 0 to 10. CachedRptResidentFundLimit reports that
 * the report may be cached, that logon info is not shared, and the common default timeout, and it
 * creates a fresh report per CreateReport call. Setters have empty bodies and discard whatever
 * they are given.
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
	/// Relies on the base class to load the layout named by ResourceName and FullResourceName; both
	/// strings follow the file name and namespace of the embedded .rpt.
	/// </summary>
	public class RptResidentFundLimit : ReportClass
	{
		public RptResidentFundLimit() 
		{}

		public override string ResourceName
		{
			get{return "RptResidentFundLimit.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.ResidentFundReport.RptResidentFundLimit.rpt";}
			set{}
		}

		/// <summary>
		/// Sections are addressed by position alone, so editing the layout's section order silently
		/// changes what each property returns.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
		{
			get{ return ReportDefinition.Sections[3]; }
		}
	
		/// <summary>
		/// Group headers run 1 then 2 at indexes 4 and 5, while the footers below run 2 then 1 at 7
		/// and 8, so group 1's header and footer enclose group 2's.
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
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			// Index 6 sits between the last group header and the first group footer.
			get{ return ReportDefinition.Sections[6]; }
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get{ return ReportDefinition.Sections[7]; }
		}
	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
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
	public class CachedRptResidentFundLimit : Component, ICachedReport
	{
		public CachedRptResidentFundLimit()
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
	    /// Each call makes a separate RptResidentFundLimit and copies this component's Site onto
	    /// it, null when the component is not sited.
	    /// </summary>
	    public virtual ReportDocument CreateReport()
		{
			RptResidentFundLimit rptResidentFundLimit = new RptResidentFundLimit();
			rptResidentFundLimit.Site = Site;
			return rptResidentFundLimit;
		}
	
	    /// <summary>
	    /// The request is ignored and null is returned in every case.
	    /// </summary>
	    public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			String key = null;
			return key;
		}
	}
}
