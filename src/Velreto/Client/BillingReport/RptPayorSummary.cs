/*
 * Exposes the embedded RptPayorSummary.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptPayorSummary.rpt layout.
	/// </summary>
	public class RptPayorSummary : ReportClass
	{
		public RptPayorSummary()
		{}

		public override string ResourceName
		{
			get{return "RptPayorSummary.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// Namespace-qualified form of ResourceName; the empty setter ignores any assigned value.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptPayorSummary.rpt";}
			set{}
		}
	}
}
