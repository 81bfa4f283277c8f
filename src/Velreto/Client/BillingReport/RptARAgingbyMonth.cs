/*
 * Crystal Reports document class whose layout is loaded from the embedded RptARAgingbyMonth.rpt
 * resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARAgingbyMonth.rpt layout.
	/// </summary>
	public class RptARAgingbyMonth : ReportClass
	{
		public RptARAgingbyMonth()
		{}

		public override string ResourceName
		{
			get{return "RptARAgingbyMonth.rpt";}
			// The empty setters discard assigned values, so the resource name stays fixed.
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARAgingbyMonth.rpt";}
			set{}
		}
	}
}
