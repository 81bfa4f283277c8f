using System;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Event data carrying a payment type and amount.
	/// </summary>
	public class PaymentDetailEventArgs : System.EventArgs
	{
		/// <summary>
		/// Both fields are public and writable, so any handler can change them.
		/// </summary>
		public int paymenttype;
		public decimal amount;

		public PaymentDetailEventArgs(int PaymentType, decimal Amount)
		{
			paymenttype = PaymentType;
			amount = Amount;
		}
	}
}
