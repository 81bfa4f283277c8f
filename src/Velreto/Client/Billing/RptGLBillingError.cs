/*
 * Points the Crystal Reports base class at this error report's embedded layout through fixed
 * resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptGLBillingError.rpt layout.
	/// </summary>
	public class RptGLBillingError : ReportClass
	{
		public RptGLBillingError()
		{}

		/// <summary>
		/// The setters are empty, so an assignment is ignored and the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptGLBillingError.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptGLBillingError.rpt";}
			set{}
		}
	}
}
