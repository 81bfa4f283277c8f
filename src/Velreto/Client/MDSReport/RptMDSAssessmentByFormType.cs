/*
 * Ties this typed Crystal report class to the embedded RptMDSAssessmentByFormType.rpt layout by
 * name, with setters that discard assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSAssessmentByFormType.rpt layout.
	/// </summary>
	public class RptMDSAssessmentByFormType : ReportClass
	{
		public RptMDSAssessmentByFormType()
		{}

		public override string ResourceName
		{
			get{return "RptMDSAssessmentByFormType.rpt";}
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
			get{return "Velreto.Client.MDSReport.RptMDSAssessmentByFormType.rpt";}
			set{}
		}
	}
}
