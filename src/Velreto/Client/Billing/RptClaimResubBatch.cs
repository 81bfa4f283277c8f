/*
 * Fixes the resource names that the Crystal Reports base class uses to find this batch report's
 * layout.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptClaimResubBatch.rpt layout.
	/// </summary>
	public class RptClaimResubBatch : ReportClass
	{
		public RptClaimResubBatch()
		{}

		/// <summary>
		/// All three setters are empty, so an assignment is ignored and every name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptClaimResubBatch.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptClaimResubBatch.rpt";}
			set{}
		}
	}
}
