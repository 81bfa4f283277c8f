/*
 * Returns fixed resource names that point the Crystal Reports ReportClass base at the
 * RptTherapyCapbyResident.rpt layout built into this assembly. The empty setters discard any
 * assignment, and NewGenerator is always true.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptTherapyCapbyResident.rpt layout.
	/// </summary>
	public class RptTherapyCapbyResident : ReportClass
	{
		public RptTherapyCapbyResident()
		{}

		public override string ResourceName
		{
			get{return "RptTherapyCapbyResident.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptTherapyCapbyResident.rpt";}
			set{}
		}
	}
}
