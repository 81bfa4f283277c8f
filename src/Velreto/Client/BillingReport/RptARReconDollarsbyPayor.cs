/*
 * Wraps a three-level-grouped Crystal layout of dollar amounts by payor, plus a factory for
 * caching it. The report class names its embedded .rpt and gives thirteen sections, indexes 0 to
 * 12, as properties read by position from ReportDefinition.Sections. The factory reports fixed
 * caching settings: cacheable, no shared logon, and the default timeout. Its CreateReport returns
 * a new report sited in the factory's container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.BillingReport {
	public class RptARReconDollarsbyPayor : ReportClass {

		public RptARReconDollarsbyPayor() {
		}

		public override string ResourceName {
			get { return "RptARReconDollarsbyPayor.rpt"; }
			set {	}
		}

		public override bool NewGenerator {
			get { return true; }
			set { }
		}

		/// <summary>
		/// Full manifest name of the embedded layout. It has to match the embedded .rpt, and
		/// assignments are ignored.
		/// </summary>
		public override string FullResourceName {
			get { return "Velreto.Client.BillingReport.RptARReconDollarsbyPayor.rpt"; }
			set { }
		}

		/// <summary>
		/// Section lookups go by position, so they depend on the .rpt keeping this section order.
		/// Adding or removing a band in the layout shifts every later index.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 {
			get { return ReportDefinition.Sections[0]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2 {
			get { return ReportDefinition.Sections[1]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection2 {
			get { return ReportDefinition.Sections[2]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection1 {
			get { return ReportDefinition.Sections[3]; }
		}
		
		
		/// <summary>
		/// This layout has three groups, so its headers take indexes 4 to 6 in order 1, 2, 3.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1 {
			get { return ReportDefinition.Sections[4]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2 {
			get { return ReportDefinition.Sections[5]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3 {
			get { return ReportDefinition.Sections[6]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get { return ReportDefinition.Sections[7]; }
		}
		
		
		/// <summary>
		/// Footers follow Section3 at index 7 in reverse nesting order, 3, 2, 1, at indexes 8 to
		/// 10. Section4 and Section5 then close the list at 11 and 12.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3 {
			get { return ReportDefinition.Sections[8]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2 {
			get { return ReportDefinition.Sections[9]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1 {
			get { return ReportDefinition.Sections[10]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 {
			get { return ReportDefinition.Sections[11]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 {
			get { return ReportDefinition.Sections[12]; }
		}
	}


	/// <summary>
	/// Cache factory for the dollars-by-payor report. Its getters return constants, and its setters
	/// discard whatever is assigned.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptARReconDollarsbyPayor : Component, ICachedReport {

		public CachedRptARReconDollarsbyPayor() {
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable {
			get { return true; }
			set { }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo {
			get { return false; }
			set { }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut {
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set {	}
		}
		
		/// <summary>
		/// Creates a separate report for each call and passes on this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport() {
			RptARReconDollarsbyPayor rpt = new RptARReconDollarsbyPayor();
			rpt.Site = this.Site;

			return rpt;
		}
		
		/// <summary>
		/// Returns null for every request and never looks at the request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request) {
			return null;
		}
	}
}
