/*
 * Exposes the embedded RptPRIDischargeDemand.rpt layout as a typed ReportClass with one property
 * per report section. It pairs this with an ICachedReport component whose CreateReport builds a
 * new instance for a Crystal report source to cache.
 */
namespace Velreto.Client.PRI {
	using CrystalDecisions.CrystalReports.Engine;
	using System.Drawing;


	/// <summary>
	/// The layout is located by the resource names below. The empty setters mean assignments to
	/// ResourceName, NewGenerator and FullResourceName have no effect.
	/// </summary>
	public class RptPRIDischargeDemand : ReportClass {

		public RptPRIDischargeDemand() {
		}

		/// <summary>
		/// ResourceName is the bare file name; FullResourceName below adds the namespace.
		/// </summary>
		public override string ResourceName {
			get { return "RptPRIDischargeDemand.rpt"; }
			set {}
		}

		public override bool NewGenerator {
			get { return true; }
			set {}
		}

		/// <summary>
		/// Must equal the name under which the .rpt is embedded, namespace included, for the layout
		/// to load.
		/// </summary>
		public override string FullResourceName {
			get { return "Velreto.Client.PRI.RptPRIDischargeDemand.rpt"; }
			set {}
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section1 {
			// Sections are read by fixed index, 0 to 6, with no group sections. The order is
			// Section1, Section2, the two page headers with PageHeaderSection2 first, then
			// Section3 to Section5. Any change to the section list in the .rpt shifts these
			// positions.
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[0]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section2 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[1]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[2]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[3]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section3 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[4]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section4 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[5]; }
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
		public CrystalDecisions.CrystalReports.Engine.Section Section5 {
			get { return ((CrystalDecisions.CrystalReports.Engine.ReportDocument) this).ReportDefinition.Sections[6]; }
		}
	}

	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptPRIDischargeDemand : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
		public CachedRptPRIDischargeDemand() {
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
		/// Each call yields a new report carrying this component's Site.
		/// </summary>
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
			RptPRIDischargeDemand rpt = new RptPRIDischargeDemand();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Null means no custom cache key is supplied, and the request is not read.
		/// </summary>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
			string key = null;
			return key;
		}

		#endregion
	}
	;
}
