using System.Runtime.InteropServices;

namespace DALVETIA
{
    #region Event Structs

    #region Reader_Event
    /// <summary>
    /// Pack = 1 removes all padding, so the fields lie in exactly this order. data always takes 255
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct rfReaderEvent_t
    {
        public ushort host;
        public ushort reader;
        public ushort repeater;
        public ushort relay;
        public ushort fGenerator;
        public ushort eventType;
        public ushort cmdType;
        public short eventStatus;
        public short errorStatus;
        public ushort pktID;
        public ushort cmdRef;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] data;
        public rfVersionInfo_t versionInfo;
        public rfSmartFGen_t smartFgen;
    }
    #endregion Reader_Event

    #region Tag_Event 
    /// <summary>
    /// Packed the same way as the reader event, with the tag data last.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct rfTagEvent_t
    {
        public ushort host;
        public ushort reader;
        public ushort repeater;
        public ushort fGenerator;
        public ushort eventType;
        public ushort cmdType;
        public short eventStatus;
        public short errorStatus;
        public ushort pktID;
        public rfTagData_t tag;
    }
    #endregion Tag_Event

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
