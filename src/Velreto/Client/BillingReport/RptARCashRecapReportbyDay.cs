/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARCashRecapReportbyDay.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARCashRecapReportbyDay.rpt layout.
	/// </summary>
	public class RptARCashRecapReportbyDay : ReportClass
	{
		public RptARCashRecapReportbyDay()
		{}

		public override string ResourceName
		{
			get{return "RptARCashRecapReportbyDay.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARCashRecapReportbyDay.rpt";}
			// The empty setter keeps the namespace-qualified name fixed; it must match the
			// embedded layout's name.
			set{}
		}
	}
}
