/*
 * Gives the same typed wrapper and cache factory for a second layout that groups resident before
 * payor. Its fifteen section properties index ReportDefinition.Sections by position. Here the
 * group numbers in the property names do not follow the index order, so a property's name does not
 * tell where its section sits. The factory keeps the caching settings fixed: cacheable, no shared
 * logon, and the default timeout. It returns a new report for every request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.BillingReport {
	public class RptARReconDaysbyResidentPayor : ReportClass {

		public RptARReconDaysbyResidentPayor() {
		}

		public override string ResourceName {
			get { return "RptARReconDaysbyResidentPayor.rpt"; }
			set {	}
		}

		public override bool NewGenerator {
			get { return true; }
			set { }
		}

		/// <summary>
		/// Manifest resource name of the embedded layout. It must match the embedded file exactly;
		/// assigned values are dropped.
		/// </summary>
		public override string FullResourceName {
			get { return "Velreto.Client.BillingReport.RptARReconDaysbyResidentPayor.rpt"; }
			set { }
		}

		/// <summary>
		/// Sections come back by index from ReportDefinition.Sections, so each number must agree
		/// with the section order stored in the .rpt.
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
		/// Headers at indexes 4 to 7 run in the order 2, 3, 4, 1. For example, GroupHeaderSection1
		/// is the last header band at index 7, not the first.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2 {
			get { return ReportDefinition.Sections[4]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3 {
			get { return ReportDefinition.Sections[5]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection4 {
			get { return ReportDefinition.Sections[6]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1 {
			get { return ReportDefinition.Sections[7]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get { return ReportDefinition.Sections[8]; }
		}
		
		
		/// <summary>
		/// Footers at indexes 9 to 12 run 1, 4, 3, 2, which is the header order 2, 3, 4, 1
		/// reversed. Index 8 (Section3) lies between the two runs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1 {
			get { return ReportDefinition.Sections[9]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection4 {
			get { return ReportDefinition.Sections[10]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3 {
			get { return ReportDefinition.Sections[11]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2 {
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
	/// Cache factory for the resident-then-payor report. It reports the same fixed settings as the
	/// other factories and discards any assignment to them.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptARReconDaysbyResidentPayor : Component, ICachedReport {

		public CachedRptARReconDaysbyResidentPayor() {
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
		/// Builds a new report on every call and copies Site so the report is hosted where this
		/// component is hosted.
		/// </summary>
		public virtual ReportDocument CreateReport() {
			RptARReconDaysbyResidentPayor rpt = new RptARReconDaysbyResidentPayor();
			rpt.Site = this.Site;

			return rpt;
		}
		
		/// <summary>
		/// Does not use the request and always returns null as the custom key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request) {
			return null;
		}
	}
}
