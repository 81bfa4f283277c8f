/*
 * Ties this typed Crystal report class to the embedded RptMDSAnswerEvaluation.rpt layout by name,
 * with setters that discard assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSAnswerEvaluation.rpt layout.
	/// </summary>
	public class RptMDSAnswerEvaluation : ReportClass
	{
		public RptMDSAnswerEvaluation()
		{}

		public override string ResourceName
		{
			get{return "RptMDSAnswerEvaluation.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			// Must match the layout's embedded resource name.
			get{return "Velreto.Client.MDSReport.RptMDSAnswerEvaluation.rpt";}
			set{}
		}
	}
}
