/*
 * Exposes the embedded RptCensusPBJ.rpt layout to Crystal Reports as a ReportClass with constant
 * resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptCensusPBJ.rpt layout.
	/// </summary>
	public class RptCensusPBJ : ReportClass
	{
		public RptCensusPBJ()
		{}

		public override string ResourceName
		{
			get{return "RptCensusPBJ.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// Namespace-qualified form of ResourceName; the empty setter ignores any assigned value.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptCensusPBJ.rpt";}
			set{}
		}
	}
}
