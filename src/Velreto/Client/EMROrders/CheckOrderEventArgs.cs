using System;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Data of the event raised when an order is checked (the handlers read nothing from it).
    /// </summary>
    public class CheckOrderEventArgs : EventArgs
    {
    }
}
