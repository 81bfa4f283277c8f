/*
 * Fixes the resource names that the Crystal Reports base class uses to find this posting report's
 * embedded layout.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptServiceChargePostNew.rpt layout.
	/// </summary>
	public class RptServiceChargePostNew : ReportClass
	{
		public RptServiceChargePostNew()
		{}

		/// <summary>
		/// All three setters are empty, so an assignment is ignored and every name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptServiceChargePostNew.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptServiceChargePostNew.rpt";}
			set{}
		}
	}
}
