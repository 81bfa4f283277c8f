/*
 * Defines the Crystal report class for the aging-by-month report, loaded from the .rpt resource
 * named by its resource properties. ResourceName, FullResourceName and NewGenerator return fixed
 * values and their setters ignore input. Section1 to Section5 expose the definition's first five
 * sections by position. CachedrptAgingbyMonth12CT creates instances of this class.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;


namespace Velreto.Client.BillingReport
{
public class rptAgingbyMonth12CT : ReportClass
{
	public rptAgingbyMonth12CT()
	{
	}
	
	public override string ResourceName
	{
		get
		{
			return "rptAgingbyMonth12CT.rpt";
		}
		set
		{
			// Cannot set value to read-only property.
		}
	}

	public override bool NewGenerator
	{
		get
		{
			return true;
		}
		set
		{
			// Cannot set value to read-only property.
		}
	}

	/// <summary>
	/// This is the namespace-qualified form of the same .rpt named by ResourceName.
	/// </summary>
	public override string FullResourceName
	{
		get
		{
			return "Velreto.Client.BillingReport.rptAgingbyMonth12CT.rpt";
		}
		set
		{
			// Cannot set value to read-only property.
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public CrystalDecisions.CrystalReports.Engine.Section Section1
	{
		get
		{
			// Section1 maps to index 0 and Section5 to index 4. Any index beyond the layout's
			// section count throws.
			return this.ReportDefinition.Sections[0];
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public CrystalDecisions.CrystalReports.Engine.Section Section2
	{
		get
		{
			return this.ReportDefinition.Sections[1];
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public CrystalDecisions.CrystalReports.Engine.Section Section3
	{
		get
		{
			return this.ReportDefinition.Sections[2];
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public CrystalDecisions.CrystalReports.Engine.Section Section4
	{
		get
		{
			return this.ReportDefinition.Sections[3];
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public CrystalDecisions.CrystalReports.Engine.Section Section5
	{
		get
		{
			return this.ReportDefinition.Sections[4];
		}
    }
}
}
