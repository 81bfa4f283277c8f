/*
 * Crystal Reports document class whose layout is loaded from the embedded RptARReimbbyDay.rpt
 * resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARReimbbyDay.rpt layout.
	/// </summary>
	public class RptARReimbbyDay : ReportClass
	{
		public RptARReimbbyDay()
		{}

		public override string ResourceName
		{
			get{return "RptARReimbbyDay.rpt";}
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
			get{return "Velreto.Client.BillingReport.RptARReimbbyDay.rpt";}
			set{}
		}
	}
}
