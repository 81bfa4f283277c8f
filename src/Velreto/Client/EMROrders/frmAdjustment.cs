using System;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// A renal (AdjustmentType 1) or hepatic (2) dose adjustment of a drug's full order: the
	/// customize dialog, started from the order sentence with the dose, unit and frequency to enter.
	/// </summary>
	public class frmAdjustment : frmCustomOrder
	{
		private EMRChartData objChartData;

		public void Initialize(string OrderSentence, int ORD_MED_ID, int FULL_ORDER_ID, int AdjustmentType, string EXTRA_MSG, EMRChartData objChartData)
		{
			this.objChartData = objChartData;
			Text = AdjustmentType == 2 ? "Hepatic Dose Adjustment" : "Renal Dose Adjustment";
			Initialize(OrderSentence, FULL_ORDER_ID, ORD_MED_ID, false, 0, 0, 0, EXTRA_MSG, 0);
		}
	}
}
