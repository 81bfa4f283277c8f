using System.Runtime.InteropServices;

namespace DALVETIA
{
    #region Event Structs

    // The reader and tag event structures (rfReaderEvent_t, rfTagEvent_t) stand with the other
    // rf structures of this namespace (the V43 layout the API returns); only the callback
    // signatures are declared here.

    #region Registered_Function
    /// <summary>
    /// Host callbacks receive the event by value; the timer thread calls them only after
    /// registration.
    /// </summary>
    public delegate int fReaderEvent(rfReaderEvent_t readerEvent);
    public delegate int fTagEvent(rfTagEvent_t tagEvent);
    #endregion Registered_Function

  #endregion Event Structs
}
