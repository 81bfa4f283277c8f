/*
 * Exposes the embedded RptPendingDenialSummary.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptPendingDenialSummary.rpt layout.
	/// </summary>
	public class RptPendingDenialSummary : ReportClass
	{
		public RptPendingDenialSummary()
		{}

		public override string ResourceName
		{
			get{return "RptPendingDenialSummary.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// Namespace-qualified form of ResourceName; the empty setter drops any assignment, so it
		/// never changes.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptPendingDenialSummary.rpt";}
			set{}
		}
	}
}
