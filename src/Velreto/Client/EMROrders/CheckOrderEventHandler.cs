/*
 * Declares the handler signature for events that carry CheckOrderEventArgs.
 */
namespace Velreto.Client.EMROrders
{
    public delegate void CheckOrderEventHandler(object sender, CheckOrderEventArgs e);
}
