/*
 * Builds one outgoing reader command frame in a caller-supplied byte buffer, choosing the layout
 * from the command code in cmd and the addressing mode in cmdType. Each frame starts with 0x7e,
 * then a command byte, then, in most layouts, a count of the bytes that follow it. After that come
 * address bytes, command-specific payload, and a trailing packet id. Every path then hands the
 * buffer and length to DoCRC and adds one to the length. The int result is 0 on success, or a
 * negative code for an unknown command or addressing mode.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;

using DALVETIA;

namespace DALVETIA
{
    public partial class APINetClass : DALVETIA.APIConsts
    {
        /// <summary>
        /// Writes into XBuf from index 0 and reports the frame size through len, so XBuf must
        /// already be large enough. The widest layout here, cmd 150 with a two-byte reader address,
        /// writes up to index 21, so this method alone needs at least 22 bytes. Each UInt16 address
        /// and pktID is cast to byte on write, so only its low 8 bits go on the wire unless a
        /// branch splits it explicitly. data1, data2, data3 and smartFGenData mean different things
        /// per cmd; see each case.
        /// </summary>
        private int BuildRdrPacket(uint cmd, UInt16 hostAddr, UInt16 readerAddr, UInt16 repeaterAddr, UInt16 relayAddr, UInt16 cmdType, UInt16 pktID, ref byte[] XBuf, ref UInt16 len, rfSmartFGen_t smartFGenData,byte data1, UInt16 data2, uint data3)
        {
            // Stays 0 unless a case rejects its input: -104 for an unrecognised cmdType under cmd
            // 1–5 and 15, and -102 for an unrecognised cmd.
            int result = 0;
            // Option byte assembled only by cmd 17 from data1, relayAddr and data2.
            byte parmsByte = 0;
            // Option byte assembled only by SET_RDR_FS from data2, data1 and relayAddr; it stays 0
            // when data2 is outside 1–4.
            byte fsByte = 0;
            // Write cursor for the variable-length layouts. It is set to the first free slot after
            // the address bytes, advanced after each payload byte, and in cmds 149–153 it finally
            // equals the frame length.
            int index = 0;
            // Most cases follow one pattern. Index 2 holds the number of bytes from index 3 to the
            // last byte written. Index 3 is a marker that picks the reader-address width:
            // CONFIG_READER means a two-byte big-endian address, and CALL_TAG means a single byte.
            switch (cmd)
            {
                case POWER_UP:
                    XBuf[0] = 0x7e;
                    XBuf[1] = POWER_UP;
                    // Sets the top bit of the command byte, so this frame's command byte differs
                    // from the plain POWER_UP value used by no other case.
                    XBuf[1] = (byte)(XBuf[1] | 0x80);
                    // A data1 of 0xff selects a form with fixed marker 8 in place of the
                    // reader-address marker. repeaterAddr sits where a reader address would, and
                    // no reader address is sent.
                    if (data1 == 0xff)
                    {
                        // 4 counts indexes 3 through 6, which gives a total length of 7.
                        XBuf[2] = 4;
                        XBuf[3] = 8;
                        XBuf[4] = (byte)hostAddr;
                        XBuf[5] = (byte)repeaterAddr;
                        XBuf[6] = (byte)pktID;
                        len = 7;
                    }
                    else if (readerAddr > 0xff)
                    {
                        // A reader address above 0xff needs two bytes, so the count grows from 4
                        // to 5 and every later byte moves one slot right.
                        XBuf[2] = 5;
                        XBuf[3] = (byte)CONFIG_READER;
                        XBuf[4] = (byte)hostAddr;
                        XBuf[5] = (byte)(readerAddr >> 8);
                        XBuf[6] = (byte)(readerAddr & 0xff);
                        // This form ends with the constant 0xaf instead of pktID, and so does the
                        // one-byte form below.
                        XBuf[7] = 0xaf;
                        len = 8;
                    }
                    else if (readerAddr > 0)
                    {
                        XBuf[2] = 4;
                        XBuf[3] = (byte)CALL_TAG;
                        XBuf[4] = (byte)hostAddr;
                        XBuf[5] = (byte)readerAddr;
                        XBuf[6] = 0xaf;
                        len = 7;
                    }
                    // When readerAddr is 0 and data1 is not 0xff, none of the branches match. Only
                    // the first two bytes are written, and len keeps whatever value the caller
                    // passed in.
                    break;

                case 1:
                    // cmdType 550 addresses a specific reader. cmdType 552 writes 0 in the
                    // reader-address slot and always uses the one-byte CALL_TAG form, whatever
                    // readerAddr holds.
                    switch (cmdType)
                    {
                        case 550:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 1;
                            // Example: readerAddr 0x0123 gives bytes 7e 01 05 CONFIG_READER host
                            // 01 23 pktID with len 8. readerAddr 0x23 gives 7e 01 04 CALL_TAG host
                            // 23 pktID with len 7.
                            if (readerAddr > 0xff)
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            else
                            {
                                XBuf[2] = 4;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = (byte)pktID;
                                len = 7;
                            }
                            break;
                        // Same frame as the one-byte 550 form but with reader byte 0, so
                        // readerAddr is ignored here.
                        case 552:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 1;
                            XBuf[2] = 4;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            XBuf[6] = (byte)pktID;
                            len = 7;
                            break;
                        default:
                            // Leaves XBuf untouched apart from earlier cases and leaves len
                            // unchanged. DoCRC is still called below.
                            result = -104;
                            break;
                    }
                    break;
                case 2:
                    // Commands 2 and 3 add relayAddr after the reader address, so each of their
                    // forms is one byte longer than the matching form for command 1.
                    switch (cmdType)
                    {
                        case 550:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 2;
                            if (readerAddr > 0xff)
                            {
                                // Count 6 covers marker, host, two reader-address bytes, relay and
                                // pktID at indexes 3–8, for a total of 9.
                                XBuf[2] = 6;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = (byte)relayAddr;
                                XBuf[8] = (byte)pktID;
                                len = 9;
                            }
                            else
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = (byte)relayAddr;
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            break;
                        case 552:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 2;
                            XBuf[2] = 5;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            // The zero reader byte keeps the relay byte at index 6, the same place
                            // it occupies in the one-byte 550 form.
                            XBuf[5] = 0;
                            XBuf[6] = (byte)relayAddr;
                            XBuf[7] = (byte)pktID;
                            len = 8;
                            break;
                        default:
                            result = -104;
                            break;
                    }
                    break;
                case 3:
                    switch (cmdType)
                    {
                        case 550:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 3;
                            if (readerAddr > 0xff)
                            {
                                XBuf[2] = 6;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = (byte)relayAddr;
                                XBuf[8] = (byte)pktID;
                                len = 9;
                            }
                            else
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = (byte)relayAddr;
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            break;
                        case 552:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 3;
                            XBuf[2] = 5;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            XBuf[6] = (byte)relayAddr;
                            XBuf[7] = (byte)pktID;
                            len = 8;
                            break;
                        default:
                            result = -104;
                            break;
                    }
                    break;
                case 4:
                    // Commands 4, 5 and 15 use exactly the same layout as command 1 and differ
                    // only in the command byte.
                    switch (cmdType)
                    {
                        case 550:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 4;
                            if (readerAddr > 0xff)
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            else
                            {
                                XBuf[2] = 4;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = (byte)pktID;
                                len = 7;
                            }
                            break;
                        case 552:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 4;
                            XBuf[2] = 4;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            XBuf[6] = (byte)pktID;
                            len = 7;
                            break;
                        default:
                            result = -104;
                            break;
                    }
                    break;
                case 5:
                    switch (cmdType)
                    {
                        case 550:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 5;
                            if (readerAddr > 0xff)
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            else
                            {
                                XBuf[2] = 4;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = (byte)pktID;
                                len = 7;
                            }
                            break;
                        case 552:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 5;
                            XBuf[2] = 4;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            XBuf[6] = (byte)pktID;
                            len = 7;
                            break;
                        default:
                            result = -104;
                            break;
                    }
                    break;
                case 15:
                    switch (cmdType)
                    {
                        case 550:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 15;
                            if (readerAddr > 0xff)
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            else
                            {
                                XBuf[2] = 4;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = (byte)pktID;
                                len = 7;
                            }
                            break;
                        case 552:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 15;
                            XBuf[2] = 4;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            XBuf[6] = (byte)pktID;
                            len = 7;
                            break;
                        default:
                            result = -104;
                            break;
                    }
                    break;
                // cmd 154 is sent with command byte 33, the same code as case 33. In the 550 forms
                // the frame is told apart only by the constant 0xf1 in the last slot where pktID
                // would go.
                case 154:
                    switch (cmdType)
                    {
                        case 550:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 33;
                            if (readerAddr > 0xff)
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = 0xf1;
                                len = 8;
                            }
                            else
                            {
                                XBuf[2] = 4;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = 0xf1;
                                len = 7;
                            }
                            break;
                        case 552:
                            XBuf[0] = 0x7e;
                            XBuf[1] = 33;
                            XBuf[2] = 4;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            // Unlike the 550 forms of this case, the 552 form ends with pktID
                            // rather than 0xf1.
                            XBuf[6] = (byte)pktID;
                            len = 7;
                            break;
                    }
                    break;
                case 33:
                    // Only a pktID of 0xf8 produces the addressed 550/552 layouts. In them 0xf8
                    // occupies the final slot, so the frame matches the cmd 154 layout except for
                    // that trailing byte.
                    if (pktID == 0xf8)
                    {
                        switch (cmdType)
                        {
                            case 550:
                                XBuf[0] = 0x7e;
                                XBuf[1] = 33;
                                if (readerAddr > 0xff)
                                {
                                    XBuf[2] = 5;
                                    XBuf[3] = (byte)CONFIG_READER;
                                    XBuf[4] = (byte)hostAddr;
                                    XBuf[5] = (byte)(readerAddr >> 8);
                                    XBuf[6] = (byte)(readerAddr & 0xff);
                                    XBuf[7] = 0xf8;
                                    len = 8;
                                }
                                else
                                {
                                    XBuf[2] = 4;
                                    XBuf[3] = (byte)CALL_TAG;
                                    XBuf[4] = (byte)hostAddr;
                                    XBuf[5] = (byte)readerAddr;
                                    XBuf[6] = 0xf8;
                                    len = 7;
                                }
                                break;
                            case 552:
                                XBuf[0] = 0x7e;
                                XBuf[1] = 33;
                                XBuf[2] = 4;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = 0;
                                XBuf[6] = (byte)pktID;
                                len = 7;
                                break;
                        }
                    }
                    else
                    {
                        // Any other pktID builds the same fixed shape as the POWER_UP data1 ==
                        // 0xff form: marker 8, then host, then relayAddr where a reader address
                        // would go. No reader address and no cmdType check are involved.
                        XBuf[0] = 0x7e;
                        XBuf[1] = 33;
                        XBuf[2] = 4;
                        XBuf[3] = 8;
                        XBuf[4] = (byte)hostAddr;
                        XBuf[5] = (byte)relayAddr;
                        XBuf[6] = (byte)pktID;
                        len = 7;
                    }
                    break;
                case SET_RDR_FS:
                    XBuf[0] = 0x7e;
                    // No top bit is added here, unlike POWER_UP.
                    XBuf[1] = SET_RDR_FS;
                    // Maps the mode in data2 to a single setting byte. Modes 4 and 3 are
                    // constants, mode 2 depends only on whether relayAddr is nonzero, and mode 1
                    // carries a caller value from data1.
                    if (data2 == 4)
                    {
                        fsByte = 0x5f;
                    }
                    else if (data2 == 3)
                    {
                        fsByte = 0x9f;
                    }
                    else if (data2 == 2)
                    {
                        // Convert.ToBoolean on an integer is true for any nonzero value, so any
                        // nonzero relayAddr picks 0xff here and the 0xe0 offset in mode 1.
                        if (Convert.ToBoolean(relayAddr))
                        {
                            fsByte = 0xff;
                        }
                        else
                        {
                            fsByte = 0xdf;
                        }
                    }
                    else if (data2 == 1)
                    {
                        // Example: data1 = 5 with nonzero relayAddr gives 5 + 0xe0 = 0xe5, and
                        // with relayAddr 0 gives 5 + 0xc0 = 0xc5. The sum is cast to byte, so a
                        // data1 above 0x1f (or 0x3f for the 0xc0 offset) carries into higher bits
                        // or wraps past 0xff.
                        fsByte = data1;
                        if (Convert.ToBoolean(relayAddr))
                        {
                            fsByte = (byte)(fsByte + 0xe0);
                        }
                        else
                        {
                            fsByte = (byte)(fsByte + 0xc0);
                        }
                    }
                    switch (cmdType)
                    {
                        case 550:
                            if (readerAddr > 0xff)
                            {
                                // The setting byte sits between the reader address and pktID,
                                // which makes the count one larger than a bare addressed frame.
                                XBuf[2] = 6;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = fsByte;
                                XBuf[8] = (byte)pktID;
                                len = 9;
                            }
                            else
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = fsByte;
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            break;
                        case 552:
                            // Indexes 0 and 1 were already written before this switch, so the 552
                            // form only fills the rest.
                            XBuf[2] = 5;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            XBuf[6] = fsByte;
                            XBuf[7] = (byte)pktID;
                            len = 8;
                            break;
                    }
                    break;
                case 13:
                    XBuf[0] = 0x7e;
                    // cmd 13 is sent with the command byte taken from the GET_READER_VERSION
                    // constant rather than the literal 13.
                    XBuf[1] = GET_READER_VERSION;
                    switch (cmdType)
                    {
                        case 550:
                            if (readerAddr > 0xff)
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                XBuf[7] = (byte)pktID;
                                len = 8;
                            }
                            else
                            {
                                XBuf[2] = 4;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                XBuf[6] = (byte)pktID;
                                len = 7;
                            }
                            break;
                        case 552:
                            // This 552 form drops the reader-address byte entirely rather than
                            // writing 0, so host is followed directly by pktID and the count is 3.
                            XBuf[2] = 3;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = (byte)pktID;
                            len = 6;
                            break;
                    }
                    break;
                case 17:
                    XBuf[0] = 0x7e;
                    XBuf[1] = 17;
                    switch (cmdType)
                    {
                        case 550:
                            // The condition here is the reverse of the other cases (<= 0xff
                            // first), but it selects the same one-byte and two-byte layouts.
                            if (readerAddr <= 0xff)
                            {
                                XBuf[2] = 5;
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                // index marks where the option byte goes, and len is set ahead of
                                // time to index + 2 to cover the option byte and pktID that are
                                // written after this switch.
                                index = 6;
                                len = 8;
                            }
                            else
                            {
                                XBuf[2] = 6;
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                index = 7;
                                len = 9;
                            }
                            break;
                        case 552:
                            XBuf[2] = 5;
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            XBuf[5] = 0;
                            index = 6;
                            len = 8;
                            break;
                    }
                    // A data1 of 3 forces an option byte of 0, whatever relayAddr and data2 hold.
                    if (data1 == 3)
                    {
                        parmsByte = 0;
                    }
                    else
                    {
                        // The low nibble comes from relayAddr: 3 gives 0x00, 1 gives 0x10, and any
                        // other value, including 0 and 2, gives 0x11.
                        if (relayAddr == 3)
                        {
                            parmsByte = 0;
                        }
                        else if (relayAddr == 1)
                        {
                            parmsByte = 0x10;
                        }
                        else
                        {
                            parmsByte = 0x11;
                        }
                        // The high bits come from data2: 3 adds nothing, 1 adds 0x20, and anything
                        // else adds 0x22. Example: relayAddr 1 with data2 1 gives 0x30, and
                        // relayAddr 2 with data2 2 gives 0x11 | 0x22 = 0x33.
                        if (data2 == 3)
                        {
                            parmsByte = parmsByte;
                        }
                        else if (data2 == 1)
                        {
                            parmsByte = (byte)(parmsByte | 0x20);
                        }
                        else
                        {
                            parmsByte = (byte)(parmsByte | 0x22);
                        }
                    }
                    // With index 6 the option byte lands at 6 and pktID at 7, which matches the
                    // len of 8 set above. The two-byte form puts them at 7 and 8 with len 9.
                    XBuf[index] = parmsByte;
                    index++;
                    XBuf[index] = (byte)pktID;
                    break;
                // Fixed 17-byte layout that ignores cmdType and readerAddr and sends no
                // reader-address marker. Index 2 holds CONFIG_READER and index 3 holds 8, followed
                // by host, relayAddr, a constant 0xff, and the settings packed from smartFGenData.
                case 32:
                    XBuf[0] = 0x7e;
                    XBuf[1] = 32;
                    XBuf[2] = (byte)CONFIG_READER;
                    XBuf[3] = 8;
                    XBuf[4] = (byte)hostAddr;
                    XBuf[5] = (byte)relayAddr;
                    XBuf[6] = 0xff;
                    // readerID and ID are cast to byte, so only their low 8 bits are sent in this
                    // layout. cmd 150 sends readerID as two bytes instead.
                    XBuf[7] = (byte)smartFGenData.readerID;
                    XBuf[8] = (byte)smartFGenData.ID;
                    // txTime fills the low bits. Bit 6 flags mDetectStatus and bit 7 flags
                    // mDetectActive. These are ORed in, so a txTime that already has either bit
                    // set keeps it even when the flag is false.
                    XBuf[9] = smartFGenData.txTime;
                    if (smartFGenData.mDetectStatus)
                    {
                        XBuf[9] = (byte)(XBuf[9] | 0x40);
                    }
                    if (smartFGenData.mDetectActive)
                    {
                        XBuf[9] = (byte)(XBuf[9] | 0x80);
                    }
                    XBuf[10] = smartFGenData.waitTime;
                    // waitTime shares its byte with a unit marker: wTimeType 0x51 sets bit 6, 80
                    // (0x50) sets bit 7, and any other value adds nothing.
                    if (smartFGenData.wTimeType == 0x51)
                    {
                        XBuf[10] = (byte)(XBuf[10] | 0x40);
                    }
                    else if (smartFGenData.wTimeType == 80)
                    {
                        XBuf[10] = (byte)(XBuf[10] | 0x80);
                    }
                    // tagType 1–3 goes into bits 5–6 as 0x20, 0x40 or 0x60, and any other tagType
                    // gives 0. longInterval and assignRdr then set bits 0 and 1 of the same byte.
                    if (smartFGenData.tagType == 1)
                    {
                        XBuf[11] = 0x20;
                    }
                    else if (smartFGenData.tagType == 2)
                    {
                        XBuf[11] = 0x40;
                    }
                    else if (smartFGenData.tagType == 3)
                    {
                        XBuf[11] = 0x60;
                    }
                    else
                    {
                        XBuf[11] = 0;
                    }
                    if (smartFGenData.longInterval)
                    {
                        XBuf[11] = (byte)(XBuf[11] | 1);
                    }
                    if (smartFGenData.assignRdr)
                    {
                        XBuf[11] = (byte)(XBuf[11] | 2);
                    }
                    // tagID is written most significant byte first. For example 0x12345678 becomes
                    // 12 34 56 78 at indexes 12–15.
                    XBuf[12] = (byte)(smartFGenData.tagID >> 24);
                    XBuf[13] = (byte)(smartFGenData.tagID >> 16);
                    XBuf[14] = (byte)(smartFGenData.tagID >> 8);
                    XBuf[15] = (byte)(smartFGenData.tagID & 0xff);
                    XBuf[16] = (byte)pktID;
                    // 17 covers indexes 0 through 16, which ends with pktID.
                    len = 17;
                    break;
                // cmds 149–153 all send command byte 57. They differ only in the payload that
                // follows the address, and they leave index 2 blank until the payload is done so
                // they can compute the count from the cursor.
                case 149:
                    XBuf[0] = 0x7e;
                    XBuf[1] = 57;
                    switch (cmdType)
                    {
                        case 550:
                            if (readerAddr > 0xff)
                            {
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                index = 7;
                            }
                            else
                            {
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                index = 6;
                            }
                            break;
                        case 552:
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            // This 552 form drops the reader byte, unlike the 552 forms of cmds
                            // 1–5, so the payload starts right after host at index 5.
                            index = 5;
                            break;
                    }
                    XBuf[index] = 1;
                    index++;
                    XBuf[index] = 16;
                    index++;
                    // A data1 of 1 sends 0 in this slot. Otherwise the low byte of relayAddr is
                    // sent.
                    if (data1 == 1)
                    {
                        XBuf[index] = 0;
                    }
                    else
                    {
                        XBuf[index] = (byte)relayAddr;
                    }
                    index++;
                    XBuf[index] = (byte)pktID;
                    index++;
                    // index now equals the total length, so index - 3 counts the bytes after the
                    // count field. Example with a one-byte 550 address: payload at 6–9 leaves
                    // index at 10, which gives count 7 and len 10.
                    XBuf[2] = (byte)(index - 3);
                    len = (UInt16)index;
                    break;
                case 151:
                    XBuf[0] = 0x7e;
                    XBuf[1] = 57;
                    switch (cmdType)
                    {
                        case 550:
                            if (readerAddr > 0xff)
                            {
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                index = 7;
                            }
                            else
                            {
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                index = 6;
                            }
                            break;
                        case 552:
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            index = 5;
                            break;
                    }
                    // Same frame shape as cmd 149, but the payload opens with READ_TAG and adds
                    // the bytes 64 and WRITE_TAG before pktID.
                    XBuf[index] = (byte)READ_TAG;
                    index++;
                    XBuf[index] = 16;
                    index++;
                    // When data1 is 1, data2 chooses between 0 (data2 == 1) and 0xff (any other
                    // data2). Otherwise relayAddr fills the slot, as in cmd 149.
                    if (data1 == 1)
                    {
                        if (data2 == 1)
                        {
                            XBuf[index] = 0;
                        }
                        else
                        {
                            XBuf[index] = 0xff;
                        }
                    }
                    else
                    {
                        XBuf[index] = (byte)relayAddr;
                    }
                    index++;
                    XBuf[index] = 64;
                    index++;
                    XBuf[index] = (byte)WRITE_TAG;
                    index++;
                    XBuf[index] = (byte)pktID;
                    index++;
                    // Example with the 552 form: cursor starts at 5, six payload bytes take it to
                    // 11, so the count is 8 and len is 11.
                    XBuf[2] = (byte)(index - 3);
                    len = (UInt16)index;
                    break;
                // Identical to cmd 151 except that data1 == 1 always sends 0, with no 0xff option
                // driven by data2.
                case 153:
                    XBuf[0] = 0x7e;
                    XBuf[1] = 57;
                    switch (cmdType)
                    {
                        case 550:
                            if (readerAddr > 0xff)
                            {
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                index = 7;
                            }
                            else
                            {
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                index = 6;
                            }
                            break;
                        case 552:
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            index = 5;
                            break;
                    }
                    XBuf[index] = (byte)READ_TAG;
                    index++;
                    XBuf[index] = 16;
                    index++;
                    if (data1 == 1)
                    {
                        XBuf[index] = 0;
                    }
                    else
                    {
                        XBuf[index] = (byte)relayAddr;
                    }
                    index++;
                    XBuf[index] = 64;
                    index++;
                    XBuf[index] = (byte)WRITE_TAG;
                    index++;
                    XBuf[index] = (byte)pktID;
                    index++;
                    XBuf[2] = (byte)(index - 3);
                    len = (UInt16)index;
                    break;
                case 152:
                    XBuf[0] = 0x7e;
                    XBuf[1] = 57;
                    switch (cmdType)
                    {
                        case 550:
                            if (readerAddr > 0xff)
                            {
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                index = 7;
                            }
                            else
                            {
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                index = 6;
                            }
                            break;
                        case 552:
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            index = 5;
                            break;
                    }
                    // Payload opens with WRITE_TAG and carries the constant 63, then a mode byte
                    // chosen by data2, before pktID.
                    XBuf[index] = (byte)WRITE_TAG;
                    index++;
                    XBuf[index] = 16;
                    index++;
                    // data2 is used twice here, once for this selector slot and again for the mode
                    // byte below, so data1 == 1 with data2 == 2 gives 0xff here and 0x12 below.
                    if (data1 == 1)
                    {
                        if (data2 == 1)
                        {
                            XBuf[index] = 0;
                        }
                        else
                        {
                            XBuf[index] = 0xff;
                        }
                    }
                    else
                    {
                        XBuf[index] = (byte)relayAddr;
                    }
                    index++;
                    XBuf[index] = 63;
                    index++;
                    // data2 1 sends 17 and data2 2 sends 0x12. Any other data2 builds the byte
                    // from 160 (0xa0) with optional flags.
                    if (data2 == 1)
                    {
                        XBuf[index] = 17;
                    }
                    else if (data2 == 2)
                    {
                        XBuf[index] = 0x12;
                    }
                    else
                    {
                        XBuf[index] = 160;
                        if (smartFGenData.longDistance)
                        {
                            XBuf[index] = (byte)(XBuf[index] | 0x40);
                        }
                        // data3 is ORed in as a uint and the result is cast to byte, so only its
                        // low 8 bits count. Example: data3 = 5 with longDistance set gives 0xa0 |
                        // 0x40 | 0x05 = 0xe5.
                        XBuf[index] = (byte)(XBuf[index] | data3);
                    }
                    index++;
                    XBuf[index] = (byte)pktID;
                    index++;
                    XBuf[2] = (byte)(index - 3);
                    len = (UInt16)index;
                    break;
                case 150:
                    XBuf[0] = 0x7e;
                    XBuf[1] = 57;
                    switch (cmdType)
                    {
                        case 550:
                            if (readerAddr > 0xff)
                            {
                                XBuf[3] = (byte)CONFIG_READER;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)(readerAddr >> 8);
                                XBuf[6] = (byte)(readerAddr & 0xff);
                                index = 7;
                            }
                            else
                            {
                                XBuf[3] = (byte)CALL_TAG;
                                XBuf[4] = (byte)hostAddr;
                                XBuf[5] = (byte)readerAddr;
                                index = 6;
                            }
                            break;
                        case 552:
                            XBuf[3] = (byte)CALL_TAG;
                            XBuf[4] = (byte)hostAddr;
                            index = 5;
                            break;
                    }
                    // Carries the same smartFGenData settings as cmd 32, but wrapped in the
                    // command-57 addressed frame, with readerID sent as two bytes and relayAddr
                    // sent unconditionally.
                    XBuf[index] = (byte)WRITE_TAG;
                    index++;
                    XBuf[index] = 16;
                    index++;
                    XBuf[index] = (byte)relayAddr;
                    index++;
                    XBuf[index] = 64;
                    index++;
                    XBuf[index] = (byte)smartFGenData.ID;
                    index++;
                    // Both branches write readerID high byte then low byte. For any value up to
                    // 0xffff the result is the same big-endian pair; for example 0x42 gives 00 42
                    // and 0x0142 gives 01 42.
                    if (smartFGenData.readerID > 0xff)
                    {
                        XBuf[index] = (byte)(smartFGenData.readerID >> 8);
                        index++;
                        XBuf[index] = (byte)(smartFGenData.readerID & 0xff);
                        index++;
                    }
                    else
                    {
                        XBuf[index] = 0;
                        index++;
                        XBuf[index] = (byte)smartFGenData.readerID;
                        index++;
                    }
                    // Same bit packing as the cmd 32 layout: txTime with bit 6 for mDetectStatus
                    // and bit 7 for mDetectActive.
                    XBuf[index] = smartFGenData.txTime;
                    if (smartFGenData.mDetectStatus)
                    {
                        XBuf[index] = (byte)(XBuf[index] | 0x40);
                    }
                    if (smartFGenData.mDetectActive)
                    {
                        XBuf[index] = (byte)(XBuf[index] | 0x80);
                    }
                    index++;
                    // waitTime with the wTimeType marker in bit 6 (0x51) or bit 7 (80), as in cmd
                    // 32.
                    XBuf[index] = smartFGenData.waitTime;
                    if (smartFGenData.wTimeType == 0x51)
                    {
                        XBuf[index] = (byte)(XBuf[index] | 0x40);
                    }
                    else if (smartFGenData.wTimeType == 80)
                    {
                        XBuf[index] = (byte)(XBuf[index] | 0x80);
                    }
                    index++;
                    // tagType in bits 5–6, longInterval in bit 0 and assignRdr in bit 1, as in cmd
                    // 32.
                    if (smartFGenData.tagType == 1)
                    {
                        XBuf[index] = 0x20;
                    }
                    else if (smartFGenData.tagType == 2)
                    {
                        XBuf[index] = 0x40;
                    }
                    else if (smartFGenData.tagType == 3)
                    {
                        XBuf[index] = 0x60;
                    }
                    else
                    {
                        XBuf[index] = 0;
                    }
                    if (smartFGenData.longInterval)
                    {
                        XBuf[index] = (byte)(XBuf[index] | 1);
                    }
                    if (smartFGenData.assignRdr)
                    {
                        XBuf[index] = (byte)(XBuf[index] | 2);
                    }
                    index++;
                    // Four tagID bytes, most significant first.
                    XBuf[index] = (byte)(smartFGenData.tagID >> 24);
                    index++;
                    XBuf[index] = (byte)(smartFGenData.tagID >> 16);
                    index++;
                    XBuf[index] = (byte)(smartFGenData.tagID >> 8);
                    index++;
                    XBuf[index] = (byte)(smartFGenData.tagID & 0xff);
                    index++;
                    XBuf[index] = (byte)pktID;
                    index++;
                    // Example with a one-byte 550 address: the cursor runs from 6 to 21, which
                    // gives count 18 and len 21. The two-byte address form gives count 19 and len
                    // 22.
                    XBuf[2] = (byte)(index - 3);
                    len = (UInt16)index;
                    break;
                default:
                    // An unrecognised cmd writes nothing and keeps the caller's len, but still
                    // falls through to DoCRC below.
                    result = -102;
                    break;
            }
            // Runs on every path, including the -102 and -104 results and the POWER_UP case that
            // leaves len unchanged. It receives both the buffer and the length by reference, so it
            // can change either one.
            this.DoCRC(ref XBuf, ref len);
            // The length reported to the caller is one more than the value left after DoCRC
            // returns.
            len += 1;
            // Callers must check for a negative result, because len has still been adjusted and
            // XBuf may hold a partial frame left from an earlier call.
            return result;
        }
    }
}
