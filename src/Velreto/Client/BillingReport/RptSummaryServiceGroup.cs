/*
 * Exposes the embedded RptSummaryServiceGroup.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptSummaryServiceGroup.rpt layout.
	/// </summary>
	public class RptSummaryServiceGroup : ReportClass
	{
		public RptSummaryServiceGroup()
		{}

		public override string ResourceName
		{
			get{return "RptSummaryServiceGroup.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptSummaryServiceGroup.rpt";}
			set{}
		}
	}
}
