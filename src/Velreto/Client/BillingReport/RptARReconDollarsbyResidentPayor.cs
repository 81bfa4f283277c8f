/*
 * Crystal Reports document class whose layout is loaded from the embedded
 * RptARReconDollarsbyResidentPayor.rpt resource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Typed wrapper over the embedded RptARReconDollarsbyResidentPayor.rpt layout.
	/// </summary>
	public class RptARReconDollarsbyResidentPayor : ReportClass
	{
		public RptARReconDollarsbyResidentPayor()
		{}

		public override string ResourceName
		{
			get{return "RptARReconDollarsbyResidentPayor.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.BillingReport.RptARReconDollarsbyResidentPayor.rpt";}
			// The empty setter keeps the namespace-qualified name fixed; it must match the name
			// the layout is embedded under.
			set{}
		}
	}
}
