using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace DALVETIA
{
    public partial class APINetClass : APIConsts
    {
        /// <summary>
        /// The DllImport attributes spell this path out as a literal rather than using this
        /// constant, so a rename must change every one of them as well as this line.
        /// </summary>
        private const string API_DLL_FILE = "dlls\\AWI_API_C_V43.dll";

        /// <summary>
        /// These are Win32 access-right and creation-disposition values for CreateFile.
        /// </summary>
        public const uint GENERIC_READ = 0x80000000;
        public const uint GENERIC_WRITE = 0x40000000;
        internal const uint OPEN_EXISTING = 3;
        /// <summary>
        /// FILE_FLAG_OVERLAPPED has the same value as GENERIC_WRITE (0x40000000), but it belongs in
        /// the flags argument of CreateFile, not the access argument.
        /// </summary>
        public const int FILE_FLAG_OVERLAPPED = 0x40000000;
        public const int OPEN_ALWAYS = 4;
        public const uint PURGE_TXCLEAR = 0x0004;
        public const uint PURGE_RXCLEAR = 0x0008;
        public const uint EV_RXCHAR = 0x0001;
        /// <summary>
        /// INVALID_HANDLE_VALUE is -1 as an int, so it must be compared against a handle converted
        /// to an int, not against a raw IntPtr.
        /// </summary>
        public const int INVALID_HANDLE_VALUE = -1;
        public const int RTS_CONTROL_TOGGLE = 3;

        /// <summary>
        /// These parity values are the byte codes the Win32 DCB structure expects.
        /// </summary>
        public const byte NOPARITY = 0;
        public const byte ODDPARITY = 1;
        public const byte EVENPARITY = 2;
        public const byte MARKPARITY = 3;
        public const byte SPACEPARITY = 4;

        /// <summary>
        /// Stop-bit codes for the DCB: 0 means one stop bit, 1 means 1.5 and 2 means two. They are
        /// codes, not counts of bits.
        /// </summary>
        public const byte ONESTOPBIT = 0;
        public const byte ONE5STOPBITS = 1;
        public const byte TWOSTOPBITS = 2;

        /// <summary>
        /// Each baud constant equals its rate in bits per second, so it can be passed as a plain
        /// number.
        /// </summary>
        public const int CBR_110 = 110;
        public const int CBR_300 = 300;
        public const int CBR_600 = 600;
        public const int CBR_1200 = 1200;
        public const int CBR_2400 = 2400;
        public const int CBR_4800 = 4800;
        public const int CBR_9600 = 9600;
        public const int CBR_19200 = 19200;
        public const int CBR_38400 = 38400;
        public const int CBR_56000 = 56000;
        public const int CBR_115200 = 115200;
        public const int CBR_128000 = 128000;
        public const int CBR_256000 = 256000;

        public const int POWER_UP = 0x30;
        public const int RESET_READER = 0x01;
        public const int ENABLE_RELAY = 0x02;
        public const int DISABLE_RELAY = 0x03;
        public const int ENABLE_READER = 0x04;
        public const int DISABLE_READER = 0x05;
        public const int CONFIG_TAG = 0x06;
        public const int ENABLE_TAG = 0x07;
        public const int DISABLE_TAG = 0x08;
        public const int QUERY_TAG = 0x09;
        public const int CALL_TAG = 0x0A;
        public const int WRITE_TAG = 0x0B;
        public const int READ_TAG = 0x0C;
        public const int GET_READER_VERSION = 0x0D;
        public const int CONFIG_READER = 0x0E;
        public const int QUERY_READER = 0x0F;
        public const int ASSIGN_TAG_READER = 0x10;
        public const int GET_INPUT_STATUS = 0x11;
        /// <summary>
        /// This has the same value as GET_INPUT_STATUS (0x11), so a switch on command codes cannot
        /// have a separate case for each of these two names.
        /// </summary>
        public const int CONFIG_INPUT_PORT = 0x11;
        /// <summary>
        /// This acknowledgement code is the input-status request code 0x11 with the high bit set
        /// (0x11 | 0x80 = 0x91).
        /// </summary>
        public const int GET_INPUT_STATUS_ACK = 0x91;
        public const int CONFIG_TX_WT_FGEN = 0x20;
        /// <summary>
        /// CONFIG_STD_FGEN and CONFIG_TX_WT_FGEN are both 0x20, so the code alone cannot tell which
        /// of the two a packet meant.
        /// </summary>
        public const int CONFIG_STD_FGEN = 0x20;
        /// <summary>
        /// QUERY_FGEN, QUERY_STD_FGEN and GET_RDR_FS are all 0x21, so a packet with this code needs
        /// other context to tell which request it belongs to.
        /// </summary>
        public const int QUERY_FGEN = 0x21;
        public const int QUERY_STD_FGEN = 0x21;
        public const int GET_RDR_FS = 0x21;
        public const int SET_RDR_FS = 0x22;
        public const int CALL_TAG_SMART_FGEN = 0x2A;
        public const int TAG_DETECTED = 0x31;
        public const int TAG_DETECTED_RSSI = 0x32;
        public const int TAG_DETECTED_UNSOLICITED = 0x75;
        public const int GET_TAG_TEMP_CONFIG = 0x90;
        public const int SET_TAG_TEMP_CONFIG = 0x92;
        public const int GET_TAG_TEMP = 0x93;
        public const int RESET_SMART_FGEN = 0x95;
        public const int SET_CONFIG_SMART_FGEN = 0x96;
        public const int QUERY_SMART_FGEN = 0x97;
        public const int SET_FS_SMART_FGEN = 0x98;
        public const int GET_FS_SMART_FGEN = 0x99;
        public const int GET_READER_CONFIG = 0x9A;
        public const int GET_TAG_LED_CONFIG = 0x9B;
        public const int SET_TAG_LED_CONFIG = 0x9C;
        public const int GET_TAG_SPEAKER_CONFIG = 0x9D;
        public const int SET_TAG_SPEAKER_CONFIG = 0x9E;
        public const int INVALID_PACKET = 0xFF;

        // Link External Win32 DLL Function Calls

        // Standard Kernel32 DLL Calls for File Read Operation
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int ReadFile(
            IntPtr hFile,
            byte[] lpBuffer,
            int nNumberOfBytesToRead,
            ref int lpNumberOfBytesRead,
            IntPtr lpOverlapped);

        // Standard Kernel32 DLL Calls for Event Modification
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int EventModify(
            IntPtr hEvent,
            UInt32 function);

        // Standard Kernel32 DLL Calls for Event Creation
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateEvent(
            IntPtr lpEventAttributes,
            bool bManualReset,
            bool bInitialState,
            string lpName);

        // Standard Kernel32 DLL Calls to Wait for Event
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int WaitForSingleObject(
            IntPtr hHandle,
            UInt32 dwMilliseconds);

        // Standard Kernel32 DLL Calls for Blocking Serial Port Event
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int WaitCommEvent(
            IntPtr hFile,
            ref CommEventFlags lpEvtMask,
            IntPtr lpOverlapped
            );

        // Standard Kernel32 DLL Calls for Clearing Serial Port Errors
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int ClearCommError(
            IntPtr hFile,
            ref CommErrorFlags lpErrors,
            CommStat lpStat
            );

        // Standard Kernel32 DLL Calls for Opening Serial Port Event
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateFile(
            String lpFileName,
            UInt32 dwDesiredAccess,
            UInt32 dwShareMode,
            IntPtr lpSecurityAttributes,
            UInt32 dwCreationDisposition,
            UInt32 dwFlagsAndAttributes,
            IntPtr hTemplateFile
            );

        // Standard Kernel32 DLL Calls for File Write Operation
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int WriteFile(
            IntPtr hFile,
            byte[] lpBuffer,
            int nNumberOfBytesToRead,
            ref int lpNumberOfBytesRead,
            IntPtr lpOverlapped);

         // Standard Kernel32 DLL Calls for Error Codes
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int GetLastError();

        // Standard Kernel32 DLL Calls for Purging the Serial Port 
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool PurgeComm(
            IntPtr hFile,
            UInt32 flags
            );

        // Standard Kernel32 DLL Calls for Setting the Serial Buffer Size
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool SetupComm(
            IntPtr hFile,
            int dwInQueue,
            int dwOutQueue);

        // Standard Kernel32 DLL Calls for Closing Port Handle
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(
            IntPtr hObject
            );

        // Standard Kernel32 DLL Calls for Setting Serial Port Masking
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommMask(
            IntPtr hFile,
            CommEventFlags dwEvtMask
            );

        // Standard Kernel32 DLL Calls for Getting The Current Port Timeout
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetCommTimeouts(
            IntPtr hFile,
            out COMMTIMEOUTS lpCommTimeouts
            );

        // Standard Kernel32 DLL Calls for Reseting The Port Timeout
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommTimeouts(
            IntPtr hFile,
            ref COMMTIMEOUTS lpCommTimeouts
            );

        // Standard Kernel32 DLL Calls for Reading The Port State
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int GetCommState(
            IntPtr hFile,
            DCB lpDCB
            );

        // Standard Kernel32 DLL Calls for Setting The Port State
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommState(
            IntPtr hFile,
            DCB lpDCB
            );

        // API Calls of Type AWID
        // ----------------------
        // Standard AWI API DLL Calls for API Initialization
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfOpen")]
        public static extern int rfOpenNet(UInt32 baudRate, UInt32 port, out IntPtr hConn);

        // Standard AWI API DLL Calls for Scanning Network
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfScanNetwork")]
        public static extern int rfScanNetworkNet(
            UInt16 pktID);

        /// <summary>
        /// The ip array is handed straight to native code, which decides how many bytes to read
        /// from it.
        /// </summary>
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfScanIP")]
        public static extern int rfScanIPNet(
            byte[] ip,
            UInt16 pktID
        );

        // Standard AWI API DLL Calls for Unloading The API
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfClose")]
        public static extern int rfCloseNet(ref IntPtr hConn);

        // Standard AWI API DLL Calls for Opening Socket (C5)
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfOpenSocket")]
        public static extern int rfOpenSocketNet(
            byte[] ip,
            UInt16 host,
            [MarshalAs(UnmanagedType.U1)] Boolean encrypt,
            UInt16 cmdType,
            UInt16 pktID
        );

        // Standard AWI API DLL Calls for Closing Socket (C6)
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfCloseSocket")]
        public static extern int rfCloseSocketNet(
            byte[] ip,
            UInt16 cmdType
        );

        /// <summary>
        /// Both address arrays are passed to native code as they are; their length is not checked
        /// here.
        /// </summary>
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfChangeIPAddress")]
        public static extern int rfChangeIPAddressNet(
            byte[] oldIP,
            byte[] newIP
        );

        // Standard AWI API DLL Calls for Reseting The Socket Reader (C7)
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfResetReaderSocket")]
        public static extern int rfResetReaderSocketNet(
            UInt16 host,
            byte[] ip,
            UInt16 pktID
        );

        // Standard AWI API DLL Calls to Registerr The Reader Event
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfRegisterReaderEvent")]
        public static extern void rfRegisterReaderEvent(fReaderEvent fnCallback, IntPtr userArg);

        /// <summary>
        /// This imports the same native entry point as rfRegisterReaderEvent but takes a different
        /// delegate type, so both delegate types must keep a signature that the native code
        /// accepts.
        /// </summary>
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfRegisterReaderEvent")]
        public static extern void rfDllRegisterReaderEvent(fdllReaderEvent fnCallback, IntPtr userArg);

        // Standard AWI API DLL Calls For Reseting The Reader
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfResetRS232Reader")]
        public static extern int rfResetRS232ReaderNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID);

        /// <summary>
        /// This is a separate entry point from rfResetRS232Reader, although it takes the same
        /// arguments.
        /// </summary>
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfResetReader")]
        public static extern int rfResetReaderNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls to Get Reader Version
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetReaderVersion")]
        public static extern int rfGetReaderVersionNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Powering Up The Reader
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfPowerupReader")]
        public static extern int rfPowerupReaderNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 newHost, UInt16 newReader, UInt16 newRepeater, UInt16 config, UInt16 type, UInt16 dynamicRdr, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Querying A Reader
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfQueryReader")]
        public static extern int rfQueryReaderNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Forcing The Reader Into Uninterrupted Standalone Mode
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfEnableReader")]
        public static extern int rfEnableReaderNet(UInt16 host, UInt16 reader, UInt16 repeater, [MarshalAs(UnmanagedType.Bool)]Boolean enable, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Configuring A Given Reader
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfConfigureReader")]
        public static extern int rfConfigureReaderNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt32 configType, UInt16 param1, UInt16 param2, UInt16 param3, UInt16 param4, UInt16 pktID);

        // Standard AWI API DLL Calls For Setting The Input Port Configuration
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfConfigInputPort")]
        public static extern int rfConfigInputPortNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 input1Config, UInt16 input2Config, [MarshalAs(UnmanagedType.Bool)] bool supervised, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Setting The Reader FS
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfSetReaderFS")]
        public static extern int rfSetReaderFSNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 actionType, byte fsValue, [MarshalAs(UnmanagedType.U1)]Boolean range, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Reader FS
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetReaderFS")]
        public static extern int rfGetReaderFSNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Reader Configuration
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetReaderConfig")]
        public static extern int rfGetReaderConfigNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID);
        
        // Standard AWI API DLL Calls For Setting The Reader Relay Value
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfEnableRelay")]
        public static extern int rfEnableRelayNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 relay, [MarshalAs(UnmanagedType.Bool)] bool enable, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Input Port Status
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetInputPortStatus")]
        public static extern int rfGetInputPortStatusNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls for Register The Tag Event
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfRegisterTagEvent")]
        public static extern void rfRegisterTagEvent(fTagEvent fnCallback, IntPtr userArg);

        /// <summary>
        /// This imports the same native entry point as rfRegisterTagEvent but takes a different
        /// delegate type, so both signatures must stay compatible with the native export.
        /// </summary>
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfRegisterTagEvent")]
        public static extern void rfDllRegisterTagEvent(fdllTagEvent fnCallback, IntPtr userArg);

        // Standard AWI API DLL Calls For Configuring Tags
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfConfigureTags")]
        public static extern int rfConfigureTagsNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, ref rfNewTagConfig_t tagInfo, UInt16 configType, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Enabling/Disabling Tags
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfEnableTags")]
        public static extern int rfEnableTagsNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean enable, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Querying Tags
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfQueryTags")]
        public static extern int rfQueryTagsNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Reading Tags
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfReadTags")]
        public static extern int rfReadTagsNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, UInt32 address, UInt16 length, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Writing Tags
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfWriteTags")]
        public static extern int rfWriteTagsNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, UInt32 address, UInt16 length, byte[] data, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType , UInt16 pktID);

        // Standard AWI API DLL Calls For Calling Tags
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfCallTags")]
        public static extern int rfCallTagsNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 fieldGen, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Assigning A Non-Permanent Tag ID To A Reader
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfAssignTagReader")]
        public static extern int rfAssignTagReaderNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, ref rfNewTagConfig_t tagInfo, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Tag Temperature Configuration
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetTagTempConfig")]
        public static extern int rfGetTagTempConfigNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Setting The Tag Temperature Configuration
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfSetTagTempConfig")]
        public static extern int rfSetTagTempConfigNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, ref rfTagTemp_t tagTemp, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Tag Temperature Log Timestamp
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetTagTempLogTimestamp")]
        public static extern int rfGetTagTempLogTimestampNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Setting The Tag Temperature Log Timestamp
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfSetTagTempLogTimestamp")]
        public static extern int rfSetTagTempLogTimestampNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Tag Internal Temperature 
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetTagTemp")]
        public static extern int rfGetTagTempNet(UInt16 host, UInt16 reader, UInt16 repeater, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean setTxTimeInterval, [MarshalAs(UnmanagedType.U1)]Boolean timeInterval, UInt16 cmdType, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Tag Internal Temperature Calibration Value
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetTagTempCalib")]
        public static extern float rfGetTagTempCalibNet();

        // Standard AWI API DLL Calls For Setting The Tag Internal Temperature Calibration Value
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfSetTagTempCalib")]
        public static extern int rfSetTagTempCalibNet(float calib);

        // Standard AWI API DLL Calls For Configuring The FGen 
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfConfigSTDFGen")]
        public static extern int rfConfigSTDFGenNet(UInt16 host, UInt16 fGen, UInt16 ConfigType, ref rfSmartFGen_t fGenData, UInt16 pktID);

        // Standard AWI API DLL Calls For Querying The FGen
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfQuerySTDFGen")]
        public static extern int rfQuerySTDFGenNet(UInt16 host, UInt16 fGenerator, UInt16 pktID);

        // Standard AWI API DLL Calls For Reseting The Smart FGen
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfResetSmartFGen")]
        public static extern int rfResetSmartFGenNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 sFGen, UInt16 cmdType, [MarshalAs(UnmanagedType.U1)]Boolean broadcast, UInt16 pktID);

        // Standard AWI API DLL Calls For Querying The Smart FGen
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfQuerySmartFGen")]
        public static extern int rfQuerySmartFGenNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 sFGen, UInt16 cmdType, [MarshalAs(UnmanagedType.U1)]Boolean broadcast, UInt16 bcastType, UInt16 pktID);

        // Standard AWI API DLL Calls For Calling The Tag Using The Smart FGen
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfCallTagSmartFGen")]
        public static extern int rfCallTagSmartFGenNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 sFGen, UInt16 cmdType, [MarshalAs(UnmanagedType.U1)]Boolean broadcast, ref rfTagSelect_t tagSelect, [MarshalAs(UnmanagedType.U1)]Boolean setTextTime, [MarshalAs(UnmanagedType.U1)]Boolean longInterval, UInt16 pktID);

        // Standard AWI API DLL Calls For Setting The Smart FGen
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfSetConfigSmartFGen")]
        public static extern int rfSetConfigSmartFGenNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 sFGen, UInt16 cmdType, ref rfSmartFGen_t smartFgenData, UInt16 pktID);

        // Standard AWI API DLL Calls For Setting The Smart FGen FS
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfSetSmartFGenFS")]
        public static extern int rfSetSmartFGenFSNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 sFGen, UInt16 cmdType, [MarshalAs(UnmanagedType.U1)]Boolean broadcast, UInt16 actionType, UInt16 absValue, UInt16 pktID);

        // Standard AWI API DLL Calls For Getting The Smart FGen FS
        [DllImport("dlls\\AWI_API_C_V43.dll", EntryPoint = "rfGetSmartFGenFS")]
        public static extern int rfGetSmartFGenFSNet(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 sFGen, UInt16 cmdType, [MarshalAs(UnmanagedType.U1)]Boolean broadcast, UInt16 pktID);

        /// <summary>
        /// This is the native connection handle that rfOpen fills in and rfClose releases.
        /// </summary>
        private IntPtr hConn;

        public rfReaderEvent_t readerEvt;

        public Thread eventThread;
	    public Thread RQTimerThread;

        public IntPtr closeEvent;

        /// <summary>
        /// The callbacks are held in static fields, so registering on one instance replaces the
        /// callback for all instances, and the delegate stays reachable for the life of the
        /// process.
        /// </summary>
        private static fReaderEvent          rdrCallback;
        private static fTagEvent             tagCallback;

        /// <summary>
        /// The receive buffer is not allocated on this path, so code that uses it must create it
        /// first.
        /// </summary>
        private byte[]          rxBuffer;

        /// <summary>
        /// Both queues are fixed at 12 slots and are static, so every instance of this class shares
        /// them and any index must stay between 0 and 11.
        /// </summary>
        private static rfPendingAckQue_t[] rfPendingAckQue = new rfPendingAckQue_t[12];
        private static rfReaderStatusQue_t[] rfReaderStatusQue = new rfReaderStatusQue_t[12];

        /// <summary>
        /// The overlapped structures are instance fields, so each one is used for one pending read
        /// or write at a time.
        /// </summary>
        private NativeOverlapped overlapRead = new NativeOverlapped();
        private NativeOverlapped overlapWrite = new NativeOverlapped();

        public int rfOpen(UInt32 baudRate, UInt32 port)
        {
            int ret;

            // A second open while a link is already up returns -140 and leaves the existing handle
            // alone, so the native open is never called twice.
            if (portOpen == true)
                return -140;

            ret = rfOpenNet(baudRate, port, out hConn);

            // portOpen is set only on a zero return, so a failed open can be retried.
            if (ret == 0)
                portOpen = true;

            return ret;
        }

        public int rfClose()
        {
            // hConn is passed by ref, so the native close may rewrite the handle field.
            int ret = rfCloseNet(ref hConn);

            // portOpen is cleared even when the native close returns an error, so a later rfOpen
            // will go ahead and overwrite hConn.
            portOpen = false;

            return ret;
        }

        /// <summary>
        /// Each wrapper from here on passes the native return code through unchanged, so zero means
        /// success exactly as rfOpen treats it.
        /// </summary>
        public int rfScanNetwork(UInt16 pktID)
        {
            int ret = rfScanNetworkNet(pktID);
            return ret;
        }

        /// <summary>
        /// encrypt is marshalled as a single byte (U1) to match the native signature.
        /// </summary>
        public int rfOpenSocket(byte[] ip, UInt16 host, Boolean encrypt, UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfOpenSocketNet(ip, host, encrypt, cmdType, pktID);
            return ret;
        }

        public int rfCloseSocket(byte[] ip, UInt16 cmdType)
        {
            int ret = rfCloseSocketNet(ip, cmdType);
            return ret;
        }

        public int rfScanIP(byte[] ip, UInt16 pktID)
        {
            int ret = rfScanIPNet(ip, pktID);
            return ret;
        }

        public int rfChangeIPAddress(byte[] oldIP, byte[] newIP)
        {
            int ret = rfChangeIPAddressNet(oldIP, newIP);
            return ret;
        }

        /// <summary>
        /// The argument order here is host then ip, which differs from rfOpenSocket, where ip comes
        /// first.
        /// </summary>
        public int rfResetReaderSocket(UInt16 host, byte[] ip, UInt16 pktID)
        {
            int ret = rfResetReaderSocketNet(host, ip, pktID);
            return ret;
        }

        /// <summary>
        /// This only stores the delegate and sets the flag; it does not call the native
        /// rfRegisterReaderEvent. A second call overwrites the first callback.
        /// </summary>
        public int rfRegisterReaderEvent(fReaderEvent fnRdrCallback)
        {
            rdrCallback = fnRdrCallback;
            readerRegistered = true;

            return 0;
        }

        public int rfResetRS232Reader(UInt16 host, UInt16 reader, UInt16 repeater, 
            UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfResetRS232ReaderNet(host, reader, repeater, cmdType,
                pktID);

            return ret;
        }

        public int rfResetReader(UInt16 host, UInt16 reader, UInt16 repeater, 
            UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfResetReaderNet(host, reader, repeater, cmdType,
                pktID);

            return ret;
        }

        /// <summary>
        /// enable is marshalled here as a 4-byte Win32 BOOL, while the tag functions use a 1-byte
        /// U1. Each attribute must match its own native parameter.
        /// </summary>
        public int rfEnableReader(UInt16 host, UInt16 reader, UInt16 repeater, bool enable,
            UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfEnableReaderNet(host, reader, repeater, enable, cmdType,
                pktID);

            return ret;
        }

        /// <summary>
        /// enable goes to the native call as a 4-byte Win32 BOOL.
        /// </summary>
        public int rfEnableRelay(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 relay, bool enable,
            UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfEnableRelayNet(host, reader, repeater, relay, enable, cmdType,
                pktID);

            return ret;
        }

        public int rfQueryReader(UInt16 host, UInt16 reader, UInt16 repeater, 
            UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfQueryReaderNet(host, reader, repeater, cmdType, pktID);

            return ret;
        }

        public int rfConfigureReader(UInt16 host, UInt16 reader, UInt16 repeater, 
            UInt16 cmdType, UInt32 configType, UInt16 param1, UInt16 param2, UInt16 param3,
            UInt16 param4, UInt16 pktID)
        {
            int ret = rfConfigureReaderNet(host, reader, repeater, cmdType, configType,
                param1, param2, param3, param4, pktID);

            return ret;

        }

        public int rfGetReaderConfig(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfGetReaderConfigNet(host, reader, repeater, cmdType, pktID);

            return ret;
        }

        public int rfGetReaderFS(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfGetReaderFSNet(host, reader, repeater, cmdType, pktID);

            return ret;
        }

        /// <summary>
        /// fsValue is a single byte, so any field-strength value must fit in 0 to 255. range is
        /// marshalled as one byte.
        /// </summary>
        public int rfSetReaderFS(UInt16 host, UInt16 reader, UInt16 repeater, UInt16 actionType, byte fsValue, Boolean range, UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfSetReaderFSNet(host, reader, repeater, actionType, fsValue, range, cmdType, pktID);

            return ret;
        }

        public int rfGetReaderVersion(UInt16 host, UInt16 reader, UInt16 repeater, 
            UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfGetReaderVersionNet(host, reader, repeater, cmdType,
                pktID);

            return ret;
        }

        public int rfGetInputPortStatus(UInt16 host, UInt16 reader, UInt16 repeater, 
            UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfGetInputPortStatusNet(host, reader, repeater, cmdType,
                pktID);

            return ret;
        }

        /// <summary>
        /// supervised goes to the native call as a 4-byte Win32 BOOL.
        /// </summary>
        public int rfConfigInputPort(UInt16 host, UInt16 reader, UInt16 repeater, 
            UInt16 input1Config, UInt16 input2Config, bool supervised, UInt16 cmdType, 
            UInt16 pktID)
        {
            int ret = rfConfigInputPortNet(host, reader, repeater, input1Config,
                input2Config, supervised, cmdType, pktID);

            return ret;
        }

        /// <summary>
        /// This only stores the delegate and sets the flag; it does not call the native
        /// rfRegisterTagEvent. A second call overwrites the first callback.
        /// </summary>
        public int rfRegisterTagEvent(fTagEvent fnTagCallback)
        {
            tagCallback = fnTagCallback;
            tagRegistered = true;

            return 0;
        }

        /// <summary>
        /// tagSelect is taken by value, so changes the native call makes through ref act on a local
        /// copy and never reach the caller.
        /// </summary>
        public int rfEnableTags(UInt16 host, UInt16 reader, UInt16 repeater, 
            rfTagSelect_t tagSelect, bool enable, bool setTxTimeInterval, 
            bool timeInterval, UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfEnableTagsNet(host, reader, repeater, ref tagSelect, enable,
                setTxTimeInterval, timeInterval, cmdType, pktID);

            return ret;
        }

        /// <summary>
        /// tagSelect is passed by ref all the way through, so anything the native call writes into
        /// it shows up in the caller's struct.
        /// </summary>
        public int rfQueryTags(UInt16 host, UInt16 reader, UInt16 repeater, 
            ref rfTagSelect_t tagSelect, bool setTxTimeInterval, 
            bool timeInterval, UInt16 cmdType, UInt16 pktID)
        {
            int ret = rfQueryTagsNet(host, reader, repeater, ref tagSelect,
                setTxTimeInterval, timeInterval, cmdType, pktID);

            return ret;
        }
    }
}
