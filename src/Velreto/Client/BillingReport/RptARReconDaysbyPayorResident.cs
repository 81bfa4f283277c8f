/*
 * Builds a typed Crystal Reports class around an embedded .rpt layout and pairs it with a
 * component that creates it for caching. The report class names the embedded resource to load and
 * gives fifteen sections by fixed position in ReportDefinition.Sections. The cached component's
 * properties fix its caching settings: cacheable, no shared database logon, and the default
 * timeout from CachedReportConstants. Its CreateReport returns a new report each time, sited in
 * the component's own container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.BillingReport {
	public class RptARReconDaysbyPayorResident : ReportClass {

		public RptARReconDaysbyPayorResident() {
		}

		/// <summary>
		/// Short file name of the embedded layout. The setter discards any value, so the name
		/// cannot be changed at run time.
		/// </summary>
		public override string ResourceName {
			get { return "RptARReconDaysbyPayorResident.rpt"; }
			set {	}
		}

		public override bool NewGenerator {
			get { return true; }
			set { }
		}

		/// <summary>
		/// Namespace-qualified name of the .rpt as embedded in the assembly. It must match the
		/// manifest resource name, which is the namespace plus the file name.
		/// </summary>
		public override string FullResourceName {
			get { return "Velreto.Client.BillingReport.RptARReconDaysbyPayorResident.rpt"; }
			set { }
		}
		
		
		/// <summary>
		/// Each section property looks a section up by its position in ReportDefinition.Sections,
		/// not by name. The indexes therefore have to follow the section order saved in the .rpt,
		/// and reordering sections in the layout changes what each property returns.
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
		/// Group headers 1 to 4 sit in order at indexes 4 to 7, so GroupHeaderSection1 is the first
		/// and outermost group band.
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
		public Section GroupHeaderSection4 {
			get { return ReportDefinition.Sections[7]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get { return ReportDefinition.Sections[8]; }
		}
		
		
		/// <summary>
		/// Footers close groups innermost first, so indexes 9 to 12 hold footers 4, 3, 2 and 1.
		/// This mirrors the headers at 4 to 7 around Section3 at index 8.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection4 {
			get { return ReportDefinition.Sections[9]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3 {
			get { return ReportDefinition.Sections[10]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2 {
			get { return ReportDefinition.Sections[11]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1 {
			get { return ReportDefinition.Sections[12]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 {
			get { return ReportDefinition.Sections[13]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 {
			get { return ReportDefinition.Sections[14]; }
		}
	}


	/// <summary>
	/// Factory component that describes how this report is cached and builds new instances of it.
	/// Every setter ignores its value, so the settings are fixed by the code.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptARReconDaysbyPayorResident : Component, ICachedReport {

		public CachedRptARReconDaysbyPayorResident() {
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
		/// Creates a new report on every call and gives it this component's Site so it shares the
		/// component's container. No instance is reused between calls.
		/// </summary>
		public virtual ReportDocument CreateReport() {
			RptARReconDaysbyPayorResident rpt = new RptARReconDaysbyPayorResident();
			rpt.Site = this.Site;

			return rpt;
		}
		
		/// <summary>
		/// Ignores the request and returns null rather than building a key from it.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request) {
			return null;
		}
	}
}
