using System;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Data of the event raised when a resident round has been loaded (the handlers read nothing from it).
    /// </summary>
    public class ResidentRoundLoadedEventArgs : EventArgs
    {
    }
}
