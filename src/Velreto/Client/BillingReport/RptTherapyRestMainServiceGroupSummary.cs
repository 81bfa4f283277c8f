/*
 * Points a Crystal Reports ReportClass at the embedded RptTherapyRestMainServiceGroupSummary.rpt
 * layout by returning constant resource names rather than stored ones.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptTherapyRestMainServiceGroupSummary.rpt layout.
	/// </summary>
	public class RptTherapyRestMainServiceGroupSummary : ReportClass
	{
		public RptTherapyRestMainServiceGroupSummary()
		{}

		public override string ResourceName
		{
			get{return "RptTherapyRestMainServiceGroupSummary.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			// Namespace-qualified form of ResourceName; keep both in step if the layout file or
			// namespace is renamed.
			get{return "Velreto.Client.BillingReport.RptTherapyRestMainServiceGroupSummary.rpt";}
			set{}
		}
	}
}
