/*
 * Exposes the embedded RptARServiceDollarsCollectedbyMonth.rpt layout to Crystal Reports as a
 * ReportClass whose resource names and flag never change.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARServiceDollarsCollectedbyMonth.rpt layout.
	/// </summary>
	public class RptARServiceDollarsCollectedbyMonth : ReportClass
	{
		public RptARServiceDollarsCollectedbyMonth()
		{}

		public override string ResourceName
		{
			get{return "RptARServiceDollarsCollectedbyMonth.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptARServiceDollarsCollectedbyMonth.rpt";}
			set{}
		}
	}
}
