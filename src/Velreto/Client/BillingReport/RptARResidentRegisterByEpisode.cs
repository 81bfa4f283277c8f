/*
 * Exposes the embedded RptARResidentRegisterByEpisode.rpt layout to Crystal Reports as a
 * ReportClass whose resource names never change.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARResidentRegisterByEpisode.rpt layout.
	/// </summary>
	public class RptARResidentRegisterByEpisode : ReportClass
	{
		public RptARResidentRegisterByEpisode()
		{}

		public override string ResourceName
		{
			get{return "RptARResidentRegisterByEpisode.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// Namespace-qualified form of ResourceName; the empty setter drops any assignment, so it
		/// never changes.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARResidentRegisterByEpisode.rpt";}
			set{}
		}
	}
}
