/*
 * Points the Crystal Reports base class at this charge report's embedded layout through fixed
 * resource names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptImportCharge.rpt layout.
	/// </summary>
	public class RptImportCharge : ReportClass
	{
		public RptImportCharge()
		{}

		/// <summary>
		/// The setters are empty, so an assignment is ignored and the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptImportCharge.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptImportCharge.rpt";}
			set{}
		}
	}
}
