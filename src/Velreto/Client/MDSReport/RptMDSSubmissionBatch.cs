/*
 * Exposes the RptMDSSubmissionBatch.rpt layout embedded in this assembly as a typed Crystal
 * Reports document.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSSubmissionBatch.rpt layout.
	/// </summary>
	public class RptMDSSubmissionBatch : ReportClass
	{
		public RptMDSSubmissionBatch()
		{}

		public override string ResourceName
		{
			get{return "RptMDSSubmissionBatch.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			// Namespace plus file name, matching the manifest name under which the layout is
			// embedded.
			get{return "Velreto.Client.MDSReport.RptMDSSubmissionBatch.rpt";}
			set{}
		}
	}
}
