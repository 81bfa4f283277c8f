/*
 * Exposes the embedded RptResidentDayBreakdown.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptResidentDayBreakdown.rpt layout.
	/// </summary>
	public class RptResidentDayBreakdown : ReportClass
	{
		public RptResidentDayBreakdown()
		{}

		public override string ResourceName
		{
			get{return "RptResidentDayBreakdown.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptResidentDayBreakdown.rpt";}
			set{}
		}
	}
}
