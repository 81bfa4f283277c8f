/*
 * Fixes the resource names that the Crystal Reports base class uses to find this charge report's
 * embedded layout.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptGroupAttendanceCharge.rpt layout.
	/// </summary>
	public class RptGroupAttendanceCharge : ReportClass
	{
		public RptGroupAttendanceCharge()
		{}

		/// <summary>
		/// All three setters are empty, so an assignment is ignored and every name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptGroupAttendanceCharge.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptGroupAttendanceCharge.rpt";}
			set{}
		}
	}
}
