/*
 * Gives Crystal Reports code a typed class for the RptMDSImportEdit.rpt layout compiled into this
 * assembly.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptMDSImportEdit.rpt layout.
	/// </summary>
	public class RptMDSImportEdit : ReportClass
	{
		public RptMDSImportEdit()
		{}

		public override string ResourceName
		{
			get{return "RptMDSImportEdit.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		/// <summary>
		/// Namespace plus file name; it has to equal the manifest name of the embedded layout.
		/// </summary>
		public override string FullResourceName
		{
			get{return "Velreto.Client.MDSReport.RptMDSImportEdit.rpt";}
			set{}
		}
	}
}
