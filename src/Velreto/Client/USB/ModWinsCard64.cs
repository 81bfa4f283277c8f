/*
 * Mirrors the 32-bit PC/SC class for a process where native handles and DWORD/LONG values are 64
 * bits wide, so the structs and native signatures use long. Wrappers keep int counters on the
 * public side for ListReaders, GetStatusChange and Connect. They copy each counter into a long,
 * call the native entry, then narrow the result back. Unlike the 32-bit class, SCardTransmit takes
 * whole byte arrays. Error text comes from ModWinsCard.
 */
using System;
using System.Runtime.InteropServices;

namespace Velreto.Client.USB
{
    /// <summary>
    /// PC/SC smart card calls for a 64-bit process, against the PC/SC library (libpcsclite,
    /// Debian package libpcsclite1). There the handles and the DWORD/LONG values are 64 bits wide;
    /// the counters SmartCardClass passes as int are widened here around the native call.
    /// </summary>
    public class ModWinsCard64
    {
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

        [StructLayout(LayoutKind.Sequential)]
        public struct SCARD_IO_REQUEST
        {
            /// <summary>
            /// Two 64-bit fields make this header 16 bytes, matching the native layout on this
            /// platform.
            /// </summary>
            public long dwProtocol;
            public long cbPciLength;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SCARD_READERSTATE
        {
            public string RdrName;
            public IntPtr UserData;
            public long RdrCurrentState;
            public long RdrEventState;
            public long ATRLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] ATRValue;
        }

        [DllImport(PCSC, EntryPoint = "SCardEstablishContext")]
        static extern int NativeEstablishContext(long dwScope, IntPtr pvReserved1, IntPtr pvReserved2, ref long phContext);

        [DllImport(PCSC, EntryPoint = "SCardReleaseContext")]
        public static extern int SCardReleaseContext(long hContext);

        /// <summary>
        /// This native entry is private; the public wrapper below gives callers an int length.
        /// </summary>
        [DllImport(PCSC, EntryPoint = "SCardListReaders")]
        static extern int NativeListReaders(long hContext, string mszGroups, byte[] mszReaders, ref long pcchReaders);

        [DllImport(PCSC, EntryPoint = "SCardGetStatusChange")]
        static extern int NativeGetStatusChange(long hContext, long dwTimeout, [In, Out] SCARD_READERSTATE[] rgReaderStates, long cReaders);

        [DllImport(PCSC, EntryPoint = "SCardConnect")]
        static extern int NativeConnect(long hContext, string szReader, long dwShareMode, long dwPreferredProtocols, ref long phCard, ref long pdwActiveProtocol);

        [DllImport(PCSC, EntryPoint = "SCardDisconnect")]
        public static extern int SCardDisconnect(long hCard, long dwDisposition);

        /// <summary>
        /// byte[] is marshalled as a pointer to its first element, so cbSendLength must not exceed
        /// the send array's length.
        /// </summary>
        [DllImport(PCSC, EntryPoint = "SCardTransmit")]
        public static extern int SCardTransmit(long hCard, ref SCARD_IO_REQUEST pioSendPci, byte[] pbSendBuffer, long cbSendLength, ref SCARD_IO_REQUEST pioRecvPci, byte[] pbRecvBuffer, ref long pcbRecvLength);

        /// <summary>
        /// dwScope is widened to long implicitly; the reserved ints are ignored and null pointers
        /// are passed.
        /// </summary>
        public static int SCardEstablishContext(int dwScope, int pvReserved1, int pvReserved2, ref long phContext)
        {
            return NativeEstablishContext(dwScope, IntPtr.Zero, IntPtr.Zero, ref phContext);
        }

        public static int SCardListReaders(long hContext, string mszGroups, byte[] mszReaders, ref int pcchReaders)
        {
            // The int length is widened for the native call and narrowed back afterwards; for
            // example 12 goes in and a returned 40 becomes 40.
            long lngChars = pcchReaders;
            int intRet = NativeListReaders(hContext, mszGroups, mszReaders, ref lngChars);
            pcchReaders = (int)lngChars;
            return intRet;
        }

        /// <summary>
        /// The context stays a long, while the timeout and count are widened from int; the count is
        /// expected to be 1 for the single state.
        /// </summary>
        public static int SCardGetStatusChange(long hContext, int dwTimeout, ref SCARD_READERSTATE rgReaderState, int cReaders)
        {
            SCARD_READERSTATE[] arrStates = new SCARD_READERSTATE[] { rgReaderState };
            int intRet = NativeGetStatusChange(hContext, dwTimeout, arrStates, cReaders);
            rgReaderState = arrStates[0];
            // The state seen now is the one the next call waits to change from.
            rgReaderState.RdrCurrentState = rgReaderState.RdrEventState;
            return intRet;
        }

        /// <summary>
        /// The card handle is written as a long, while the active protocol is narrowed back to the
        /// int that callers hold.
        /// </summary>
        public static int SCardConnect(long hContext, string szReader, int dwShareMode, int dwPreferredProtocols, ref long phCard, ref int pdwActiveProtocol)
        {
            long lngProtocol = pdwActiveProtocol;
            int intRet = NativeConnect(hContext, szReader, dwShareMode, dwPreferredProtocols, ref phCard, ref lngProtocol);
            pdwActiveProtocol = (int)lngProtocol;
            return intRet;
        }

        public static string GetScardErrMsg(int ReturnCode)
        {
            return ModWinsCard.GetScardErrMsg(ReturnCode);
        }
    }
}
