/*
 * Exposes the RptMDSCaseMix.rpt layout embedded in this assembly as a Crystal Reports document
 * class.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSCaseMix.rpt layout.
	/// </summary>
	public class RptMDSCaseMix : ReportClass
	{
		public RptMDSCaseMix()
		{}

		public override string ResourceName
		{
			get{return "RptMDSCaseMix.rpt";}
			// The setters ignore their value, so the names below cannot be changed.
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.MDSReport.RptMDSCaseMix.rpt";}
			set{}
		}
	}
}
