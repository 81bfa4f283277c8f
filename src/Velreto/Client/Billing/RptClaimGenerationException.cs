/*
 * Fixes the resource names that the Crystal Reports base class uses to find this exception
 * report's embedded layout file.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Typed wrapper over the embedded RptClaimGenerationException.rpt layout.
	/// </summary>
	public class RptClaimGenerationException : ReportClass
	{
		public RptClaimGenerationException()
		{}

		/// <summary>
		/// All three setters are empty, so an assignment is ignored and every name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get{return "RptClaimGenerationException.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.Billing.RptClaimGenerationException.rpt";}
			set{}
		}
	}
}
