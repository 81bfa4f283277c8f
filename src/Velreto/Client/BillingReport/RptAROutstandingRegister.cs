/*
 * Exposes an embedded report layout through ReportClass, and gives the report engine's cache a
 * factory for it. RptAROutstandingRegister names the .rpt resource for the base class to load. It
 * also offers eighteen section properties, each of which reads a hard-coded position in
 * ReportDefinition.Sections. CachedRptAROutstandingRegister answers the ICachedReport queries with
 * fixed values, and builds a fresh RptAROutstandingRegister on each CreateReport call, passing
 * along its own Site. Both classes ignore writes to their overridable properties, so behaviour can
 * only change by editing the literals.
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
	/// Each setter below has an empty body, so assignments compile but change nothing.
	/// </summary>
	public class RptAROutstandingRegister : ReportClass
	{
		public RptAROutstandingRegister() {}
		
		public override string ResourceName
		{
			// Bare file name of the embedded layout. FullResourceName carries the same name with
			// the namespace prefixed.
			get {return "RptAROutstandingRegister.rpt";}
			set {	}
		}

		public override bool NewGenerator
		{
			// Always true. The setter ignores any assigned value.
			get {return  true ;}
			set {	}
		}
		
		public override string FullResourceName 
		{ 
			// Both this literal and ResourceName have to be edited by hand if the class moves to
			// another namespace or the .rpt file is renamed.
			get{ return "Velreto.Client.BillingReport.RptAROutstandingRegister.rpt"; }
			set { } 
		}
		
		/// <summary>
		/// The attributes hide the section properties from the designer's property grid, and stop
		/// the designer from serializing them into code.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// The property reads a fixed index rather than looking the section up by name. Adding,
			// removing or reordering sections in the .rpt layout shifts which section each
			// property returns.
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
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
		{
			// Page headers 3 and 4 sit at positions 2 and 3, after Section1 and Section2 at
			// positions 0 and 1.
			get { return ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
		{
			get { return ReportDefinition.Sections[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			// Group headers 1 to 5 take positions 4 to 8 in ascending order.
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
			get { return ReportDefinition.Sections[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4
		{
			get { return ReportDefinition.Sections[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5
		{
			get { return ReportDefinition.Sections[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get { return ReportDefinition.Sections[9]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection7
		{
			// The footers at positions 10 to 15 run 7, 5, 4, 3, 2, 1, descending. The headers at
			// positions 4 to 8 ascend from 1 to 5, and this section's number does not fall in that
			// range.
			get { return ReportDefinition.Sections[10]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5
		{
			get { return ReportDefinition.Sections[11]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
		{
			get { return ReportDefinition.Sections[12]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			get { return ReportDefinition.Sections[13]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get { return ReportDefinition.Sections[14]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get { return ReportDefinition.Sections[15]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get { return ReportDefinition.Sections[16]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			// Index 17 is the last one used, so the properties assume a layout of at least
			// eighteen sections.
			get { return ReportDefinition.Sections[17]; }
		}
	}

	/// <summary>
	/// The toolbox icon is the report.bmp bitmap, taken from the resources of the assembly that
	/// defines ExportOptions.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptAROutstandingRegister : System.ComponentModel.Component, ICachedReport
	{		
		public CachedRptAROutstandingRegister()
		{
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public virtual bool IsCacheable
		{
			// Fixed at true. Setting false through this property has no effect.
			get { return true; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public virtual bool ShareDBLogonInfo
		{
			// Fixed at false, and the setter discards assignments.
			get { return false; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan         CacheTimeOut
		{
			// Takes the library's default timeout constant, so this report has no timeout of its
			// own.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}
		
		public virtual ReportDocument CreateReport()
		{			 
			// A new report object is built on each call, so callers never share an instance
			// through this method.
			RptAROutstandingRegister rpt = new RptAROutstandingRegister();
			// Handing over this component's Site puts the report in the same container. If the
			// component has not been sited, the report's Site becomes null.
			rpt.Site = Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request is never examined, so every request gets the same null key back.
			string key = null;
			
			return key;
		}					
	}
}
