/*
 * Points this typed report at the rptTar1.rpt layout embedded in the assembly, which ReportClass
 * loads by these names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Typed wrapper over the embedded rptTar1.rpt layout.
	/// </summary>
	public class rptTar1 : ReportClass
	{
		public rptTar1()
		{}

		/// <summary>
		/// The empty setters ignore assignments, so the three properties always keep these values.
		/// </summary>
		public override string ResourceName
		{
			get{return "rptTar1.rpt";}
			set{}
		}

		public override bool NewGenerator
		{
			get{return true;}
			set{}
		}

		public override string FullResourceName
		{
			get{return "Velreto.Client.EMROrders.rptTar1.rpt";}
			set{}
		}
	}
}
