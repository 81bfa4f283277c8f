/*
 * Hosts a pnlSchedulingMedCustomRecur in the base edit dialog: Initialize hands the recurrence
 * text to the panel, OK closes only when the panel's Save accepts, and PatternSave reads the
 * pattern back from it.
 */
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Edits a recurring medication schedule (pnlSchedulingMedCustomRecur); PatternSave is the
	/// pattern as entered.
	/// </summary>
	public class frmMedicationCustomRecur : frmMedicationCustomBase
	{
		private pnlSchedulingMedCustomRecur pnlRecur;

		public frmMedicationCustomRecur() : this(new pnlSchedulingMedCustomRecur())
		{
		}

		/// <summary>
		/// The panel is passed in so that one instance both goes to the base, which places it, and
		/// stays in pnlRecur for the calls below.
		/// </summary>
		private frmMedicationCustomRecur(pnlSchedulingMedCustomRecur pnl) : base("Recurring Schedule", pnl)
		{
			pnlRecur = pnl;
		}

		public TaskRecurrence PatternSave
		{
			get { return pnlRecur.PatternSave; }
		}

		public void Initialize(string Recurrence)
		{
			pnlRecur.Initialize(Recurrence);
		}

		protected override bool Save()
		{
			return pnlRecur.Save();
		}
	}
}
