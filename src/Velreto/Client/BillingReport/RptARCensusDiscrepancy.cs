/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARCensusDiscrepancy.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARCensusDiscrepancy.rpt layout.
	/// </summary>
	public class RptARCensusDiscrepancy : ReportClass
	{
		public RptARCensusDiscrepancy()
		{}

		public override string ResourceName
		{
			get{return "RptARCensusDiscrepancy.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARCensusDiscrepancy.rpt";}
			// The empty setter keeps the full name fixed; it must match the name the layout is
			// embedded under.
			set{}
		}
	}
}
