/*
 * Exposes the Crystal layout stored as the embedded resource RptPRIAssessmentsbyEpisode.rpt as a
 * typed ReportClass, with one property per report section. It also provides an ICachedReport
 * component that a Crystal report source can use to create and cache instances of it. The section
 * properties index into ReportDefinition.Sections. CachedRptPRIAssessmentsbyEpisode.CreateReport
 * is the only place here that constructs the report, and it hands over its own Site.
 */
namespace Velreto.Client.PRI {
	using CrystalDecisions.CrystalReports.Engine;
	using System.Drawing;


	/// <summary>
	/// Typed wrapper over the .rpt layout. The constructor does nothing, and the layout is found
	/// through the resource names below. Their setters are empty, so assigning ResourceName,
	/// NewGenerator or FullResourceName has no effect.
	/// </summary>
	public class RptPRIAssessmentsbyEpisode : ReportClass {

		public RptPRIAssessmentsbyEpisode() {
		}

		public override string ResourceName {
			get { return "RptPRIAssessmentsbyEpisode.rpt"; }
			set {}
		}

		public override bool NewGenerator {
			get { return true; }
			set {}
		}

		/// <summary>
		/// The namespace-qualified resource name must match how the .rpt is embedded in the
		/// assembly, or the layout cannot be loaded.
		/// </summary>
		public override string FullResourceName {
			get { return "Velreto.Client.PRI.RptPRIAssessmentsbyEpisode.rpt"; }
			set {}
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section1 {
			// Section properties read ReportDefinition.Sections by fixed position, 0 to 12 here.
			// The order is two leading sections, both page headers, group headers 1 to 3, then
			// Section3 at index 7. Group footers follow in reverse order, 3 to 1, then Section4
			// and Section5. Adding, removing or reordering sections in the .rpt shifts these
			// indexes, so a name can point at the wrong section or throw.
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[0]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section2 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[1]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
			// PageHeaderSection2 comes before PageHeaderSection1 in the section order, so the
			// number in the name is not its position.
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[2]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[3]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[4]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[5]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[6]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section3 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[7]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[8]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[9]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[10]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section4 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[11]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section5 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[12]; }
		}
	}

	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptPRIAssessmentsbyEpisode : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
		public CachedRptPRIAssessmentsbyEpisode() {
		}

		#region ICachedReport Members

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public virtual bool IsCacheable {
			get { return true; }
			set { }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public virtual bool ShareDBLogonInfo {
			get { return false; }
			set {}
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public virtual System.TimeSpan CacheTimeOut {
			get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		/// <summary>
		/// Builds a fresh report on each call and passes on this component's Site, so services from
		/// the hosting container reach the report.
		/// </summary>
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
			RptPRIAssessmentsbyEpisode rpt = new RptPRIAssessmentsbyEpisode();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Returns null, so no custom cache key is supplied and the request context is not read.
		/// </summary>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
			string key = null;
			return key;
		}

		#endregion
	}
	;
}
