/*
 * Crystal Reports document class whose layout is loaded from the embedded RptARDaysAndRevenue.rpt
 * resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARDaysAndRevenue.rpt layout.
	/// </summary>
	public class RptARDaysAndRevenue : ReportClass
	{
		public RptARDaysAndRevenue()
		{}

		public override string ResourceName
		{
			get{return "RptARDaysAndRevenue.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptARDaysAndRevenue.rpt";}
			set{}
		}
	}
}
