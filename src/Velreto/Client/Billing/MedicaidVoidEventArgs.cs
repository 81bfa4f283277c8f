using System;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Raised by the claim omission and resubmission rows when their check box changes: ARID
	/// names the claim's AR record and Resubmit is the new state of the box.
	/// </summary>
	public class MedicaidVoidEventArgs : System.EventArgs
	{
		public readonly int ARID;
		public readonly bool Resubmit;

		public MedicaidVoidEventArgs(int ARID, bool Resubmit)
		{
			this.ARID = ARID;
			this.Resubmit = Resubmit;
		}
	}
}
