/*
 * Exposes the embedded RptChargeSummary.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptChargeSummary.rpt layout.
	/// </summary>
	public class RptChargeSummary : ReportClass
	{
		public RptChargeSummary()
		{}

		public override string ResourceName
		{
			get{return "RptChargeSummary.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptChargeSummary.rpt";}
			set{}
		}
	}
}
