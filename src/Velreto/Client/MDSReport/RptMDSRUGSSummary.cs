/*
 * Exposes the RptMDSRUGSSummary.rpt layout embedded in this assembly as a Crystal Reports document
 * class.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSRUGSSummary.rpt layout.
	/// </summary>
	public class RptMDSRUGSSummary : ReportClass
	{
		public RptMDSRUGSSummary()
		{}

		public override string ResourceName
		{
			get{return "RptMDSRUGSSummary.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// Namespace and file name together; this has to be the manifest name under which the
		/// layout is embedded.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.MDSReport.RptMDSRUGSSummary.rpt";}
			set{}
		}
	}
}
