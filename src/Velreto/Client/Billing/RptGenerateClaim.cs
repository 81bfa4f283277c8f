/*
 * Points the Crystal Reports base class at this claim report's embedded layout through fixed
 * resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptGenerateClaim.rpt layout.
	/// </summary>
	public class RptGenerateClaim : ReportClass
	{
		public RptGenerateClaim()
		{}

		/// <summary>
		/// The setters are empty, so an assignment is ignored and the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptGenerateClaim.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptGenerateClaim.rpt";}
			set{}
		}
	}
}
