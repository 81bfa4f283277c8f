/*
 * Fixes the resource names under which the Crystal Reports base class finds this error report's
 * embedded layout.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptAncillaryReversalError.rpt layout.
	/// </summary>
	public class RptAncillaryReversalError : ReportClass
	{
		public RptAncillaryReversalError()
		{}

		/// <summary>
		/// All three setters are empty, so an assignment is ignored and every name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptAncillaryReversalError.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptAncillaryReversalError.rpt";}
			set{}
		}
	}
}
