/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARFacilityAgingbyDays.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARFacilityAgingbyDays.rpt layout.
	/// </summary>
	public class RptARFacilityAgingbyDays : ReportClass
	{
		public RptARFacilityAgingbyDays()
		{}

		public override string ResourceName
		{
			get{return "RptARFacilityAgingbyDays.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARFacilityAgingbyDays.rpt";}
			// The empty setter keeps the full name fixed; it must match the name the layout is
			// embedded under.
			set{}
		}
	}
}
