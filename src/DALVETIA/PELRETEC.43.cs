using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.IO.Ports;


namespace DALVETIA
{
    #region Data Structures

    /// <summary>
    /// Field order and types mirror the native layout; reordering, adding or retyping a field
    /// changes offsets and corrupts data passed across the boundary.
    /// </summary>
    public struct rfNewTagConfig_t
    {
        public uint newTagID;
        public byte newTagType;
        public byte configByte;
        public byte timeInField;
        public byte groupCount;
        public byte resendTime;
        public short resendTimeType;
        /// <summary>
        /// Each bool is forced to one byte so the layout matches the native struct; without U1 the
        /// marshaller widens bool to four bytes and every later field shifts.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool reportTamper;
        [MarshalAs(UnmanagedType.U1)]
        public bool reportTamperHistory;
        [MarshalAs(UnmanagedType.U1)]
        public bool noTamperReport;
        [MarshalAs(UnmanagedType.U1)]
        public bool noChangeTamper;
        [MarshalAs(UnmanagedType.U1)]
        public bool factorySetting;
        public ushort assignedReader;
        public Int16 RSSI;
    };
    /// <summary>
    /// Data structure holding the old and new identity and settings of a tag
    /// </summary>
    public struct rfTagInfo_t
    {
        public uint oldTagID;
        public uint newTagID;
        public byte oldTagType;
        public byte newTagType;
        public byte configByte;
        public byte timeInField;
        public byte groupCount;
        public byte resendTime;
        [MarshalAs(UnmanagedType.U1)]
        public bool tamperSwitch;
        public Int16 RSSI;
        public ushort assignedReader;
    };
    /// <summary>
    /// Data structure to store RF reader commands, and acks received for this command, if any.
    /// used by the library to send a command and get the acks for the command.
    /// </summary>
    internal struct rfPendingAckQue_t
    {
        public uint command; // to enable retries
        public UInt16 reader;
        public UInt16 host;
        public Int16 repeater;
        public UInt16 relay;
        public UInt16 fGenerator;
        public UInt16 SmartfGen;
        public UInt16 eventType; // the container type
        public UInt16 cmdType;  
        public UInt16 pktID;
        public UInt16 temp;
        [MarshalAs(UnmanagedType.U1)]
        public bool broadcast;
        [MarshalAs(UnmanagedType.U1)]
        public bool pending;
        [MarshalAs(UnmanagedType.U1)]
        public bool responded;
        [MarshalAs(UnmanagedType.U1)]
        public bool tagCmd;
        public uint tagID;
        public byte tagType;
        public UInt16 tCount;
        public UInt16 maxTCount; // maximum number of packets required to read or write the data
        public UInt16 txPktSlot; // allocate a tarnsmit packet slot to monitor your tag commands moving to the reader
        /// <summary>
        /// Kept as uint, wider than tBytesSent, so the running read total is not capped at 65535.
        /// </summary>
        public uint tBytesRead;
        public UInt16 tBytesSent;
        public uint length;
        public uint startAddr;
        /// <summary>
        /// Per the note below, the byte count moved per packet is kept even so the next packet's
        /// offset stays aligned; an odd end is rounded up by one when stepping forward.
        /// </summary>
        public UInt16 maxDataLen; // this length will always be even (40). This length stores for this
        // command, the end of data on the last full packet of data (<= maxLen).
        // maxLen will be odd or even. If it is odd, maxDataLen is set as odd then rolled
        // up to even to determine the offset to the next packet of read data.
        // NOTE: Allows for up to 65534 byes of data to be transfered.
        [MarshalAs(UnmanagedType.U1)]
        public bool freeDataMem;
        [MarshalAs(UnmanagedType.U1)]
        public bool timedOut; // use this to free memory on timeout
        /// <summary>
        /// ByValArray fixes the native size at 50 bytes; a managed array of any other length fails
        /// or is cut when marshalled, so allocate exactly 50 before passing this struct out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public byte[] data;
        public UInt16 extra; // used by getInProxFG
        public UInt16 extra1;
    }
    /// <summary>
    /// Data structure to hold timestamp information for a tag log file entry
    /// </summary>
    public struct rfTagLogTimeStamp_t
    {
        public byte year;
        public byte month;
        public byte day;
        public byte hour;
        public byte min;
        public byte sec;
    }
    /// <summary>
    /// A data structure use whenever a tag is returned. Contains:
    ///     host - the host number of the reader that is sending this
    ///     reader - the readers returning the tag information
    ///     repeater - the repeater that is garbling information
    ///     eventType - not used here as errorStatus is where it is
    ///     pktID - the packet number
    ///     tag  - the tag information
    ///     data - unused data
    ///     logTimeStamp - the log time stamp of the tag
    /// </summary>
    public struct rfTagEvent_t
    {
        public UInt16 host;
        public UInt16 reader;
        public UInt16 repeater;
        public UInt16 fGenerator;
        public UInt16 eventType;
        /// <summary>
        /// Signed, unlike the other header fields, so negative status codes can be reported.
        /// </summary>
        public Int16 eventStatus;
        public Int16 errorStatus;
        public Int16 RSSI;
        public UInt16 pktID;
        public UInt16 cmdType;
        /// <summary>
        /// Nested structs are marshalled inline, so any layout change in rfTag_t also moves every
        /// field after this one.
        /// </summary>
        public rfTag_t tag;
        /// <summary>
        /// The native side expects exactly 255 inline bytes here; the array must be allocated at
        /// that length before marshalling, or the call throws.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] data;
        public rfTagLogTimeStamp_t logTimestamp;
    }
    /// <summary>
    /// Data structure used for holding reader event information returned by an API call
    /// </summary>
    public struct rfReaderEvent_t
    {
        public ushort host;
        public ushort reader;
        public ushort repeater;
        public ushort relay;
        public ushort fGenerator; // 0 - fGen 1, 1 - fGen 2, 2 - to be determined
        public UInt16 eventType;
    	public UInt16 cmdType;
        public Int16 eventStatus;
        public Int16 errorStatus;
        public UInt16 pktID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] data;
        /// <summary>
        /// The native side reserves 20 bytes for the address text; a managed array of any other
        /// length cannot be marshalled into this slot.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] ip;
        public uint port;
        public UInt16 cmdRef; // the packet ID of the command that has been acknowleged
        /// <summary>
        /// Embedded inline; a change to rfVersionInfo_t or rfSmartFGen_t shifts the offsets of this
        /// whole struct.
        /// </summary>
        public rfVersionInfo_t versionInfo;
        public rfSmartFGen_t smartFgen;
    }
    /// <summary>
    /// structure to hold the status of a reader
    /// </summary>
    public struct rfReaderStatusQue_t
    {
        /// <summary>
        /// A reader's status entry; start is signed, so a negative value is possible and callers
        /// should check it.
        /// </summary>
        public ushort readerID;
        public ushort status;
        public int start;
    }
    // Smart FGen Structure
    /// <summary>
    /// Data structure for smart fgenerator config settings
    /// </summary>
    public struct rfSmartFGen_t
    {
	    public UInt16 ID;
	    public UInt16 readerID;
	    public byte txTime;
	    public byte waitTime;
	    /// <summary>
	    /// Applies only when writing settings to the generator; a value read back here is not
	    /// meaningful.
	    /// </summary>
	    public byte wTimeType; // Only Setting, Not Reading
	    public byte tagType;
	    public uint tagID;
	    public byte fsValue;
	    [MarshalAs(UnmanagedType.U1)]
        public bool longDistance;
	    [MarshalAs(UnmanagedType.U1)]
        public bool mDetectStatus;
	    [MarshalAs(UnmanagedType.U1)]
        public bool mDetectActive;
	    [MarshalAs(UnmanagedType.U1)]
        public bool longInterval;
        [MarshalAs(UnmanagedType.U1)]
        public bool assignRdr;	// for the Next Available FGenerator
    };
    /// <summary>
    /// Data Structure for the Version of the Host Code, the Data Code and the AppCode for the RFID Wi-Fi2 Reader
    /// </summary>
    public struct rfVersionInfo_t
    {
        public byte dataCodeVer;
        public byte progCodeVer;
        public byte hostCodeVer;
    };
    /// <summary>
    /// A data structure to return tag information for various readings from a tag
    /// </summary>
    public struct rfTag_t
    {
        public uint id;
        public byte tagType; // tag type of the sender or receiver
        public byte version;
        public rfTagStatus_t status;
        public rfTagTemp_t temp;
        public byte timeInField; // time the tag will stay on after being given a field in read tag mode.
        public byte groupCount;
        public byte resendTime;
        public UInt16 resendTimeType;
        /// <summary>
        /// Fixed at 255 inline bytes for native interop; dataLen says how many of them are
        /// meaningful, so it should never exceed 255.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] data;
        public UInt16 dataLen;
        public UInt16 assignedReader;
        public UInt16 selectType;
    };

    /// <summary>
    /// A data structure for querying the tag on the tag's abiltiies to:
    /// 1.  Read temperatures
    /// 2.  Log temperatures
    /// 3.  Get the high/low temperature limits set on the tag.
    /// </summary>
    public struct rfTagTemp_t
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool rptUnderLowerLimit;
        [MarshalAs(UnmanagedType.U1)]
        public bool rptOverUpperLimit;
        [MarshalAs(UnmanagedType.U1)]
        public bool rptPeriodicRead;
        [MarshalAs(UnmanagedType.U1)]
        public bool enableTempLogging;
        [MarshalAs(UnmanagedType.U1)]
        public bool logging;
        [MarshalAs(UnmanagedType.U1)]
        public bool wrapAround;
        public UInt16 numReadAve;
        public UInt16 periodicRptTime;
        public UInt16 periodicTimeType;
        public byte status;
        /// <summary>
        /// Temperatures are single-precision floats, four bytes each in the native layout.
        /// </summary>
        public float lowerLimitTemp;
        public float upperLimitTemp;
        public float temperature;
    };
    /// <summary>
    /// A data structure returning information on the staus of the tag
    /// </summary>
    public struct rfTagStatus_t
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool batteryLow;
        [MarshalAs(UnmanagedType.U1)]
        public bool tamperSwitch;
        [MarshalAs(UnmanagedType.U1)]
        public bool continuousField;
        [MarshalAs(UnmanagedType.U1)]
        public bool bidirectional;
        [MarshalAs(UnmanagedType.U1)]
        public bool batteryRechargeable;
        [MarshalAs(UnmanagedType.U1)]
        public bool enabled;
        public byte type;
    };
    /// <summary>
    /// structure to hold exported tag variables for choosing a tag to perform a command on.
    /// NOTE: Select type is a uint16.  If a bit is set in the LOW order BYTE, that means the OR
    //  together the respective bit values to determine what bits are to be set in the LOW order BYTE.
    //  In the HIGH order BYTE, if its a 1, the tag is to have that value and the bit is set.  If its a 0,
    //  the the bit value at the location set in the LOW order byte must be an inverse of the LOW order byte
    //  bit value.
    //  Examples:
    //  To select 2D and EURJav tags only, the HIGH order byte is 00000110 and the LOW order byte
    //  value is 00000100
    //  To select any tag type, put a 0 in the HIGH order and LOW order byte.
    //  To select tags with TempFail enables on, all others off, send the value 0x2100 to the tag.
    /// </summary>
    public struct rfTagSelect_t
    {
        /// <summary>
        /// Declared here as uint although the notes above describe a 16-bit value; only the low 16
        /// bits carry the mask and match bytes.
        /// </summary>
        public uint selectType;
        public byte tagType;
        /// <summary>
        /// The native layout holds at most 50 tag IDs inline; numTags counts the used entries and
        /// must stay within 0..50, and the array must be allocated at exactly 50.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public uint[] tagList;
        public uint numTags;
        [MarshalAs(UnmanagedType.U1)]
        public bool ledOn;
        [MarshalAs(UnmanagedType.U1)]
        public bool speakerOn;
        public byte rangeIndex;
    }
    #endregion
}
