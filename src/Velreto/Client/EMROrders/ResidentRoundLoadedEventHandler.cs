/*
 * Declares the handler signature for events that carry ResidentRoundLoadedEventArgs.
 */
namespace Velreto.Client.EMROrders
{
    public delegate void ResidentRoundLoadedEventHandler(object sender, ResidentRoundLoadedEventArgs e);
}
