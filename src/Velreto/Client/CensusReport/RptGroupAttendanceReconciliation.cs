using System.ComponentModel;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
	/// <summary>
	/// Typed wrapper over the embedded reconciliation layout; each section property reads a fixed
	/// index into the layout's section list.
	/// </summary>
	public class RptGroupAttendanceReconciliation : ReportClass
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RptGroupAttendanceReconciliation()
		{
		}

		/// <summary>
		/// Must match the embedded .rpt file name, or the layout cannot be found at load time.
		/// </summary>
		public override string ResourceName
		{
			get { return @"RptGroupAttendanceReconciliation.rpt"; }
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
			get{ return @"Velreto.Client.CensusReport.RptGroupAttendanceReconciliation.rpt";}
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
			// Section indexes follow the section order stored in the .rpt, not the property names;
			// adding or moving a section in the layout shifts every later index.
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
		/// Gets the GroupHeaderSection5 section.
		/// </summary>
		/// <value>The GroupHeaderSection5.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection5
		{ 
			// Group header 5 sits at index 4, ahead of headers 1 to 4, so the names do not give
			// the order.
			get { return this.ReportDefinition.Sections[4]; }
		}
		
		/// <summary>
		/// Gets the GroupHeaderSection1 section.
		/// </summary>
		/// <value>The GroupHeaderSection1.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{ 
			get { return this.ReportDefinition.Sections[5]; }
		}
		
		/// <summary>
		/// Gets the GroupHeaderSection2 section.
		/// </summary>
		/// <value>The GroupHeaderSection2.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{ 
			get { return this.ReportDefinition.Sections[6]; }
		}
		
		/// <summary>
		/// Gets the GroupHeaderSection3 section.
		/// </summary>
		/// <value>The GroupHeaderSection3.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3
		{ 
			get { return this.ReportDefinition.Sections[7]; }
		}
		
		/// <summary>
		/// Gets the GroupHeaderSection4 section.
		/// </summary>
		/// <value>The GroupHeaderSection4.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection4
		{ 
			// Headers nest down to group 4, and the footers below close in reverse order, 4 back
			// to 1, then 5.
			get { return this.ReportDefinition.Sections[8]; }
		}
		
		/// <summary>
		/// Gets the Section3 section.
		/// </summary>
		/// <value>The Section3.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{ 
			// Index 9 lies between the group headers and footers, so it is the detail band.
			get { return this.ReportDefinition.Sections[9]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection4 section.
		/// </summary>
		/// <value>The GroupFooterSection4.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection4
		{ 
			get { return this.ReportDefinition.Sections[10]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection3 section.
		/// </summary>
		/// <value>The GroupFooterSection3.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3
		{ 
			get { return this.ReportDefinition.Sections[11]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection2 section.
		/// </summary>
		/// <value>The GroupFooterSection2.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{ 
			get { return this.ReportDefinition.Sections[12]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection1 section.
		/// </summary>
		/// <value>The GroupFooterSection1.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{ 
			get { return this.ReportDefinition.Sections[13]; }
		}
		
		/// <summary>
		/// Gets the GroupFooterSection5 section.
		/// </summary>
		/// <value>The GroupFooterSection5.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection5
		{ 
			// Group footer 5 closes last, at index 14, pairing with group header 5 at index 4.
			get { return this.ReportDefinition.Sections[14]; }
		}
		
		/// <summary>
		/// Gets the Section4 section.
		/// </summary>
		/// <value>The Section4.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{ 
			get { return this.ReportDefinition.Sections[15]; }
		}
		
		/// <summary>
		/// Gets the Section5 section.
		/// </summary>
		/// <value>The Section5.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{ 
			// The highest index read is 16, so the layout must contain at least 17 sections or
			// this getter throws.
			get { return this.ReportDefinition.Sections[16]; }
		}
	}
}
