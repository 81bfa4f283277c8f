/*
 * Wraps the embedded RptMDSImportError.rpt layout in a ReportClass so the report can be created by
 * its type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSImportError.rpt layout.
	/// </summary>
	public class RptMDSImportError : ReportClass
	{
		public RptMDSImportError()
		{}

		public override string ResourceName
		{
			get{return "RptMDSImportError.rpt";}
			// Empty setter: whatever a caller assigns, the getter keeps returning the same name.
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.MDSReport.RptMDSImportError.rpt";}
			set{}
		}
	}
}
