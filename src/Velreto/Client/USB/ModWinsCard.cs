/*
 * Declares the PC/SC calls for a process where native handles and counters are 32 bits wide, plus
 * small wrappers that adapt them for callers. The handles chain the calls together: a context from
 * SCardEstablishContext is needed by SCardListReaders, SCardGetStatusChange and SCardConnect, and
 * the card handle from SCardConnect is needed by SCardTransmit and SCardDisconnect. The two
 * wrappers hide pointer arguments and the array form of the status call. GetScardErrMsg turns
 * return codes into text and is shared with the 64-bit class.
 */
using System;
using System.Runtime.InteropServices;

namespace Velreto.Client.USB
{
    /// <summary>
    /// PC/SC smart card calls for a 32-bit process, against the PC/SC library (libpcsclite,
    /// Debian package libpcsclite1), where handles and DWORD/LONG values are 32 bits wide.
    /// </summary>
    public class ModWinsCard
    {
        /// <summary>
        /// The runtime's native loader resolves this library name, and both smart card classes bind
        /// to the same one.
        /// </summary>
        const string PCSC = "libpcsclite.so.1";

        public const int SCARD_S_SUCCESS = 0;
        public const int SCARD_SCOPE_USER = 0;
        public const int SCARD_SHARE_SHARED = 2;
        public const int SCARD_PROTOCOL_T0 = 1;
        public const int SCARD_UNPOWER_CARD = 2;
        public const int SCARD_STATE_PRESENT = 0x20;

        public enum APDUCommands : byte
        {
            SELECT_FILE = 0xA4,
            READ_RECORDS = 0xB2,
            ADD_RECORD = 0xE2,
            SET_RECORD = 0xDC
        }

        /// <summary>
        /// Holds the five header bytes of an ISO 7816 command (class, instruction, two parameters,
        /// length) with its data; the APDUCommands values fit bINS.
        /// </summary>
        public struct APDURec
        {
            public byte bCLA;
            public byte bINS;
            public byte bP1;
            public byte bP2;
            public byte bP3;
            public byte[] Data;
            public bool IsSend;
        }

        /// <summary>
        /// Sequential layout with two 32-bit fields matches the native protocol control header; it
        /// is passed by reference to SCardTransmit for both directions.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SCARD_IO_REQUEST
        {
            public int dwProtocol;
            public int cbPciLength;
        }

        /// <summary>
        /// RdrName is marshalled as an ANSI string pointer, and ATRValue as a 33-byte inline buffer
        /// that is copied back after the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SCARD_READERSTATE
        {
            public string RdrName;
            public IntPtr UserData;
            public int RdrCurrentState;
            public int RdrEventState;
            public int ATRLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] ATRValue;
        }

        /// <summary>
        /// The native entry takes pointers for the reserved arguments, so it stays private behind
        /// the int-taking wrapper below.
        /// </summary>
        [DllImport(PCSC, EntryPoint = "SCardEstablishContext")]
        static extern int NativeEstablishContext(int dwScope, IntPtr pvReserved1, IntPtr pvReserved2, ref int phContext);

        [DllImport(PCSC)]
        public static extern int SCardReleaseContext(int hContext);

        /// <summary>
        /// mszReaders receives a multi-string: names each ended by a null, with one extra null at
        /// the end. pcchReaders goes in as the buffer size and comes back as the length used.
        /// </summary>
        [DllImport(PCSC)]
        public static extern int SCardListReaders(int hContext, string mszGroups, byte[] mszReaders, ref int pcchReaders);

        /// <summary>
        /// [In, Out] makes the marshaller copy the array elements back after the call, which is how
        /// the event state and ATR reach managed code.
        /// </summary>
        [DllImport(PCSC, EntryPoint = "SCardGetStatusChange")]
        static extern int NativeGetStatusChange(int hContext, int dwTimeout, [In, Out] SCARD_READERSTATE[] rgReaderStates, int cReaders);

        [DllImport(PCSC)]
        public static extern int SCardConnect(int hContext, string szReader, int dwShareMode, int dwPreferredProtocols, ref int phCard, ref int pdwActiveProtocol);

        [DllImport(PCSC)]
        public static extern int SCardDisconnect(int hCard, int dwDisposition);

        /// <summary>
        /// Buffers are passed as a reference to their first byte, so callers pass element zero of
        /// an array. pcbRecvLength goes in as the buffer size and comes back as the count received.
        /// </summary>
        [DllImport(PCSC)]
        public static extern int SCardTransmit(int hCard, ref SCARD_IO_REQUEST pioSendPci, ref byte pbSendBuffer, int cbSendLength, ref SCARD_IO_REQUEST pioRecvPci, ref byte pbRecvBuffer, ref int pcbRecvLength);

        /// <summary>
        /// The two int reserved arguments are ignored; null pointers are always passed instead.
        /// </summary>
        public static int SCardEstablishContext(int dwScope, int pvReserved1, int pvReserved2, ref int phContext)
        {
            return NativeEstablishContext(dwScope, IntPtr.Zero, IntPtr.Zero, ref phContext);
        }

        /// <summary>
        /// The one state is placed in a one-element array, so the count passed is expected to be 1.
        /// </summary>
        public static int SCardGetStatusChange(int hContext, int dwTimeout, ref SCARD_READERSTATE rgReaderState, int cReaders)
        {
            SCARD_READERSTATE[] arrStates = new SCARD_READERSTATE[] { rgReaderState };
            int intRet = NativeGetStatusChange(hContext, dwTimeout, arrStates, cReaders);
            // A struct copied into an array does not update the caller's variable, so the element
            // must be copied back.
            rgReaderState = arrStates[0];
            // The state seen now is the one the next call waits to change from.
            rgReaderState.RdrCurrentState = rgReaderState.RdrEventState;
            return intRet;
        }

        /// <summary>Text for a PC/SC return code (the codes the PC/SC library reports).</summary>
        public static string GetScardErrMsg(int ReturnCode)
        {
            // The cast to uint lets the hex labels above int.MaxValue match; for example
            // -2146435070 becomes 0x80100002.
            switch ((uint)ReturnCode)
            {
                case 0x00000000: return "No error.";
                case 0x80100002: return "The action was cancelled.";
                case 0x80100003: return "The supplied handle was invalid.";
                case 0x80100004: return "One or more of the supplied parameters could not be properly interpreted.";
                case 0x80100006: return "Not enough memory available to complete this command.";
                case 0x80100008: return "The data buffer to receive returned data is too small.";
                case 0x80100009: return "The specified reader name is not recognized.";
                case 0x8010000A: return "The user-specified timeout value has expired.";
                case 0x8010000B: return "The smart card cannot be accessed because of other connections outstanding.";
                case 0x8010000C: return "The operation requires a smart card, but no smart card is currently in the device.";
                case 0x8010000F: return "The requested protocols are incompatible with the protocol currently in use with the smart card.";
                case 0x80100017: return "The specified reader is not currently available for use.";
                case 0x8010001D: return "The smart card resource manager is not running.";
                case 0x8010002E: return "Cannot find a smart card reader.";
                case 0x80100069: return "The smart card has been removed.";
                // Unknown codes are shown as eight hex digits, for example "Smart card error
                // 0x8010001E.".
                default: return "Smart card error 0x" + ((uint)ReturnCode).ToString("X8") + ".";
            }
        }
    }
}
