/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARFacilityAgingbyMonth.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARFacilityAgingbyMonth.rpt layout.
	/// </summary>
	public class RptARFacilityAgingbyMonth : ReportClass
	{
		public RptARFacilityAgingbyMonth()
		{}

		public override string ResourceName
		{
			get{return "RptARFacilityAgingbyMonth.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARFacilityAgingbyMonth.rpt";}
			// The empty setter keeps the namespace-qualified name fixed; it must match the
			// embedded layout's name.
			set{}
		}
	}
}
