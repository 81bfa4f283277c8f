/*
 * Gives a typed Crystal wrapper for the dollars layout grouped by payor and then resident, with
 * fifteen sections read by index from ReportDefinition.Sections. It has no companion cache
 * factory, so callers create it directly. In this layout the group headers and footers are not
 * stored in numeric order, so each property's index matters more than its name.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.BillingReport {
	public class RptARReconDollarsbyPayorResident : ReportClass {

		public RptARReconDollarsbyPayorResident() {
		}

		public override string ResourceName {
			get { return "RptARReconDollarsbyPayorResident.rpt"; }
			set {	}
		}

		public override bool NewGenerator {
			get { return true; }
			set { }
		}

		/// <summary>
		/// Manifest resource name under which the .rpt is embedded. The getter always returns it,
		/// and the setter does nothing.
		/// </summary>
		public override string FullResourceName {
			get { return "Velreto.Client.BillingReport.RptARReconDollarsbyPayorResident.rpt"; }
			set { }
		}

		/// <summary>
		/// Every section getter indexes ReportDefinition.Sections directly, so these numbers must
		/// stay in step with the band order saved in the .rpt.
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
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1 {
			get { return ReportDefinition.Sections[4]; }
		}
		
		
		/// <summary>
		/// Headers at indexes 4 to 7 run in the order 1, 4, 2, 3. GroupHeaderSection4 is therefore
		/// the second header band, at index 5, not the last.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection4 {
			get { return ReportDefinition.Sections[5]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2 {
			get { return ReportDefinition.Sections[6]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3 {
			get { return ReportDefinition.Sections[7]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get { return ReportDefinition.Sections[8]; }
		}
		
		
		/// <summary>
		/// Footers at indexes 9 to 12 run 3, 2, 4, 1, which is the header order reversed. Section3
		/// at index 8 lies between the two runs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3 {
			get { return ReportDefinition.Sections[9]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2 {
			get { return ReportDefinition.Sections[10]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection4 {
			get { return ReportDefinition.Sections[11]; }
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1 {
			get { return ReportDefinition.Sections[12]; }
		}
		
		
		/// <summary>
		/// Section4 and Section5 close the list at indexes 13 and 14.
		/// </summary>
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
}
