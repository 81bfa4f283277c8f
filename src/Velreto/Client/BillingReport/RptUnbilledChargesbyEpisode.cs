/*
 * Supplies constant resource names through which the Crystal Reports ReportClass base finds the
 * embedded RptUnbilledChargesbyEpisode.rpt layout. Assignments to these properties are dropped,
 * and NewGenerator stays true.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptUnbilledChargesbyEpisode.rpt layout.
	/// </summary>
	public class RptUnbilledChargesbyEpisode : ReportClass
	{
		public RptUnbilledChargesbyEpisode()
		{}

		public override string ResourceName
		{
			get{return "RptUnbilledChargesbyEpisode.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptUnbilledChargesbyEpisode.rpt";}
			set{}
		}
	}
}
