/*
 * Fixes the resource names that the Crystal Reports base class uses to find this error report's
 * layout.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptImportChargeError.rpt layout.
	/// </summary>
	public class RptImportChargeError : ReportClass
	{
		public RptImportChargeError()
		{}

		/// <summary>
		/// All three setters are empty, so an assignment is ignored and every name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptImportChargeError.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptImportChargeError.rpt";}
			set{}
		}
	}
}
