/*
 * Points the Crystal Reports ReportClass base at the embedded RptUnbilledChargesbyPayor.rpt layout
 * through two constant resource names. The setters do nothing, so the names cannot be changed, and
 * NewGenerator is always true.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptUnbilledChargesbyPayor.rpt layout.
	/// </summary>
	public class RptUnbilledChargesbyPayor : ReportClass
	{
		public RptUnbilledChargesbyPayor()
		{}

		public override string ResourceName
		{
			get{return "RptUnbilledChargesbyPayor.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptUnbilledChargesbyPayor.rpt";}
			set{}
		}
	}
}
