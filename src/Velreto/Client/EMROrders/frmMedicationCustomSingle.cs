using System;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Edits a single-time medication schedule (pnlSchedulingMedCustomSingle); dtSave is the date and
	/// hour chosen.
	/// </summary>
	public class frmMedicationCustomSingle : frmMedicationCustomBase
	{
		private pnlSchedulingMedCustomSingle pnlSingle;

		public frmMedicationCustomSingle() : this(new pnlSchedulingMedCustomSingle())
		{
		}

		private frmMedicationCustomSingle(pnlSchedulingMedCustomSingle pnl) : base("Single Schedule", pnl)
		{
			pnlSingle = pnl;
		}

		public DateTime dtSave
		{
			get { return pnlSingle.dtSave; }
		}

		public void Initialize(DateTime dtEdit)
		{
			pnlSingle.Initialize(dtEdit);
		}

		protected override bool Save()
		{
			return pnlSingle.Save();
		}
	}
}
