/*
 * Same pattern for the embedded RptUnbilledCharges.rpt layout, with NewGenerator fixed to true.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptUnbilledCharges.rpt layout.
	/// </summary>
	public class RptUnbilledCharges : ReportClass
	{
		public RptUnbilledCharges()
		{}

		public override string ResourceName
		{
			get{return "RptUnbilledCharges.rpt";}
			// The empty setter drops any assigned value, so the getter's constant always wins.
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptUnbilledCharges.rpt";}
			set{}
		}
	}
}
