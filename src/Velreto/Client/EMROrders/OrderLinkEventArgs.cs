/*
 * Declares the handler delegate for events that carry OrderLinkEventArgs.
 */
namespace Velreto.Client.EMROrders
{
    public delegate void OrderLinkEventHandler (object sender, OrderLinkEventArgs e);
}
