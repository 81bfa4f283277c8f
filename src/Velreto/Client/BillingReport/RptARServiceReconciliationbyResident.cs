/*
 * Exposes the embedded RptARServiceReconciliationbyResident.rpt layout to Crystal Reports as a
 * ReportClass whose resource names and flag never change.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARServiceReconciliationbyResident.rpt layout.
	/// </summary>
	public class RptARServiceReconciliationbyResident : ReportClass
	{
		public RptARServiceReconciliationbyResident()
		{}

		public override string ResourceName
		{
			get{return "RptARServiceReconciliationbyResident.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptARServiceReconciliationbyResident.rpt";}
			set{}
		}
	}
}
