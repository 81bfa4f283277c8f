/*
 * Drives a serial link to RF readers through Win32 overlapped I/O. OpenSerial opens and configures
 * the port, then starts two threads. CommEventThread waits for comm events, assembles '~'-framed
 * packets, checks their trailing CRC and hands good ones to PacketParser, while SendPacket writes
 * outgoing frames closed by DoCRC. A 100-slot pending-acknowledgement table, rfPendingAckQue, is
 * shared by ClearPendingQue, the GetpktIndex lookups and AppRespQueTimer, which ages each pending
 * slot once a second and raises a reader or tag callback when a slot times out. Both threads loop
 * until comID becomes -1, and OpenSerial returns only after the event thread has signalled
 * threadStarted.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using DALVETIA;

namespace DALVETIA
{
    /* PUBLIC CLASS INTERFACE TO DLL */
    public partial class APINetClass : APIConsts
    {
        #region Delegate

        /// <summary>
        /// Native-style callback signature: a status code, a function id pointer, the reader event
        /// passed by reference, and an opaque user argument.
        /// </summary>
        public delegate int fdllReaderEvent(int status, IntPtr funcId, ref rfReaderEvent_t myReaderEvent, IntPtr userArg);
        /// <summary>
        /// Tag counterpart of fdllReaderEvent, with the same status, function id and user argument,
        /// but carrying an rfTagEvent_t by reference.
        /// </summary>
        public delegate int fdllTagEvent(int status, IntPtr funcId, ref rfTagEvent_t myTagEvent, IntPtr userArg);

        #endregion Delegate

        #region Callback_Structure

        /// <summary>
        /// Reader event record whose array fields are declared ByValArray, so they marshal inline
        /// at fixed sizes rather than as pointers.
        /// </summary>
        public struct rfDllReaderEvent_t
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
            /// <summary>
            /// Fixed at 255 bytes when marshalled; a managed array assigned here must have exactly
            /// this length to marshal.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public byte[] data;
            /// <summary>
            /// Fixed at 20 bytes when marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] ip;
            public uint port;
            public ushort cmdRef;
            public rfVersionInfo_t versionInfo;
            public rfSmartFGen_t smartFgen;
        }

        #endregion Callback_Structure

        #region Variables

        /// <summary>
        /// Port handle kept as an IntPtr and starting at zero; the I/O code in this class works
        /// from comID instead.
        /// </summary>
        public static IntPtr comPortID = (IntPtr)0;
        /// <summary>
        /// Checked by AppRespQueTimer before it calls rdrCallback, so timeouts are reported only
        /// after a reader callback is registered.
        /// </summary>
        private static bool readerRegistered = false;
        /// <summary>
        /// Checked by AppRespQueTimer before it calls tagCallback.
        /// </summary>
        private static bool tagRegistered = false;
        private static int pPktID = 0;
        private static bool stdFGenCmd = false;
        private static bool tag = false;
        private static bool portOpen = false;

        #endregion Variables
        #region ComPort Asynchronous Services

        #region Variables

        #endregion Variables

        #region Enumeration

        /// <summary>
        /// Win32 wait results and timeout value. WAIT_ABANDONED and WAIT_ABANDONED_0 share 0x80,
        /// and WAIT_FAILED and INFINITE share 0xFFFFFFFF. CommEventThread compares
        /// WaitForSingleObject against WAIT_OBJECT_0 cast to int, which is 0.
        /// </summary>
        internal enum APIConstants: uint {
            WAIT_OBJECT_0 = 0x00000000,
            WAIT_ABANDONED = 0x00000080,
            WAIT_ABANDONED_0 = 0x00000080,
            WAIT_FAILED = 0xFFFFFFFF,
            INFINITE = 0xFFFFFFFF
        }

        internal enum EventFlags : int {
       	    EVENT_PULSE = 0x00000001,
	        EVENT_RESET = 0x00000002,
	        EVENT_SET	= 0x00000003,
        }

        #endregion Enumeration
    
        #region Error_Codes

        /// <summary>
        /// Win32 error codes compared against Marshal.GetLastWin32Error. ERROR_IO_PENDING marks an
        /// overlapped call that is still running, and ERROR_INVALID_HANDLE is taken by
        /// CommEventThread as its cue to look for the close event.
        /// </summary>
        internal enum APIErrors : int {
            ERROR_FILE_NOT_FOUND = 2,
            ERROR_INVALID_NAME = 123,
            ERROR_ACCESS_DENIED = 5,
            ERROR_INVALID_HANDLE = 6,       
            ERROR_IO_PENDING = 997,
        }

        #endregion Error_Codes

        #region Structures

        /// <summary>
        /// Managed mirror of the Win32 COMSTAT layout: seven single-bit hold and state flags packed
        /// into one UInt32, then the input and output queue byte counts, filled in by
        /// ClearCommError.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class CommStat {
            private UInt32 bitfield;

            public bool fCtsHold {
                get { return (bitfield & fCtsHoldMask) != 0; }
                // Setters only OR a bit in. Assigning false never clears a bit that is already
                // set, and the same holds for every flag property below.
                set { bitfield |= (Convert.ToUInt32(value) << fCtsHoldShift); }
            } 

            public bool fDsrHold {
                get { return (bitfield & fDsrHoldMask) != 0; }
                set { bitfield |= (Convert.ToUInt32(value) << fDsrHoldShift); }
            }

            public bool fRlsdHold {
                get { return (bitfield & fRlsdHoldMask) != 0; }
                set { bitfield |= (Convert.ToUInt32(value) << fRlsdHoldShift); }
            }

            public bool fXoffHold {
                get { return (bitfield & fXoffHoldMask) != 0; }
                set { bitfield |= (Convert.ToUInt32(value) << fXoffHoldShift); }
            }

            public bool fXoffSent {
                get { return (bitfield & fXoffSentMask) != 0; }
                set { bitfield |= (Convert.ToUInt32(value) << fXoffSentShift); }
            }

            public bool fEof {
                get { return (bitfield & fEofMask) != 0; }
                set { bitfield |= (Convert.ToUInt32(value) << fEofShift); }
            }
            
            public bool fTxim {
                get { return (bitfield & fTximMask) != 0; }
                set { bitfield |= (Convert.ToUInt32(value) << fTximShift); }
            }

            /// <summary>
            /// Bytes waiting in the driver's receive queue, as reported by ClearCommError.
            /// </summary>
            public UInt32 cbInQue = 0;
            public UInt32 cbOutQue = 0;
            /// <summary>
            /// Each flag's mask equals 1 shifted by its shift value, for example 0x10 for shift 4,
            /// so the getters and setters address the same bit.
            /// </summary>
            readonly UInt32 fCtsHoldMask = 0x01;
	        readonly int fCtsHoldShift = 0;
            readonly UInt32 fDsrHoldMask = 0x02;
	        readonly int fDsrHoldShift = 1;
            readonly UInt32 fRlsdHoldMask = 0x04;
	        readonly int fRlsdHoldShift = 2;
            readonly UInt32 fXoffHoldMask = 0x08;
	        readonly int fXoffHoldShift = 3;
            readonly UInt32 fXoffSentMask = 0x10;
	        readonly int fXoffSentShift = 4;
            readonly UInt32 fEofMask = 0x20;
	        readonly int fEofShift = 5;
            readonly UInt32 fTximMask = 0x40;
	        readonly int fTximShift = 6;
        }

        struct COMMERRS {
       	    internal bool overflowError;
	        internal bool overrunError;
	        internal bool parityError;
	        internal bool framingError;
	        internal bool breakCondition;
	        internal bool txBufFullError;
	        internal bool parallelTmoutError;
	        internal bool deviceIOError;
	        internal bool notSelectedError;
	        internal bool outOfPaperError;
            internal bool modeHandleError;
            internal int status;
        }

        /// <summary>
        /// Mirrors the Win32 COMMTIMEOUTS fields, all in milliseconds, and is passed by reference
        /// to GetCommTimeouts and SetCommTimeouts.
        /// </summary>
        struct COMMTIMEOUTS {
           public int ReadIntervalTimeout;
           public int ReadTotalTimeoutMultiplier;
           public int ReadTotalTimeoutConstant;
           public int WriteTotalTimeoutMultiplier;
           public int WriteTotalTimeoutConstant;
        }
        #endregion Structures

        #region Enumerated_Definitions

        /// <summary>
        /// Bit values of the Win32 CE_ error flags returned by ClearCommError. CommEventThread
        /// tests them one by one to build its error text.
        /// </summary>
        public enum CommErrorFlags : int {
	        RXOVER	        = 0x0001,
	        OVERRUN         = 0x0002,
	        RXPARITY        = 0x0004,
	        FRAME	        = 0x0008,
	        BREAK	        = 0x0010,
	        TXFULL	        = 0x0100,
	        IOE             = 0x0400,
            MODE            = 0x8000
        }                   

        /// <summary>
        /// Win32 EV_ event mask bits. ALLPC (0x01FF) covers RXCHAR through RING and is the mask
        /// OpenSerial installs. ALLCE (0x3FFF) extends up to POWER.
        /// </summary>
        public enum CommEventFlags : int {
            NONE  	        = 0x0000,
            RXCHAR	        = 0x0001,
            RXFLAG	        = 0x0002,
            TXEMPTY	        = 0x0004,
            CTS 	        = 0x0008,
            DSR	            = 0x0010,
            RLSD	        = 0x0020,
            BREAK	        = 0x0040,
            ERR     	    = 0x0080,
            RING	        = 0x0100,
            PERR	        = 0x0200,
            RX80FULL        = 0x0400,
            EVENT1	        = 0x0800,	
            EVENT2          = 0x1000,
            POWER	        = 0x2000,
            ALLCE           = 0x3FFF,
            ALLPC           = 0x01FF
        }
         #endregion Enumerated_Definitions
        #endregion ComPort Asynchronous Services
        #region Subroutine

        /// <summary>
        /// this function sends the server connect requesr packet
        /// </summary>
        private UInt32 SendQRdrCmd(UInt16 host, UInt16 reader) {
            // Frame length handed to BuildRdrPacket by reference: 8 when the reader address fits
            // in one byte, 9 when it needs two. For example, reader 0x0100 gives 9.
            UInt16 len = 0;
            rfSmartFGen_t smartFgen = new rfSmartFGen_t();
            // Work buffer of CALL_TAG bytes; it must hold the whole frame, including the CRC
            // bytes.
            byte[] XBuf = new byte[CALL_TAG];
            if (reader <= 0xFF) {
                len = 8;
            } else {
                len = 9;
            }
            //since this is built in this function, dont really need the return but its there anyways
            if (BuildRdrPacket(15, host, reader, 0, 0, SPECIFIC_READER, 100, ref XBuf, ref len, smartFgen, 0, 0, 0) == (int)FUNCTION_RETVALS.COMM_RETVAL_SUCCESS) {
                // Sent only when the build succeeds, with queue index 0. The method returns 0
                // whether or not anything was sent.
                SendPacket(XBuf, len, 0);
            }
            return 0;
        }

        /// <summary>
        /// Sets the reader status to either Busy or Idle
        /// </summary>
        /// <param name="reader">Current reader address</param>
        /// <param name="setBusy">true if to set busy, false for idle</param>
        private bool SetReaderStatusQue(UInt16 reader, bool setBusy) {
            // Walks slots 0 to 254 of rfReaderStatusQue, so the table must hold at least 255
            // entries.
            int status = 0;
            do {
                if (setBusy == true) {
                    // Busy path: claims the first slot with status 0, marks it 2, and stamps it
                    // with the reader and Environment.TickCount, then returns true at once. It
                    // returns false only when all 255 slots are taken.
                    if (rfReaderStatusQue[status].status == 0) {
                        rfReaderStatusQue[status].status = 2;
                        rfReaderStatusQue[status].readerID = reader;
                        rfReaderStatusQue[status].start = Environment.TickCount;
                        return true;
                    }
                } else {
                    // Idle path: clears every slot held by this reader, not just the first, and
                    // keeps scanning. This path therefore always ends by returning false.
                    if (rfReaderStatusQue[status].readerID == reader) {
                        rfReaderStatusQue[status].status = 0;
                        rfReaderStatusQue[status].readerID = 0;
                        rfReaderStatusQue[status].start = 0;
                    }
                }
                status++;
            } while (status < 255);
            return false;
        }

        /// <summary>
        /// Builds a timeout tag event from pending slot i. The event is reset first, so fields left
        /// over from an earlier slot never leak into this one.
        /// </summary>
        private void LoadTagQueStruct(UInt16 i, ref rfTagEvent_t tagQue) {
            InitRfTagEvent_Que(ref tagQue);
            tagQue.reader = rfPendingAckQue[i].reader;
            tagQue.host = rfPendingAckQue[i].host;
            tagQue.repeater = 0; /* not used */
            tagQue.fGenerator = rfPendingAckQue[i].fGenerator;
            tagQue.eventType = rfPendingAckQue[i].eventType;
            tagQue.cmdType = rfPendingAckQue[i].cmdType;
            tagQue.pktID = rfPendingAckQue[i].pktID;
            tagQue.tag.id = rfPendingAckQue[i].tagID;
            tagQue.tag.tagType = rfPendingAckQue[i].tagType;
        }
        /// <summary>
        /// Reader counterpart of LoadTagQueStruct; it also copies relay, which the tag event does
        /// not carry.
        /// </summary>
        private void LoadReaderQueStruct(UInt16 i, ref rfReaderEvent_t rdrQue) {
            InitRfReaderEvent_Que(ref rdrQue);
            rdrQue.reader = rfPendingAckQue[i].reader;
            rdrQue.host = rfPendingAckQue[i].host;
            rdrQue.repeater = 0; /* not used */
            rdrQue.fGenerator = rfPendingAckQue[i].fGenerator;
            rdrQue.relay = rfPendingAckQue[i].relay;
            rdrQue.eventType = rfPendingAckQue[i].eventType;
            rdrQue.cmdType = rfPendingAckQue[i].cmdType;
            rdrQue.pktID = rfPendingAckQue[i].pktID;
        }

        /// <summary>
        /// Zeroes the reader event and gives data a fresh 1-byte array, so a callback never
        /// receives a null data field.
        /// </summary>
        private void InitRfReaderEvent_Que(ref rfReaderEvent_t rdrQue) {
            rdrQue.host = 0;
            rdrQue.reader = 0;
            rdrQue.repeater = 0;
            rdrQue.relay = 0;
            rdrQue.fGenerator = 0;
            rdrQue.eventType = 0;
            rdrQue.cmdType = 0;
            rdrQue.eventStatus = 0;
            rdrQue.errorStatus = 0;
            rdrQue.pktID = 0;
            rdrQue.cmdRef = 0;
            rdrQue.data = new byte[1];
            rdrQue.versionInfo.dataCodeVer = 0;
            rdrQue.versionInfo.hostCodeVer = 0;
            rdrQue.versionInfo.progCodeVer = 0;
        }

        private void InitRfTagEvent_Que(ref rfTagEvent_t tagQue) {
            tagQue.reader = 0;
            tagQue.host = 0;
            tagQue.repeater = 0;
            tagQue.fGenerator = 0;
            tagQue.eventType = 0;
            tagQue.cmdType = 0;
            tagQue.pktID = 0;
            tagQue.tag.id = 0;
            tagQue.tag.tagType = 0;
        }
        #region Response_Q_Timer
        /// <summary>
        /// Timeout thread started by OpenSerial. It makes one pass over the 100 pending slots, then
        /// sleeps a second, and keeps going until comID is -1. The two event structs are reused for
        /// every slot, which is why each Load call resets them.
        /// </summary>
        private void AppRespQueTimer() {
            rfTagEvent_t tagQue = new rfTagEvent_t();
            rfReaderEvent_t rdrQue = new rfReaderEvent_t();
            while (comID != -1) {
                UInt16 i = 0;
                while (i < 100) {
                    if (rfPendingAckQue[i].pending) {
                        /* This located outside of the QUE structure is incremented 
                         * every second. In the structure is the amount of time the 
                         * server is allowed to respond before this time and cause a 
                         * time-out condition. */
                        rfPendingAckQue[i].tCount++;
                        // tCount is raised once per pass, so a slot with maxTCount 3 fires on its
                        // fourth pass, after about four seconds.
                        if (rfPendingAckQue[i].tCount > rfPendingAckQue[i].maxTCount) {
                            if(rfPendingAckQue[i].tagCmd)
                                LoadTagQueStruct(i, ref tagQue);
                            else
                                LoadReaderQueStruct(i, ref rdrQue);
                            // For a broadcast that drew a response, the expiry is reported as
                            // success (eventStatus 0) and the responded, broadcast and count
                            // fields are reset. A broadcast with no response is reported as a
                            // timeout.
                            if(rfPendingAckQue[i].broadcast) {
                                if (rfPendingAckQue[i].responded) {
                                    if (rfPendingAckQue[i].tagCmd)
                                        tagQue.eventStatus = 0;
                                    else
                                        rdrQue.eventStatus = 0;
                                    rfPendingAckQue[i].responded = false;
                                    rfPendingAckQue[i].broadcast = false;
                                    rfPendingAckQue[i].tCount = 0;
                                } else {
                                    if (rfPendingAckQue[i].tagCmd) {
                                        tagQue.eventStatus = (short)FUNCTION_RETVALS.COMM_EVENT_STATUS_TIMEOUT;
                                        tagQue.errorStatus = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_TIMEOUT;
                                    } else {
                                        rdrQue.eventStatus = (short)FUNCTION_RETVALS.COMM_EVENT_STATUS_TIMEOUT;
                                        rdrQue.errorStatus = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_TIMEOUT;
                                    }
                                }
                            } else {
                                // Non-broadcast expiry is always a timeout. The addressing fields
                                // are copied again from the slot, matching what the Load call set.
                                if (rfPendingAckQue[i].tagCmd) {
                                    tagQue.eventStatus = (short)FUNCTION_RETVALS.COMM_EVENT_STATUS_TIMEOUT;
                                    tagQue.errorStatus = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_TIMEOUT;
                                    tagQue.eventType = rfPendingAckQue[i].eventType;
                                    tagQue.reader = rfPendingAckQue[i].reader;
                                    tagQue.host = rfPendingAckQue[i].host;
                                    tagQue.cmdType = rfPendingAckQue[i].cmdType;
                                    tagQue.tag.id = rfPendingAckQue[i].tagID;
                                    tagQue.tag.tagType = rfPendingAckQue[i].tagType;
                                } else {
                                    rdrQue.eventStatus = (short)FUNCTION_RETVALS.COMM_EVENT_STATUS_TIMEOUT;
                                    rdrQue.errorStatus = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_TIMEOUT;
                                    rdrQue.eventType = rfPendingAckQue[i].eventType;
                                    rdrQue.reader = rfPendingAckQue[i].reader;
                                    rdrQue.host = rfPendingAckQue[i].host;
                                }
                            }
                            
                            /* This packet ID is assign to every packet with valid response. 
                             * The PC application can utilize this ID to sequence commands 
                             * and approximate network delays and other test cases. */
                            /* Send the callback if it was registered */
                            if (rfPendingAckQue[i].tagCmd) {
                                // The packet ID copied back lets the application match this
                                // timeout to the command it sent.
                                tagQue.pktID = rfPendingAckQue[i].pktID;
                                if (tagRegistered)
                                    tagCallback(tagQue);
                            } else {
                                rdrQue.pktID = rfPendingAckQue[i].pktID;
                                if(readerRegistered)
                                    rdrCallback(rdrQue);
                            }
                            // Frees whatever reader-status slots the timed-out reader held, so
                            // SetReaderStatusQue can hand them out again.
                            if(rfPendingAckQue[i].tagCmd)
                                SetReaderStatusQue(tagQue.reader, false);
                            else
                                SetReaderStatusQue(rdrQue.reader, false);
                            // The slot is released only after the callback has run, so
                            // GetQueEmptySlot cannot reuse it while the callback is still reading
                            // its data.
                            rfPendingAckQue[i].pending = false;
                            rfPendingAckQue[i].tCount = 0;
                        }
                    }
                    i++;
                }
                // One-second pacing; it is also the time unit of tCount and maxTCount.
                Thread.Sleep(1000); /* application checks async variable every 1 second */
            }
        }
        
        #endregion Response_Q_Timer
        #region Thread

        /// <summary>
        /// Receive thread. It arms an overlapped WaitCommEvent, and when RXCHAR arrives it reads
        /// frames of the form '~', two header bytes, then a body whose length comes from the third
        /// frame byte. A frame that passes CheckCRC is passed to PacketParser.
        /// </summary>
        private void CommEventThread() {
            CommEventFlags flags = CommEventFlags.NONE;
            byte[] dataByte = new byte[255];
            int bytesRead = 0;
            // The auto-reset event gets signalled when an overlapped WaitCommEvent finishes. Its
            // handle is stored in waitOv so the driver can set it.
            AutoResetEvent o = new AutoResetEvent(false);
            rxBuffer = new byte[255];

            IntPtr pCommPort = new IntPtr(comID);
            NativeOverlapped waitOv = new NativeOverlapped();
            waitOv.EventHandle = o.SafeWaitHandle.DangerousGetHandle();
            // The OVERLAPPED blocks live in unmanaged memory for the life of the thread, because
            // the driver may write to them after the call returns. Both exit paths free them.
            IntPtr waitOverlap = Marshal.AllocHGlobal(Marshal.SizeOf(waitOv));
            IntPtr readOverlap = Marshal.AllocHGlobal(Marshal.SizeOf(overlapRead));
            // Releases OpenSerial, which blocks on threadStarted until this setup is done.
            threadStarted.Set();

            while (comID != -1) {
                // Copies waitOv back into unmanaged memory before every wait, so each wait starts
                // from a fresh OVERLAPPED.
                Marshal.StructureToPtr(waitOv, waitOverlap, false);
                if (!Convert.ToBoolean(WaitCommEvent(pCommPort, ref flags, waitOverlap))) {
                    int lastErrno = Marshal.GetLastWin32Error();
                    // A pending wait blocks here until the driver signals the event. After that
                    // the event mask in flags is examined.
                    if (lastErrno == (int)APIErrors.ERROR_IO_PENDING) {
                        o.WaitOne();
                        Thread.Sleep(0);
                    } else if (lastErrno == (int)APIErrors.ERROR_INVALID_HANDLE) {
                        // An invalid handle is taken as a closed port only if closeEvent is
                        // signalled within 1000 ms. If so, the thread resets threadStarted, frees
                        // its buffers and exits; if not, it falls through and loops again.
                        int WAIT_RETVAL = WaitForSingleObject(closeEvent, 1000);
                        if (WAIT_RETVAL == (int)APIConstants.WAIT_OBJECT_0) {
                            pCommPort = (IntPtr)(-1);
                            threadStarted.Reset();
                            Marshal.FreeHGlobal(waitOverlap);
                            Marshal.FreeHGlobal(readOverlap);
                            return;
                        }
                    }
                }

                if ((flags & CommEventFlags.ERR) != 0) {
                    CommErrorFlags btRetVal = (CommErrorFlags)0;
                    CommStat retT = new CommStat();

                    // Reading and clearing the error state is needed because, per Win32, the port
                    // stalls until ClearCommError is called after an error.
                    ClearCommError(pCommPort, ref btRetVal, retT);
                    // A break condition is folded into the BREAK flag, and the RXCHAR check below
                    // still runs.
                    if ((btRetVal & CommErrorFlags.BREAK) != 0) {
                        flags |= CommEventFlags.BREAK;
                    } else {
                        StringBuilder portError = new StringBuilder("UART Error: ", 80);
                        if ((btRetVal & CommErrorFlags.FRAME) != 0) {
                            portError = portError.Append("Framing,");
                        }
                        if ((btRetVal & CommErrorFlags.IOE) != 0) {
                            portError = portError.Append("IO,");
                        }
                        if ((btRetVal & CommErrorFlags.OVERRUN) != 0) {
                            portError = portError.Append("Overrun,");
                        }
                        if ((btRetVal & CommErrorFlags.RXOVER) != 0) {
                            portError = portError.Append("Receive Overflow,");
                        }
                        if ((btRetVal & CommErrorFlags.RXPARITY) != 0) {
                            portError = portError.Append("Parity,");
                        }
                        if ((btRetVal & CommErrorFlags.TXFULL) != 0) {
                            portError = portError.Append("Transmit Overflow,");
                        }
                        // When nothing was appended, the text stays at its prefix length, which is
                        // compared with READ_TAG here, and "Unknown" is added.
                        if (portError.Length == READ_TAG) {
                            portError = portError.Append("Unknown");
                        }

                        // Any non-break error skips the RXCHAR handling for this event and goes
                        // back to waiting.
                        continue;
                    }
                }

                if((flags & CommEventFlags.RXCHAR) != 0) {
                    do {
                        IntPtr overlapHandle;
                        overlapHandle = readOverlap;
                        Marshal.StructureToPtr(overlapRead, overlapHandle, true);

                        // Reads one byte at a time, looking for the '~' start marker. The do-while
                        // keeps reading until a read returns no bytes, which drains every byte
                        // that arrived with this event.
                        if (Convert.ToBoolean(ReadFile(pCommPort, dataByte, 1, ref bytesRead, overlapHandle))) {
                            if (Convert.ToBoolean(bytesRead == 1)) {
                                if (dataByte[0] == Convert.ToByte('~')) {
                                    // A marker always restarts assembly at rxBuffer[0], so bytes
                                    // of an earlier incomplete frame are discarded.
                                    rxBufIndex = 0;
                                    System.Array.Copy(dataByte, 0, rxBuffer, rxBufIndex, bytesRead);
                                    rxBufIndex++;

                                    if (Convert.ToBoolean(ReadFile(pCommPort, dataByte, 2, ref bytesRead, overlapHandle))) {
                                        System.Array.Copy(dataByte, 0, rxBuffer, rxBufIndex, bytesRead);
                                        rxBufIndex += 2;

                                        // Body length is the value of frame byte 2 plus 2 CRC
                                        // bytes. For example, a 5 in that byte gives 7 more bytes,
                                        // a 10-byte frame in all, with the CRC taken over the
                                        // first 8.
                                        int remainingLen = Convert.ToInt32(rxBuffer[2]) + 2;
                                        // Guards both buffers, which hold 255 bytes each. With 3
                                        // bytes already stored, any length byte above 250 is
                                        // rejected; continue jumps to the loop test, so scanning
                                        // for the next '~' goes on.
                                        if (remainingLen > dataByte.Length || rxBufIndex + remainingLen > rxBuffer.Length) {
                                            continue;
                                        }

                                        if (Convert.ToBoolean(ReadFile(pCommPort, dataByte, remainingLen, ref bytesRead, overlapHandle))) {
                                            System.Array.Copy(dataByte, 0, rxBuffer, rxBufIndex, bytesRead);
                                            rxBufIndex += bytesRead;
                                            // Only the bytes actually read count toward the
                                            // checked length, so a short read fails the CRC and
                                            // the frame is dropped.
                                            if (CheckCRC(rxBuffer, rxBufIndex)) {
                                                PacketParser(rxBuffer);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } while (bytesRead > 0);
                }
            }
            Marshal.FreeHGlobal(waitOverlap);
            Marshal.FreeHGlobal(readOverlap);
        }

        /// <summary>
        /// Returns the first pending slot whose packet ID and command both match and whose reader
        /// is 0 (any reader) or equals the given reader. Returns -1 when none of the 100 slots
        /// match.
        /// </summary>
        private int GetpktIndex(UInt16 pktID, UInt32 cmd,UInt16 reader) {
            int index = -1;
            int i = 0;
            while(i<100) {
                if (rfPendingAckQue[i].pending) {
                    if ((rfPendingAckQue[i].pktID == pktID && rfPendingAckQue[i].command == cmd)) {
                        if (rfPendingAckQue[i].reader == 0 || rfPendingAckQue[i].reader == reader) {
                            index = i;
                            break;
                        }
                    }
                }
                i++;
            }
            return index;
        }

        /// <summary>
        /// Maps a reader error byte to a library status. 1, 2, 3, 4, 5, 6 and 11 map to named
        /// codes, 190 is passed through unchanged, and any other value, such as 7, becomes
        /// COMM_RETVAL_ERROR_READER_RETURNED_ERROR.
        /// </summary>
        private Int16 GetErrorStatus(byte e) {
            Int16 retVal;
            switch (e) {
                case 1:
                    retVal = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_CRC;
                    break;
                case 2:
                    retVal = (short)FUNCTION_RETVALS.COMM_EVENT_STATUS_TIMEOUT;
                    break;
                case 3:
                    retVal = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_INVALID_PKT_LEN;
                    break;
                case 4:
                    retVal = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_INVALID_READER_ADDRESS;
                    break;
                case 5:
                    retVal = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_COMMAND_NOT_UNDERSTOOD;
                    break;
                case 6:
                    retVal = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_INVALID_TAG_LEN;
                    break;
                case 11:
                    retVal = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_INVALID_BIT_LEN;
                    break;
                case 190:
                    retVal = (short)190;
                    break;
                default:
                    retVal = (short)FUNCTION_RETVALS.COMM_RETVAL_ERROR_READER_RETURNED_ERROR;
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Matches a pending slot on tag type and tag ID alone, ignoring packet ID and command. A
        /// slot reader of 0 matches any reader.
        /// </summary>
        private int GetpktIndexCallTag(UInt32 reader, UInt32 tagID, byte tagType) {
            int index = -1;
            int i = 0;
            while (i < 100) {
                if (rfPendingAckQue[i].pending) {
                    if (rfPendingAckQue[i].tagType == tagType && rfPendingAckQue[i].tagID == tagID) {
                        if (rfPendingAckQue[i].reader == 0 || rfPendingAckQue[i].reader == reader) {
                            index = i;
                            break;
                        }
                    }
                }
                i++;
            }
            return index;
        }
        /// <summary>
        /// Matches pktID and cmd exactly. A slot tagID of 0 matches any tag, and an rLen of -1
        /// matches any stored length. The single-condition assignments above the combined test
        /// leave index at -1, so only the combined test and the reader test decide the result.
        /// </summary>
        private int GetpktIndexTag(UInt16 pktID, UInt32 cmd, UInt16 reader, UInt32 tagID, Int16 rLen) {
            int index = -1;
            int i = 0;
            while (i < 100) {
                if (rfPendingAckQue[i].pending) {
                    if (rfPendingAckQue[i].pktID == pktID)
                        index = -1;
                    if (rfPendingAckQue[i].command == cmd)
                        index = -1;
                    if (rfPendingAckQue[i].tagID == tagID)
                        index = -1;
                    if (rfPendingAckQue[i].length == rLen)
                        index = -1;
                    if (rLen == -1)
                        index = -1;
                    if (rfPendingAckQue[i].pktID == pktID && rfPendingAckQue[i].command == cmd &&
                        (rfPendingAckQue[i].tagID == tagID || rfPendingAckQue[i].tagID == 0) && (rfPendingAckQue[i].length == rLen || rLen == -1)) {
                        if (rfPendingAckQue[i].reader == 0 || rfPendingAckQue[i].reader == reader) {
                            index = i;
                            break;
                        }
                    }
                }
                i++;
            }
            return index;
        }
        #endregion Thread
        #region SendRecData
        /* SendPacket Function
         * This function uses the windows api to write a composed message to the com port.
         */
        private int SendPacket(byte[] XBuf, UInt16 len, int queIndx) {
            int bytesSent = 0;

            IntPtr pPort = new IntPtr(comID);
            IntPtr overlapHandle;

            // A fresh unmanaged copy of overlapWrite is made for each call, so writes do not share
            // an OVERLAPPED block.
            overlapHandle = Marshal.AllocHGlobal(Marshal.SizeOf(overlapWrite));
            Marshal.StructureToPtr(overlapWrite, overlapHandle, true);

            bool written = Convert.ToBoolean(WriteFile(pPort, XBuf, len, ref bytesSent, overlapHandle));
            // The block is freed when the write finished or failed outright. A pending write keeps
            // it allocated, because the driver may still use it.
            if (written || Marshal.GetLastWin32Error() != (int)APIErrors.ERROR_IO_PENDING) {
                Marshal.FreeHGlobal(overlapHandle);
            }
            if (!written) {
                return -1;
            }
            return bytesSent;
        }

        #endregion SendRecData
        #region CRC_Functions
        /* Generate_CRC 
         * This function computes the CRC for a byte bit by bit.
         */
        private void DoCRC(ref byte[] XBuf, ref ushort index) {
            // The register starts at -1, all ones in the bits Generate_CRC reads.
            int crcVal = -1;
            int i;
            for (i = 0; i < index; i++)
                crcVal = Generate_CRC(XBuf[i], crcVal);

            XBuf[index++] = Convert.ToByte((crcVal & 0x00ff) ^ 0xff);
            XBuf[index] = Convert.ToByte(((crcVal >> 8) & 0x00ff) ^ 0xff);
        }

        /// <summary>
        /// Verifies the same trailer DoCRC writes. It hashes all but the last two bytes, then
        /// compares buf[pktLen-2] with the inverted low byte and buf[pktLen-1] with the inverted
        /// high byte. Lengths of 2 or less always fail.
        /// </summary>
        private bool CheckCRC(byte[] buf, int pktLen) {
            int crcVal = -1, i;
            byte crcLo, crcHi;
            if (pktLen > 2) {
                for (i = 0; i < pktLen - 2; i++)
                    crcVal = Generate_CRC(buf[i], crcVal);

                crcLo = Convert.ToByte((crcVal & 0x00ff) ^ 0xff);
                crcHi = Convert.ToByte(((crcVal >> 8) & 0x00ff) ^ 0xff);
                if (buf[pktLen - 1] == crcHi && buf[pktLen - 2] == crcLo)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Folds one byte into a 16-bit CRC state. The low state byte is XORed with c, then shifted
        /// right eight times through two 8-bit registers (ch and i). Each time a 1 falls out of ch,
        /// i is XORed with 0x84 and ch with 0x08. Finally the old high byte is XORed into ch, and
        /// the result packs i as the high byte and ch as the low byte.
        /// </summary>
        public int Generate_CRC(byte c, int crcVal) {
            int bitCnt = 0;
            int i = 0;
            int lastCY = 0;
            int thisCY = 0;
            int ch = 0;

            ch = crcVal & 0x00ff & 0xff;
            ch = ch ^ c;
            for (bitCnt = 0; bitCnt < 8; bitCnt++) {
                // lastCY holds the bit shifted out of i on this round; it is fed into bit 7 of ch
                // below, so the two registers shift as one 16-bit chain.
                lastCY = i & 0x00ff & 0x0001 & 0xff;
                i = i & 0xff;
                i = i >> 1;
                i = i & 0x7f;

                thisCY = ch & 0x00ff & 0x0001 & 0xff;
                ch = ch & 0xff;
                ch = ch >> 1;
                ch = ch & 0x7f;

                lastCY = lastCY & 0xff;
                if (lastCY > 0) {
                    ch = ch | 0x80;
                    ch = ch & 0xff;
                }
                thisCY = thisCY & 0xff;
                if (thisCY > 0) {
                    i = i & 0xff;
                    i = i ^ 0x84;
                    ch = ch & 0xff;
                    ch = ch ^ 0x08;
                }
            }

            ch = ch ^ ((crcVal >> 8) & 0x00ff);
            ch = ch & 0xff;

            crcVal = (((i & 0xff) << 8) & 0xff00) + (ch & 0xff);
            return crcVal;
        }
        #endregion CRC_Functions
        #region Query_Functions

        /// <summary>
        /// Returns the first non-pending slot among the 100, or -1 when every slot is pending.
        /// Callers reserve the slot through ClearPendingQue, which marks it pending.
        /// </summary>
        public Int16 GetQueEmptySlot() {
            Int16 i = -1;
            Int16 index = 0;
            while (index < 100) {
                if (rfPendingAckQue[index].pending == false) {
                    i = index;
                    break;
                }
                index++;
            }
            return i;
        }

        #endregion Query_Functions
        #region PortFunctions
        /// <summary>
        /// Opens COM&lt;port&gt; as "COM&lt;n&gt;:" (port 3 gives "COM3:"), purges it, and sets
        /// 512-byte queues, the event mask, timeouts and the DCB. It then starts the event and
        /// timeout threads. Returns 0 on success or an error code from the first step that fails.
        /// </summary>
        public int OpenSerial(UInt32 port, UInt32 baud) {
            string buf = "COM";
            buf = buf + port;
            buf = buf + ":";

            int lastError = 0;
            CommStat stat = new CommStat();
            CommErrorFlags btr = 0;
            
            IntPtr hPort = CreateFile(buf, GENERIC_READ | GENERIC_WRITE, (UInt32)0, IntPtr.Zero, 
                    OPEN_EXISTING, GENERIC_WRITE, IntPtr.Zero);

            // comID is set even on failure, where it becomes -1, the value that keeps both worker
            // loops from running.
            comID = hPort.ToInt32();
            
            if (hPort.ToInt32() == -1) {
                lastError = GetLastError();
                ClearCommError(hPort, ref btr, stat);
                return (int)FUNCTION_RETVALS.COMM_RETVAL_ERROR_COMMPORT_NOT_OPEN;
            }


            // These overlapped structures and their auto-reset events are locals of this method.
            NativeOverlapped overlapRead = new NativeOverlapped();
            overlapRead.EventHandle = CreateEvent(IntPtr.Zero, false, false, null);
            NativeOverlapped overlapWrite = new NativeOverlapped();
            overlapWrite.EventHandle = CreateEvent(IntPtr.Zero, false, false, null);

            bool btRetVal = PurgeComm(hPort, 12);

            if (!SetupComm(hPort, 512, 512)) {
                lastError = GetLastError();
                CloseHandle(hPort);
                ClearCommError(hPort, ref btr, stat);
                return -109;
            }

            // ALLPC makes WaitCommEvent in CommEventThread wake on RXCHAR and ERR, the two events
            // it handles, along with the other line events.
            if (!Convert.ToBoolean(SetCommMask(hPort, CommEventFlags.ALLPC))) {
                lastError = GetLastError();
                CloseHandle(hPort);
                ClearCommError(hPort, ref btr, stat);
                return -110;
            }

            COMMTIMEOUTS retStr;         
            // retStr keeps the port's original timeouts; the InitComPort failure path writes them
            // back.
            btRetVal = GetCommTimeouts(hPort, out retStr);
            if (!Convert.ToBoolean(GetCommTimeouts(hPort, out retStr))) {
                CloseHandle(hPort);
                ClearCommError( hPort, ref btr, stat);
                return -149;
            }
            COMMTIMEOUTS timeout = new COMMTIMEOUTS();
            // Read and write totals are bounded by a fixed 1000 ms constant with no per-byte
            // multiplier.
            timeout.ReadIntervalTimeout = Int32.MaxValue;
            timeout.ReadTotalTimeoutMultiplier = 0;
            timeout.ReadTotalTimeoutConstant = 1000;
            timeout.WriteTotalTimeoutMultiplier = 0;
            timeout.WriteTotalTimeoutConstant = 1000;
            SetCommTimeouts(hPort, ref timeout);
            if (!SetCommTimeouts(hPort, ref timeout)) {
                CloseHandle(hPort);
                ClearCommError(hPort, ref btr, stat);
                return (int)FUNCTION_RETVALS.COMM_RETVAL_ERROR_TIMEOUT_SET;
            }

            int retCom = 0;
            // Any nonzero result from InitComPort is returned to the caller as is.
            if ((retCom = InitComPort(port, baud, hPort)) != 0) {
                CloseHandle(hPort);
                ClearCommError(hPort, ref btr, stat);
                SetCommTimeouts(hPort, ref retStr);
                return retCom;
            }

            eventThread = new Thread(new ThreadStart(CommEventThread));
            eventThread.Start();
            
            RQTimerThread = new Thread(new ThreadStart(AppRespQueTimer));
            RQTimerThread.Start();

            // Blocks until CommEventThread has allocated its overlapped buffers. If that thread
            // exits first on the close path, threadStarted is reset instead.
            threadStarted.WaitOne();

            return 0x00;
        }

        /// <summary>
        /// Checks that the handle answers GetCommState, then applies a fresh DCB: the given baud,
        /// binary mode, 8 data bits, no parity, one stop bit, no CTS, DSR or XON/XOFF flow control,
        /// DTR off and RTS toggling.
        /// </summary>
        public int InitComPort(UInt32 port, UInt32 baud, IntPtr hComPort) {
            DCB dcb = new DCB();
            int retval =0;

            if ((retval = GetCommState(hComPort, dcb)) == 0) {
                retval = GetLastError();
                return (int)FUNCTION_RETVALS.COMM_RETVAL_ERROR_COMMPORT_INIT;
            }

            DCB newComDevDes = new DCB();
            // Every case assigns the value it already matched, and there is no default, so any
            // baud value reaches BaudRate unchanged.
            switch (baud) {
                case 9600:
                    baud = 9600;
                    break;
                case 19200:
                    baud = 19200;
                    break;
                case 38400:
                    baud = 38400;
                    break;
                case 56000:
                    baud = 56000;
                    break;
                case 115200:
                    baud = 115200;
                    break;
            }
            newComDevDes.BaudRate = baud;
            newComDevDes.fBinary = true;
            newComDevDes.fParity = true;
            newComDevDes.fOutxCtsFlow = false; //flow control
            newComDevDes.fOutxDsrFlow = false; //dsr flow
            newComDevDes.fTXContinueOnXoff = true; /* if FALSE, detects buffer problem, XOFF but still sends */
            newComDevDes.fRtsControl = DCB.RtsControlFlags.Toggle; /* hardware half duplex */
            newComDevDes.fDtrControl = DCB.DtrControlFlags.Disable;
            newComDevDes.fDsrSensitivity = false;
            newComDevDes.fOutX = false;	/* xon/xoff flow */
            newComDevDes.fInX = false;	/* xon/xoff flow */
            newComDevDes.Parity = 0; // No Parity
            newComDevDes.StopBits = 0; // One Stop Bit
            newComDevDes.ByteSize = 8;
            newComDevDes.XonChar = 0x00;
            newComDevDes.XoffChar = 0x00;
            newComDevDes.XonLim = 100;
            newComDevDes.XoffLim = 100;
            if (!SetCommState(hComPort, newComDevDes)) {
                return (int)FUNCTION_RETVALS.COMM_RETVAL_ERROR_INIT_TIMEOUT_TABLE;
            }
            return 0x0;
        }

        /// <summary>
        /// Resets every field of a slot and marks it pending. This reserves the slot:
        /// GetQueEmptySlot will skip it, and AppRespQueTimer will start ageing it from tCount 0
        /// once a caller fills in maxTCount.
        /// </summary>
        public void ClearPendingQue(Int16 index) {
            rfPendingAckQue[index].pending = true;
            rfPendingAckQue[index].command = 0;
            rfPendingAckQue[index].reader = 0;
            rfPendingAckQue[index].host = 0;
            rfPendingAckQue[index].repeater = 0;
            rfPendingAckQue[index].relay = 0;
            rfPendingAckQue[index].fGenerator = 0;
            rfPendingAckQue[index].eventType = 0;
            rfPendingAckQue[index].cmdType = 0;
            rfPendingAckQue[index].pktID = 0;
            rfPendingAckQue[index].tagID = 0;
            rfPendingAckQue[index].tagType = 0;
            rfPendingAckQue[index].tCount = 0;
            rfPendingAckQue[index].maxTCount = 0;
            rfPendingAckQue[index].txPktSlot = 0;
            rfPendingAckQue[index].tBytesRead = 0;
            rfPendingAckQue[index].tBytesSent = 0;
            rfPendingAckQue[index].length = 0;
            rfPendingAckQue[index].startAddr = 0;
            rfPendingAckQue[index].maxDataLen = 0;
            rfPendingAckQue[index].broadcast = false;
            rfPendingAckQue[index].responded = false;
            rfPendingAckQue[index].tagCmd = false;
            rfPendingAckQue[index].freeDataMem = false;
            rfPendingAckQue[index].timedOut = false;
            // Clears 32 data bytes, so each slot's data array must hold at least 32.
            for (int i = 0; i < 32; i++)
                rfPendingAckQue[index].data[i] = 0x00;
        }

        private UInt32 GetEventType(UInt16 index) {
            return rfPendingAckQue[index].eventType;
        }
        #endregion PortFunctions

        /// <summary>
        /// Maps a range value to its position in the ascending list 2, 3, 4, 5, 6, 7, 8, 10, 15,
        /// 20, 40, 60, 80, 100, 150, 200. For example, 15 gives 8. Values not in the list fall back
        /// to 0, the same index as 2.
        /// </summary>
        public byte GetRangeIndex( byte range) {
            byte retVal = 0;
            switch (range) {
                case 2:
                    retVal = 0;
                    break;
                case 3:
                    retVal = 1;
                    break;
                case 4:
                    retVal = 2;
                    break;
                case 5:
                    retVal = 3;
                    break;
                case 6:
                    retVal = 4;
                    break;
                case 7:
                    retVal = 5;
                    break;
                case 8:
                    retVal = 6;
                    break;
                case 10:
                    retVal = 7;
                    break;
                case 15:
                    retVal = 8;
                    break;
                case 20:
                    retVal = 9;
                    break;
                case 40:
                    retVal = 10;
                    break;
                case 60:
                    retVal = 11;
                    break;
                case 80:
                    retVal = 12;
                    break;
                case 100:
                    retVal = 13;
                    break;
                case 150:
                    retVal = 14;
                    break;
                case 200:
                    retVal = 15;
                    break;
            }
            return retVal;
        }

        private bool IsValidIPAddress(string ipAddr) {
            string pattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            Regex IPregex = new Regex(pattern, RegexOptions.ExplicitCapture | RegexOptions.Singleline);
            return IPregex.IsMatch(ipAddr);
        }
        #endregion Subroutine
    }
}
