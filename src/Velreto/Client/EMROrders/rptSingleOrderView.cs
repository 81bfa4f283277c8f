/*
 * Points this typed report at the rptSingleOrderView.rpt layout embedded in the assembly, which
 * ReportClass loads by these names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Typed wrapper over the embedded rptSingleOrderView.rpt layout.
	/// </summary>
	public class rptSingleOrderView : ReportClass
	{
		public rptSingleOrderView()
		{}

		/// <summary>
		/// Each setter discards what it is given, so ResourceName, NewGenerator and
		/// FullResourceName always return these constants.
		/// </summary>
		public override string ResourceName
		{
			get{return "rptSingleOrderView.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.EMROrders.rptSingleOrderView.rpt";}
			set{}
		}
	}
}
