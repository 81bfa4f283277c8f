/*
 * Gives the Crystal Reports ReportClass base the fixed short and fully qualified names of the
 * embedded RptTherapyDetailReportByEpisode.rpt layout. Each setter ignores assigned values, and
 * NewGenerator always reports true.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptTherapyDetailReportByEpisode.rpt layout.
	/// </summary>
	public class RptTherapyDetailReportByEpisode : ReportClass
	{
		public RptTherapyDetailReportByEpisode()
		{}

		public override string ResourceName
		{
			get{return "RptTherapyDetailReportByEpisode.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptTherapyDetailReportByEpisode.rpt";}
			set{}
		}
	}
}
