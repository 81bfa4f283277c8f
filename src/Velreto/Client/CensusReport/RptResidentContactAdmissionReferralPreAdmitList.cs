using System.ComponentModel;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
	/// <summary>
	/// Typed wrapper over the embedded contact roster layout; each section property reads a fixed
	/// index into the layout's section list.
	/// </summary>
	public class RptResidentContactAdmissionReferralPreAdmitList : ReportClass
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RptResidentContactAdmissionReferralPreAdmitList()
		{
		}

		/// <summary>
		/// Must match the embedded .rpt file name, or the layout cannot be found at load time.
		/// </summary>
		public override string ResourceName
		{
			get { return @"RptResidentContactAdmissionReferralPreAdmitList.rpt"; }
			set { ; }
		}

		/// <summary>
		/// Fixed at true; the setter discards any value.
		/// </summary>
		public override bool NewGenerator
		{
			get { return true; }
			set { ; }
		}

		/// <summary>
		/// Namespace-qualified name of the embedded resource; it has to change along with the
		/// namespace or the file name.
		/// </summary>
		public override string FullResourceName
		{
			get{ return @"Velreto.Client.CensusReport.RptResidentContactAdmissionReferralPreAdmitList.rpt";}
			set{ ; }
		}

		/// <summary>
		/// Gets the Section1 section.
		/// </summary>
		/// <value>The Section1.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{ 
			// Section indexes follow the section order stored in the .rpt; adding or moving a
			// section in the layout shifts every later index.
			get { return this.ReportDefinition.Sections[0]; }
		}
		
		/// <summary>
		/// Gets the Section2 section.
		/// </summary>
		/// <value>The Section2.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{ 
			get { return this.ReportDefinition.Sections[1]; }
		}

		/// <summary>
		/// Gets the PageHeaderSection1 section.
		/// </summary>
		/// <value>The PageHeaderSection1.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection1
		{ 
			get { return this.ReportDefinition.Sections[2]; }
		}
		
		/// <summary>
		/// Gets the PageHeaderSection2 section.
		/// </summary>
		/// <value>The PageHeaderSection2.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection2
		{ 
			get { return this.ReportDefinition.Sections[3]; }
		}
		
		/// <summary>
		/// Gets the GroupHeaderSection1 section.
		/// </summary>
		/// <value>The GroupHeaderSection1.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{ 
			// Three nested groups open here, at indexes 4 to 6.
			get { return this.ReportDefinition.Sections[4]; }
		}
		
		/// <summary>
		/// Gets the GroupHeaderSection2 section.
		/// </summary>
		/// <value>The GroupHeaderSection2.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{ 
			get { return this.ReportDefinition.Sections[5]; }
		}
		
		/// <summary>
		/// Gets the GroupHeaderSection3 section.
		/// </summary>
		/// <value>The GroupHeaderSection3.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3
		{ 
			get { return this.ReportDefinition.Sections[6]; }
		}
		
		/// <summary>
		/// Gets the Section3 section.
		/// </summary>
		/// <value>The Section3.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{ 
			// Index 7 lies between the group headers and footers, so it is the detail band.
			get { return this.ReportDefinition.Sections[7]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection3 section.
		/// </summary>
		/// <value>The GroupFooterSection3.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3
		{ 
			// Footers close in reverse order, 3 back to 1, mirroring the headers.
			get { return this.ReportDefinition.Sections[8]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection2 section.
		/// </summary>
		/// <value>The GroupFooterSection2.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{ 
			get { return this.ReportDefinition.Sections[9]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection1 section.
		/// </summary>
		/// <value>The GroupFooterSection1.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{ 
			get { return this.ReportDefinition.Sections[10]; }
		}
		
		/// <summary>
		/// Gets the Section4 section.
		/// </summary>
		/// <value>The Section4.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{ 
			get { return this.ReportDefinition.Sections[11]; }
		}
		
		/// <summary>
		/// Gets the Section5 section.
		/// </summary>
		/// <value>The Section5.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{ 
			// The highest index read is 12, so the layout must contain at least 13 sections or
			// this getter throws.
			get { return this.ReportDefinition.Sections[12]; }
		}
	}
}
