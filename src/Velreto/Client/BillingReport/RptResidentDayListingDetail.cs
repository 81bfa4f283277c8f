/*
 * Exposes the embedded RptResidentDayListingDetail.rpt layout to Crystal Reports as a ReportClass
 * whose resource names never change.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptResidentDayListingDetail.rpt layout.
	/// </summary>
	public class RptResidentDayListingDetail : ReportClass
	{
		public RptResidentDayListingDetail()
		{}

		public override string ResourceName
		{
			get{return "RptResidentDayListingDetail.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptResidentDayListingDetail.rpt";}
			set{}
		}
	}
}
