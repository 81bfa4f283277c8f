/*
 * Points the Crystal Reports base class at this report's embedded layout through fixed resource
 * names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptManualAR.rpt layout.
	/// </summary>
	public class RptManualAR : ReportClass
	{
		public RptManualAR()
		{}

		/// <summary>
		/// The setters are empty, so an assignment is ignored and the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptManualAR.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptManualAR.rpt";}
			set{}
		}
	}
}
