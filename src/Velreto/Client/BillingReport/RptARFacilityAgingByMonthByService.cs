/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARFacilityAgingByMonthByService.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARFacilityAgingByMonthByService.rpt layout.
	/// </summary>
	public class RptARFacilityAgingByMonthByService : ReportClass
	{
		public RptARFacilityAgingByMonthByService()
		{}

		public override string ResourceName
		{
			get{return "RptARFacilityAgingByMonthByService.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARFacilityAgingByMonthByService.rpt";}
			// The empty setter keeps the namespace-qualified name fixed, and it must match the
			// name the layout is embedded under.
			set{}
		}
	}
}
