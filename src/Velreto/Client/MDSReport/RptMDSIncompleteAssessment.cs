/*
 * Binds the type RptMDSIncompleteAssessment to the RptMDSIncompleteAssessment.rpt layout embedded
 * in this assembly, as a Crystal Reports document.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSIncompleteAssessment.rpt layout.
	/// </summary>
	public class RptMDSIncompleteAssessment : ReportClass
	{
		public RptMDSIncompleteAssessment()
		{}

		public override string ResourceName
		{
			get{return "RptMDSIncompleteAssessment.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			// Must match the embedded resource's manifest name exactly, or the layout cannot be
			// found at load time.
			get{return "Velreto.Client.MDSReport.RptMDSIncompleteAssessment.rpt";}
			set{}
		}
	}
}
