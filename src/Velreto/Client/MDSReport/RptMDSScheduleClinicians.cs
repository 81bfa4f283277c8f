/*
 * Gives the embedded RptMDSScheduleClinicians.rpt layout a Crystal Reports document type of its
 * own.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSScheduleClinicians.rpt layout.
	/// </summary>
	public class RptMDSScheduleClinicians : ReportClass
	{
		public RptMDSScheduleClinicians()
		{}

		public override string ResourceName
		{
			get{return "RptMDSScheduleClinicians.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			// Must equal the manifest name of the embedded layout; the empty setter means this
			// value cannot be overridden.
			get{return "Velreto.Client.MDSReport.RptMDSScheduleClinicians.rpt";}
			set{}
		}
	}
}
