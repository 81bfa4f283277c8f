/*
 * Lets Crystal Reports code load the embedded RptMDSResubmissionBatch.rpt layout through a typed
 * ReportClass.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSResubmissionBatch.rpt layout.
	/// </summary>
	public class RptMDSResubmissionBatch : ReportClass
	{
		public RptMDSResubmissionBatch()
		{}

		public override string ResourceName
		{
			get{return "RptMDSResubmissionBatch.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// The resource name together with its namespace; it must equal the manifest name of the
		/// embedded file, and the empty setter keeps it fixed.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.MDSReport.RptMDSResubmissionBatch.rpt";}
			set{}
		}
	}
}
