/*
 * Wraps an embedded report layout so that callers can load it, reach thirteen of its sections
 * through named properties, and get new instances from a cache-aware factory.
 * RptARMedicareDaysAndRevenueDetail tells the ReportClass base which .rpt resource to load, and
 * maps each section property to a fixed slot in ReportDefinition.Sections.
 * CachedRptARMedicareDaysAndRevenueDetail is a Component that the report engine's caching layer
 * queries through ICachedReport. It reports fixed cache settings, builds a new report in
 * CreateReport, and supplies no custom cache key.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Resources;
using System.Drawing;

namespace Velreto.Client.BillingReport 
{
	/// <summary>
	/// Every setter in this class has an empty body, so assignments are silently dropped and each
	/// property keeps the value shown.
	/// </summary>
	public class RptARMedicareDaysAndRevenueDetail : ReportClass
	{
		public RptARMedicareDaysAndRevenueDetail() {}
		
		public override string ResourceName
		{
			// Short name of the embedded .rpt resource that the base class works from, alongside
			// FullResourceName.
			get {return "RptARMedicareDaysAndRevenueDetail.rpt";}
			set {	}
		}

		public override bool NewGenerator
		{
			// Fixed at true, because the setter discards whatever is assigned.
			get {return  true ;}
			set {	}
		}
		
		public override string FullResourceName 
		{ 
			// This is the namespace-qualified form of ResourceName. Both are string literals, so
			// moving the class or renaming the .rpt file means editing them by hand.
			get{ return "Velreto.Client.BillingReport.RptARMedicareDaysAndRevenueDetail.rpt"; }
			set { } 
		}
		
		/// <summary>
		/// The two attributes keep each section property out of the designer's property grid and
		/// out of the code the designer serializes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// Sections are looked up by position, not by name. Each index must match the section's
			// place in the .rpt layout, and reordering sections there silently changes what every
			// property returns.
			get { return ReportDefinition.Sections[0]; }
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			// Names do not follow index order here: PageHeaderSection2 is at position 1, ahead of
			// PageHeaderSection1 at position 2.
			get { return ReportDefinition.Sections[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get { return ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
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
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
		{
			// The group headers at positions 4 to 6 run 1, 3, 2. The footers at positions 8 to 10
			// run 2, 3, 1, which mirrors that order.
			get { return ReportDefinition.Sections[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get { return ReportDefinition.Sections[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get { return ReportDefinition.Sections[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get { return ReportDefinition.Sections[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			get { return ReportDefinition.Sections[9]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get { return ReportDefinition.Sections[10]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get { return ReportDefinition.Sections[11]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			// Position 12 is the highest index used, so this property set assumes the layout holds
			// at least thirteen sections.
			get { return ReportDefinition.Sections[12]; }
		}
	}

	/// <summary>
	/// The toolbox icon comes from the bitmap named report.bmp, found in the resources of the
	/// assembly that defines ExportOptions.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptARMedicareDaysAndRevenueDetail : System.ComponentModel.Component, ICachedReport
	{		
		public CachedRptARMedicareDaysAndRevenueDetail()
		{
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public virtual bool IsCacheable
		{
			// Always reports the report as cacheable, and cannot be switched off through the
			// property.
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
			// Uses the library's shared default timeout rather than a value chosen for this
			// report.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		public virtual ReportDocument CreateReport()
		{			 
			RptARMedicareDaysAndRevenueDetail rpt = new RptARMedicareDaysAndRevenueDetail();
			// Copying the component's Site places the new report in the same container and gives
			// it the same services. If this component was never sited, Site is null and the report
			// gets null too.
			rpt.Site = Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request argument is never read, so every call returns the same null key.
			string key = null;
			
			return key;
		}					
	}
}
