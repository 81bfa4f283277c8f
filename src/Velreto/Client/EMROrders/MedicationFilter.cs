namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// What the medication order list shows (pnlMedicationOrderFilter.Filter): a unit
	/// (int.MinValue: every unit of the user's unit filter) and which orders - scheduled,
	/// unscheduled, PRN - with dose warnings marked or not. Fixed at construction, as
	/// TreatmentFilter is.
	/// </summary>
	public class MedicationFilter
	{
		private int mintUnitID = int.MinValue;
		private bool _scheduled;
		private bool _unscheduled;
		private bool _prn;
		private bool _displayWarnings;

		public MedicationFilter(int pUnitID, bool showScheduled, bool showUnscheduled, bool showPRN, bool displayWarnings)
		{
			mintUnitID = pUnitID;
			_scheduled = showScheduled;
			_unscheduled = showUnscheduled;
			_prn = showPRN;
			_displayWarnings = displayWarnings;
		}

		public int UnitID
		{
			get { return mintUnitID; }
		}

		public bool Scheduled
		{
			get { return _scheduled; }
		}

		public bool Unscheduled
		{
			get { return _unscheduled; }
		}

		public bool PRN
		{
			get { return _prn; }
		}

		public bool DisplayWarnings
		{
			get { return _displayWarnings; }
		}
	}
}
