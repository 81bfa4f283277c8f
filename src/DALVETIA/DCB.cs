/*
 * Mirrors the native serial control block field for field in sequential layout, so it can be
 * passed to the Win32 comm state calls. The packed one-bit and two-bit flags of the native
 * structure live in Flags. Each boolean or enum property reads and writes its own bit range
 * through GetBits and SetBits, and those helpers leave every other bit of Flags as it was.
 */
using System;
using System.Runtime.InteropServices;

namespace DALVETIA
{
    /// <summary>
    /// The Win32 serial port control block that GetCommState/SetCommState read and write. The
    /// one-bit and two-bit flags of the native structure share one 32-bit word (Flags); the
    /// properties below set and read their bits.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DCB
    {
        public enum DtrControlFlags : uint { Disable = 0, Enable = 1, Handshake = 2 }
        public enum RtsControlFlags : uint { Disable = 0, Enable = 1, Handshake = 2, Toggle = 3 }

        /// <summary>
        /// Filled with the marshalled size of this class, so the native side sees the structure
        /// length it expects.
        /// </summary>
        public uint DCBlength = (uint)Marshal.SizeOf(typeof(DCB));
        public uint BaudRate;
        public uint Flags;
        public ushort wReserved;
        public ushort XonLim;
        public ushort XoffLim;
        public byte ByteSize;
        public byte Parity;
        public byte StopBits;
        public byte XonChar;
        public byte XoffChar;
        public byte ErrorChar;
        public byte EofChar;
        public byte EvtChar;
        public ushort wReserved1;

        /// <summary>
        /// Shifts the field down to bit 0 and masks it off. With Flags 0x1021, fRtsControl reads
        /// (0x1021 &gt;&gt; 12) &amp; 3 = 1, which is Enable.
        /// </summary>
        private uint GetBits(int shift, uint mask) { return (Flags >> shift) & mask; }
        /// <summary>
        /// Clears the field's bits, then ORs in the masked value. A value wider than the mask is
        /// cut down: value 5 with mask 3 stores 1.
        /// </summary>
        private void SetBits(int shift, uint mask, uint value) { Flags = (Flags & ~(mask << shift)) | ((value & mask) << shift); }

        public bool fBinary { get { return GetBits(0, 1) == 1; } set { SetBits(0, 1, value ? 1u : 0u); } }
        public bool fParity { get { return GetBits(1, 1) == 1; } set { SetBits(1, 1, value ? 1u : 0u); } }
        public bool fOutxCtsFlow { get { return GetBits(2, 1) == 1; } set { SetBits(2, 1, value ? 1u : 0u); } }
        public bool fOutxDsrFlow { get { return GetBits(3, 1) == 1; } set { SetBits(3, 1, value ? 1u : 0u); } }
        /// <summary>
        /// Mask 3 at shift 4 covers bits 4 and 5, so DTR control takes two bits and fDsrSensitivity
        /// starts at bit 6.
        /// </summary>
        public DtrControlFlags fDtrControl { get { return (DtrControlFlags)GetBits(4, 3); } set { SetBits(4, 3, (uint)value); } }
        public bool fDsrSensitivity { get { return GetBits(6, 1) == 1; } set { SetBits(6, 1, value ? 1u : 0u); } }
        public bool fTXContinueOnXoff { get { return GetBits(7, 1) == 1; } set { SetBits(7, 1, value ? 1u : 0u); } }
        public bool fOutX { get { return GetBits(8, 1) == 1; } set { SetBits(8, 1, value ? 1u : 0u); } }
        public bool fInX { get { return GetBits(9, 1) == 1; } set { SetBits(9, 1, value ? 1u : 0u); } }
        /// <summary>
        /// Bits 10 and 11 have no property here and keep whatever value Flags already holds.
        /// </summary>
        public RtsControlFlags fRtsControl { get { return (RtsControlFlags)GetBits(12, 3); } set { SetBits(12, 3, (uint)value); } }
    }
}
