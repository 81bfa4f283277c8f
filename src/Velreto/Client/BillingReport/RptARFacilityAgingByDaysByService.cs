/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARFacilityAgingByDaysByService.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARFacilityAgingByDaysByService.rpt layout.
	/// </summary>
	public class RptARFacilityAgingByDaysByService : ReportClass
	{
		public RptARFacilityAgingByDaysByService()
		{}

		public override string ResourceName
		{
			get{return "RptARFacilityAgingByDaysByService.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARFacilityAgingByDaysByService.rpt";}
			// The empty setter keeps the namespace-qualified name fixed; it must match the name
			// the layout is embedded under.
			set{}
		}
	}
}
