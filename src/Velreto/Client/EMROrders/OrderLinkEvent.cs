using System;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Data of the event raised when an order link is followed (the handlers read nothing from it).
    /// </summary>
    public class OrderLinkEventArgs : EventArgs
    {
    }
}
