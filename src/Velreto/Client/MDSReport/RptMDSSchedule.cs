/*
 * Typed Crystal Reports class for the RptMDSSchedule.rpt layout embedded in this assembly.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSSchedule.rpt layout.
	/// </summary>
	public class RptMDSSchedule : ReportClass
	{
		public RptMDSSchedule()
		{}

		public override string ResourceName
		{
			get{return "RptMDSSchedule.rpt";}
			// The setters are empty, so the file and resource names never change at run time.
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.MDSReport.RptMDSSchedule.rpt";}
			set{}
		}
	}
}
