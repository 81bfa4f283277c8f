using System;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Handler for FormCollectionPayment.PaymentDetailEvent (payment type and amount chosen).
	/// </summary>
	public delegate void PaymentDetailEventHandler(object sender, PaymentDetailEventArgs e);
}
