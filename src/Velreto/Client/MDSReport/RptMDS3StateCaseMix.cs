/*
 * Ties this typed Crystal report class to the embedded RptMDS3StateCaseMix.rpt layout by name. Its
 * setters ignore assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDS3StateCaseMix.rpt layout.
	/// </summary>
	public class RptMDS3StateCaseMix : ReportClass
	{
		public RptMDS3StateCaseMix()
		{}

		public override string ResourceName
		{
			get{return "RptMDS3StateCaseMix.rpt";}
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
			get{return "Velreto.Client.MDSReport.RptMDS3StateCaseMix.rpt";}
			set{}
		}
	}
}
