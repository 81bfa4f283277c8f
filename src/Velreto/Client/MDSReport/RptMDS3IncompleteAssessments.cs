/*
 * Ties this typed Crystal report class to the embedded RptMDS3IncompleteAssessments.rpt layout by
 * name, with setters that discard assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDS3IncompleteAssessments.rpt layout.
	/// </summary>
	public class RptMDS3IncompleteAssessments : ReportClass
	{
		public RptMDS3IncompleteAssessments()
		{}

		public override string ResourceName
		{
			get{return "RptMDS3IncompleteAssessments.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			// Namespace plus file name of the embedded layout.
			get{return "Velreto.Client.MDSReport.RptMDS3IncompleteAssessments.rpt";}
			set{}
		}
	}
}
