/*
 * Ties this typed Crystal report class to the embedded RptMDS3CaseMix.rpt layout by name. Its
 * setters discard any assigned value.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDS3CaseMix.rpt layout.
	/// </summary>
	public class RptMDS3CaseMix : ReportClass
	{
		public RptMDS3CaseMix()
		{}

		public override string ResourceName
		{
			get{return "RptMDS3CaseMix.rpt";}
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
			get{return "Velreto.Client.MDSReport.RptMDS3CaseMix.rpt";}
			set{}
		}
	}
}
