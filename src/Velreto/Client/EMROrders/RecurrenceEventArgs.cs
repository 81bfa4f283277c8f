using System;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The schedule row the recurrence editor has filled in and asks to save.
	/// </summary>
	public class RecurrenceEventArgs : EventArgs
	{
		private dsEMRRecurrence.EMRRecurrenceRow recurrenceRow;

		public RecurrenceEventArgs(dsEMRRecurrence.EMRRecurrenceRow row)
		{
			recurrenceRow = row;
		}

		public dsEMRRecurrence.EMRRecurrenceRow RecurrenceRow
		{
			get { return recurrenceRow; }
		}
	}
}
