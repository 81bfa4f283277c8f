/*
 * Crystal Reports document class whose layout is loaded from the embedded RptARAgingbyMonth12A.rpt
 * resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARAgingbyMonth12A.rpt layout.
	/// </summary>
	public class RptARAgingbyMonth12A : ReportClass
	{
		public RptARAgingbyMonth12A()
		{}

		public override string ResourceName
		{
			get{return "RptARAgingbyMonth12A.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARAgingbyMonth12A.rpt";}
			// The empty setter keeps the full name fixed; it must match the name the layout is
			// embedded under.
			set{}
		}
	}
}
