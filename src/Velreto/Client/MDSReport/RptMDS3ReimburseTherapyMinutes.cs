/*
 * Ties this typed Crystal report class to the embedded RptMDS3ReimburseTherapyMinutes.rpt layout
 * by name, with setters that discard assigned values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDS3ReimburseTherapyMinutes.rpt layout.
	/// </summary>
	public class RptMDS3ReimburseTherapyMinutes : ReportClass
	{
		public RptMDS3ReimburseTherapyMinutes()
		{}

		public override string ResourceName
		{
			get{return "RptMDS3ReimburseTherapyMinutes.rpt";}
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
			get{return "Velreto.Client.MDSReport.RptMDS3ReimburseTherapyMinutes.rpt";}
			set{}
		}
	}
}
