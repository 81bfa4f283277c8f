/*
 * Directs the Crystal Reports ReportClass base to the rptMonthlyTherapyServiceSummary.rpt layout
 * embedded in this assembly by returning constant resource names. Assigned values are ignored, and
 * NewGenerator always returns true.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded rptMonthlyTherapyServiceSummary.rpt layout.
	/// </summary>
	public class rptMonthlyTherapyServiceSummary : ReportClass
	{
		public rptMonthlyTherapyServiceSummary()
		{}

		public override string ResourceName
		{
			get{return "rptMonthlyTherapyServiceSummary.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.rptMonthlyTherapyServiceSummary.rpt";}
			set{}
		}
	}
}
