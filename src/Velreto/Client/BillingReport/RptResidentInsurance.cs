/*
 * Exposes the embedded RptResidentInsurance.rpt layout to Crystal Reports as a ReportClass with
 * constant resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptResidentInsurance.rpt layout.
	/// </summary>
	public class RptResidentInsurance : ReportClass
	{
		public RptResidentInsurance()
		{}

		public override string ResourceName
		{
			get{return "RptResidentInsurance.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptResidentInsurance.rpt";}
			set{}
		}
	}
}
