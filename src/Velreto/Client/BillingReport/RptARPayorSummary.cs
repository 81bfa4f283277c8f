/*
 * Loads an embedded report layout through ReportClass, and makes it available to the report
 * engine's caching layer. RptARPayorSummary returns the .rpt resource names the base class needs,
 * and maps eleven named properties onto fixed positions in ReportDefinition.Sections.
 * CachedRptARPayorSummary implements ICachedReport with constant settings. It creates a new
 * RptARPayorSummary per CreateReport call, sharing its own Site, and returns a null custom key.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using CachedReportConstants = CrystalDecisions.ReportSource.CachedReportConstants;

namespace Velreto.Client.BillingReport 
{
	/// <summary>
	/// All setters in this class are empty, so the values returned are fixed whatever a caller
	/// assigns.
	/// </summary>
	public class RptARPayorSummary : ReportClass
	{
		public RptARPayorSummary() {}
		
		public override string ResourceName
		{
			// File name of the embedded layout. FullResourceName adds the namespace in front of
			// it.
			get {return "RptARPayorSummary.rpt";}
			set {	}
		}

		public override bool NewGenerator
		{
			get {return  true ;}
			set {	}
		}
		
		public override string FullResourceName 
		{ 
			// A literal string, so it must be kept in step with the class namespace and the .rpt
			// file name by hand.
			get{ return "Velreto.Client.BillingReport.RptARPayorSummary.rpt"; }
			set { } 
		}
		
		/// <summary>
		/// The attributes keep the section properties out of the designer's property grid and out
		/// of the code it serializes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// Looked up by position rather than by name. A change to the section order in the .rpt
			// file changes the result without any error here.
			get { return ReportDefinition.Sections[0]; }
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get { return ReportDefinition.Sections[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			// PageHeaderSection2 comes before PageHeaderSection1, at positions 2 and 3.
			get { return ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get { return ReportDefinition.Sections[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get { return ReportDefinition.Sections[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get { return ReportDefinition.Sections[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get { return ReportDefinition.Sections[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			// The footers at positions 7 and 8 run 2, 1, reversing the headers at positions 4 and
			// 5, which run 1, 2.
			get { return ReportDefinition.Sections[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get { return ReportDefinition.Sections[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get { return ReportDefinition.Sections[9]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			// Position 10 is the highest used, so the properties assume a layout of at least
			// eleven sections.
			get { return ReportDefinition.Sections[10]; }
		}
	}

	/// <summary>
	/// Draws the toolbox icon from the report.bmp resource in the assembly that defines
	/// ExportOptions.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptARPayorSummary : System.ComponentModel.Component, ICachedReport
	{		
		public CachedRptARPayorSummary()
		{
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public virtual bool IsCacheable
		{
			// Always true. The setter drops assigned values.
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
		public virtual TimeSpan         CacheTimeOut
		{
			// Uses the library's shared default timeout instead of a report-specific one.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		public virtual ReportDocument CreateReport()
		{			 
			RptARPayorSummary rpt = new RptARPayorSummary();
			// The report inherits this component's Site, and so its container. An unsited
			// component passes null.
			rpt.Site = Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request argument is never used, so the result is null on every call.
			string key = null;
			
			return key;
		}					
	}
}
