/*
 * Exposes the embedded RptServiceGroupSummarybyMonth.rpt layout to Crystal Reports as a
 * ReportClass whose resource names never change.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptServiceGroupSummarybyMonth.rpt layout.
	/// </summary>
	public class RptServiceGroupSummarybyMonth : ReportClass
	{
		public RptServiceGroupSummarybyMonth()
		{}

		public override string ResourceName
		{
			get{return "RptServiceGroupSummarybyMonth.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptServiceGroupSummarybyMonth.rpt";}
			set{}
		}
	}
}
