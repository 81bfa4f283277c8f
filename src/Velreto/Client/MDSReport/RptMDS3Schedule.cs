/*
 * Ties this typed Crystal report class to the embedded RptMDS3Schedule.rpt layout by name. Its
 * setters ignore assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDS3Schedule.rpt layout.
	/// </summary>
	public class RptMDS3Schedule : ReportClass
	{
		public RptMDS3Schedule()
		{}

		public override string ResourceName
		{
			get{return "RptMDS3Schedule.rpt";}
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
			get{return "Velreto.Client.MDSReport.RptMDS3Schedule.rpt";}
			set{}
		}
	}
}
