/*
 * Points this typed report at the rptOrderList.rpt layout embedded in the assembly, which
 * ReportClass loads by these names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Typed wrapper over the embedded rptOrderList.rpt layout.
	/// </summary>
	public class rptOrderList : ReportClass
	{
		public rptOrderList()
		{}

		/// <summary>
		/// Each setter throws the value away, so these properties always read the fixed values
		/// shown.
		/// </summary>
		public override string ResourceName
		{
			get{return "rptOrderList.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.EMROrders.rptOrderList.rpt";}
			set{}
		}
	}
}
