/*
 * Exposes the embedded RptResidentDayListing.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptResidentDayListing.rpt layout.
	/// </summary>
	public class RptResidentDayListing : ReportClass
	{
		public RptResidentDayListing()
		{}

		public override string ResourceName
		{
			get{return "RptResidentDayListing.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptResidentDayListing.rpt";}
			set{}
		}
	}
}
