using System;
using System.ComponentModel;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Velreto.Client
{
	/// <summary>
	/// Typed wrapper over the embedded report definition; both reservation builders construct it
	/// and bind a DataSet to it.
	/// </summary>
	public class RptTransportationReservation : ReportClass
	{
		public RptTransportationReservation()
		{}

		//This property returns the Uri of the report that is loaded when this class is constructed.
		public override string ResourceName
		{
			// Must match the embedded .rpt resource name; the setter ignores assignments so the
			// report file cannot be swapped at runtime.
			get { return "RptTransportationReservation.rpt"; }
			set {}
		}
		
		public override bool NewGenerator
		{
			get { return true; }
			set {}
		}
		
		//This property returns the fully qualified name of the Report Resource.
		public override string FullResourceName
		{
			// Namespace plus file name of the embedded resource; renaming the namespace or moving
			// the .rpt breaks report loading.
			get { return "Velreto.Client.RptTransportationReservation.rpt";}
			set {}
		}
		
		//This property returns a reference to the 0 indexed section of the report, which corresponds
		//to the section named Section1. The section returned is based on the report definition that this
		//ReportClass is based on.
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			// Sections are fetched by position, so reordering sections in the .rpt designer
			// silently changes which section each property returns.
			get { return ((ReportDocument)(this)).ReportDefinition.Sections[0]; }
		}
		
		//This property returns a reference to the 1 indexed section of the report, which corresponds
		//to the section named Section2. The section returned is based on the report definition that this
		//ReportClass is based on.
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			// Index 1 exists only if the report keeps at least two sections; fewer throws when
			// this property is read.
			get { return ((ReportDocument)(this)).ReportDefinition.Sections[1]; }
		}
		
		//This property returns a reference to the 2 indexed section of the report, which corresponds
		//to the section named PageHeaderSection1. The section returned is based on the report definition that this
		//ReportClass is based on.
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section PageHeaderSection1
		{
			// Despite the other names, index 2 is the page header; keep this order in step with
			// the .rpt layout.
			get { return ((ReportDocument)(this)).ReportDefinition.Sections[2]; }
		}
		
		//This property returns a reference to the 3 indexed section of the report, which corresponds
		//to the section named Section3. The section returned is based on the report definition that this
		//ReportClass is based on.
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get { return ((ReportDocument)(this)).ReportDefinition.Sections[3]; }
		}
		
		//This property returns a reference to the 4 indexed section of the report, which corresponds
		//to the section named Section4. The section returned is based on the report definition that this
		//ReportClass is based on.
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get { return ((ReportDocument)(this)).ReportDefinition.Sections[4]; }
		}
		
		//This property returns a reference to the 5 indexed section of the report, which corresponds
		//to the section named Section5. The section returned is based on the report definition that this
		//ReportClass is based on.
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			// Highest index used; the report must keep six sections or this getter throws.
			get { return ((ReportDocument)(this)).ReportDefinition.Sections[5]; }
		}
	}
}
