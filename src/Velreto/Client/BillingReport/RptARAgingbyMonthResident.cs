/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARAgingbyMonthResident.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARAgingbyMonthResident.rpt layout.
	/// </summary>
	public class RptARAgingbyMonthResident : ReportClass
	{
		public RptARAgingbyMonthResident()
		{}

		public override string ResourceName
		{
			get{return "RptARAgingbyMonthResident.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARAgingbyMonthResident.rpt";}
			// The empty setter keeps the namespace-qualified name fixed; it must match the
			// embedded layout's name.
			set{}
		}
	}
}
