/*
 * Ties this typed Crystal report class to the embedded RptMDS3RugsSummary.rpt layout by name. Its
 * setters ignore assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDS3RugsSummary.rpt layout.
	/// </summary>
	public class RptMDS3RugsSummary : ReportClass
	{
		public RptMDS3RugsSummary()
		{}

		public override string ResourceName
		{
			get{return "RptMDS3RugsSummary.rpt";}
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
			get{return "Velreto.Client.MDSReport.RptMDS3RugsSummary.rpt";}
			set{}
		}
	}
}
