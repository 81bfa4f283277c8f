/*
 * Hands the Crystal Reports ReportClass base the constant short and namespaced names of the
 * embedded RptUnsubmittedClaims.rpt layout. The setters throw nothing away loudly, they ignore
 * values, and NewGenerator is true.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptUnsubmittedClaims.rpt layout.
	/// </summary>
	public class RptUnsubmittedClaims : ReportClass
	{
		public RptUnsubmittedClaims()
		{}

		public override string ResourceName
		{
			get{return "RptUnsubmittedClaims.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptUnsubmittedClaims.rpt";}
			set{}
		}
	}
}
