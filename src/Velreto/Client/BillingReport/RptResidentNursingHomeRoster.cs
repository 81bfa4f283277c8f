/*
 * Exposes the embedded RptResidentNursingHomeRoster.rpt layout to Crystal Reports as a ReportClass
 * whose resource names never change.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptResidentNursingHomeRoster.rpt layout.
	/// </summary>
	public class RptResidentNursingHomeRoster : ReportClass
	{
		public RptResidentNursingHomeRoster()
		{}

		public override string ResourceName
		{
			get{return "RptResidentNursingHomeRoster.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptResidentNursingHomeRoster.rpt";}
			set{}
		}
	}
}
