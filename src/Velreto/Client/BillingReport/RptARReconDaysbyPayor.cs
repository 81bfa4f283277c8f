/*
 * Ties an embedded report layout to ReportClass and offers a factory for it to the report engine's
 * cache. RptARReconDaysbyPayor supplies the .rpt resource names and thirteen section properties,
 * each of which reads a hard-coded slot in ReportDefinition.Sections. CachedRptARReconDaysbyPayor
 * answers ICachedReport with fixed cache settings. On each CreateReport call it creates a new
 * RptARReconDaysbyPayor carrying its own Site. No property setter in either class stores anything.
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
	/// The empty setters mean assignments to these overridden properties are discarded.
	/// </summary>
	public class RptARReconDaysbyPayor : ReportClass
	{
		public RptARReconDaysbyPayor() {}
		
		public override string ResourceName
		{
			// Embedded layout file name that the base class works from, alongside
			// FullResourceName.
			get {return "RptARReconDaysbyPayor.rpt";}
			set {	}
		}

		public override bool NewGenerator
		{
			// Always true, whatever is assigned.
			get {return  true ;}
			set {	}
		}
		
		public override string FullResourceName 
		{ 
			// Namespace-qualified form of ResourceName. As a literal, it needs editing by hand if
			// the namespace or the .rpt file name changes.
			get{ return "Velreto.Client.BillingReport.RptARReconDaysbyPayor.rpt"; }
			set { } 
		}
		
		/// <summary>
		/// The attributes hide each section property from the designer's property grid and from the
		/// designer's code serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// Each property uses a fixed position. Inserting or moving a section in the .rpt
			// layout makes the names point at different sections, with no error.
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
			// Page header 2 is at position 2 and page header 1 at position 3, so the numbering
			// runs opposite to the index.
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
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
		{
			// Group headers 1, 2 and 3 take positions 4 to 6 in order. Section3 at position 7 lies
			// between them and the footers.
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
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			// Footers 3, 2 and 1 fill positions 8 to 10, the reverse of the header order.
			get { return ReportDefinition.Sections[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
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
			// Index 12 is the last used, so the properties assume the layout has at least thirteen
			// sections.
			get { return ReportDefinition.Sections[12]; }
		}
	}

	/// <summary>
	/// Toolbox icon is the report.bmp bitmap in the resources of the assembly that defines
	/// ExportOptions.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptARReconDaysbyPayor : System.ComponentModel.Component, ICachedReport
	{		
		public CachedRptARReconDaysbyPayor()
		{
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public virtual bool IsCacheable
		{
			// Fixed at true. Assigning false does nothing.
			get { return true; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public virtual bool ShareDBLogonInfo
		{
			// Fixed at false, and the empty setter ignores assignments.
			get { return false; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan         CacheTimeOut
		{
			// Uses the library's default timeout constant rather than a value of its own.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		public virtual ReportDocument CreateReport()
		{			 
			RptARReconDaysbyPayor rpt = new RptARReconDaysbyPayor();
			// The new report shares this component's container through Site. For an unsited
			// component, the report's Site is set to null.
			rpt.Site = Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request is ignored, so every call returns null.
			string key = null;
			
			return key;
		}					
	}
}
