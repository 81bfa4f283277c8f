/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARDaysAndRevenueDetail.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARDaysAndRevenueDetail.rpt layout.
	/// </summary>
	public class RptARDaysAndRevenueDetail : ReportClass
	{
		public RptARDaysAndRevenueDetail()
		{}

		public override string ResourceName
		{
			get{return "RptARDaysAndRevenueDetail.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARDaysAndRevenueDetail.rpt";}
			// The empty setter keeps the namespace-qualified name fixed; it must match the
			// embedded layout's name.
			set{}
		}
	}
}
