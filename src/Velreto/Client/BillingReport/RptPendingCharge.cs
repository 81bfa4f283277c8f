/*
 * Exposes the embedded RptPendingCharge.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptPendingCharge.rpt layout.
	/// </summary>
	public class RptPendingCharge : ReportClass
	{
		public RptPendingCharge()
		{}

		public override string ResourceName
		{
			get{return "RptPendingCharge.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// Namespace-qualified form of ResourceName; the empty setter drops assignments, so it
		/// never changes.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptPendingCharge.rpt";}
			set{}
		}
	}
}
