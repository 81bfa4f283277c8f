/*
 * Wraps the Windows PC/SC smart card API for one reader. It opens a resource-manager context,
 * picks a reader, and watches that reader on a polling thread. When a card appears or goes away it
 * raises Inserted or Removed. Every call goes through either ModWinsCard64 or ModWinsCard, chosen
 * each time by Is64Bit, with long or int handles to match. On insertion the card is connected, two
 * files are selected and read with raw APDUs, and the results land in UserID and CardSerialNumber;
 * WriteData writes a new user number and reads it back. All helpers report through the shared
 * retcode field and share the send, receive and data buffers, so callers check retcode after each
 * step and rely on calls running one at a time.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Text;

namespace Velreto.Client.USB
{
    public class SmartCardClass
    {
        /// <summary>
        /// Lengths passed by reference to SCardTransmit on the 64-bit path. The send length is the
        /// header plus any outgoing data. The receive length starts as the room expected and is
        /// updated by the call.
        /// </summary>
        long SendBuffLen64;
        long RecvBuffLen64;
        /// <summary>
        /// The same pair of lengths as int, for the 32-bit binding.
        /// </summary>
        int SendBuffLen32;
        int RecvBuffLen32;

        /// <summary>
        /// Loop counter shared by the transmit and write helpers; ReadCardValues declares its own
        /// local of the same name instead.
        /// </summary>
        int indx;
        /// <summary>
        /// Result of the most recent PC/SC call or APDU step, where SCARD_S_SUCCESS means success.
        /// The helpers return void and leave their outcome here, so every caller reads it right
        /// after the call.
        /// </summary>
        int retcode;
        /// <summary>
        /// Receives the protocol that SCardConnect reports.
        /// </summary>
        int ActiveProtocol;

        /// <summary>
        /// True in a 64-bit process, where pointers are eight bytes; every branch between
        /// ModWinsCard64 and ModWinsCard turns on this.
        /// </summary>
        bool Is64Bit()
        {
            return (IntPtr.Size == 8);
        }
        /// <summary>
        /// Raised on the polling thread after the card values are read, so handlers that touch
        /// Windows Forms controls run off the UI thread.
        /// </summary>
        public event EventHandler Inserted;
        /// <summary>
        /// Raised on the polling thread after UserID and CardSerialNumber have been cleared.
        /// </summary>
        public event EventHandler Removed;

        /// <summary>
        /// Context handles from SCardEstablishContext; only the one matching the process bitness is
        /// set.
        /// </summary>
        int hContext32;
        long hContext64;
        /// <summary>
        /// Card handles from SCardConnect, reused by the transmit and disconnect calls.
        /// </summary>
        int hCard32;
        long hCard64;
        /// <summary>
        /// Reader state passed by reference to SCardGetStatusChange; RunPoll sets its reader name
        /// and reads the event flags back from it.
        /// </summary>
        ModWinsCard64.SCARD_READERSTATE ReaderState64 = new ModWinsCard64.SCARD_READERSTATE();
        ModWinsCard.SCARD_READERSTATE ReaderState32 = new ModWinsCard.SCARD_READERSTATE();

        /// <summary>
        /// APDU record for the 64-bit path; any select or read points its Data at the shared array
        /// field.
        /// </summary>
        ModWinsCard64.APDURec apdu64 = new ModWinsCard64.APDURec();
        /// <summary>
        /// Outgoing command bytes: five header bytes, followed by the data for send-type APDUs.
        /// </summary>
        byte[] SendBuff = new byte[262];

        ModWinsCard.APDURec apdu32 = new ModWinsCard.APDURec();
        /// <summary>
        /// Data buffer shared by select, read and write APDUs; reads copy the response plus the two
        /// trailing status bytes into it.
        /// </summary>
        byte[] array = new Byte[256];

        /// <summary>
        /// Response bytes from the last SCardTransmit; ReadCardValues parses it directly and the
        /// write helpers check its first two bytes.
        /// </summary>
        byte[] RecvBuff = new byte[262];

        /// <summary>
        /// Protocol value put into both IO request headers of every transmit.
        /// </summary>
        int Aprotocol = 0;
        /// <summary>
        /// Reader used by every connect and status call; it stays empty when no reader could be
        /// chosen.
        /// </summary>
        string ReaderName = "";
        /// <summary>
        /// Write buffer for WriteData. It is first cleared and written as a whole record, then
        /// reused to carry the digits of the user number.
        /// </summary>
        byte[] tmpArray = new Byte[56];

        /// <summary>
        /// Decimal text of the card's serial bytes, set by ReadCardValues and reset to empty by
        /// RemoveCard.
        /// </summary>
        public string CardSerialNumber = "";
        /// <summary>
        /// Number parsed from the card's user file; it stays 0 when that text does not parse.
        /// </summary>
        public int UserID = 0;
        /// <summary>
        /// Last presence seen by RunPoll; an event fires only when a new reading differs from it.
        /// </summary>
        public bool CardInserted = false;
        /// <summary>
        /// Loop flag of RunPoll. StartPolling sets it and StopPolling clears it, and the thread
        /// sees the change within about one second.
        /// </summary>
        public bool RunPollProc = false;
        /// <summary>
        /// Set when the context, the reader lookup or a status check fails; RunPoll returns at once
        /// while it is true.
        /// </summary>
        public bool bErrorMode = false;

        /// <summary>
        /// The context is built first, since listing readers and every later call need its handle.
        /// Failures show a message box rather than throw, and bErrorMode records whether the object
        /// is usable.
        /// </summary>
        public SmartCardClass(string ReaderName)
        {
            if (Is64Bit())
            {
                retcode = ModWinsCard64.SCardEstablishContext(ModWinsCard64.SCARD_SCOPE_USER, 0, 0, ref hContext64);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error establishing context for Smart Card reader. Reader Functions disabled.");
                    bErrorMode = true;
                }
            }
            else
            {
                retcode = ModWinsCard.SCardEstablishContext(ModWinsCard.SCARD_SCOPE_USER, 0, 0, ref hContext32);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error establishing context for Smart Card reader. Reader Functions disabled.");
                    bErrorMode = true;
                }

            }
            // An empty argument means take the first reader the system reports; any other value is
            // used as given without checking.
            if (ReaderName.Length == 0)
            {
                byte[] mszReaders = null;
                int Chars = 0;
                string Msg = "";
                string[] Choices = null;


                if (Is64Bit())
                {
                    // The first call passes no buffer, so the API returns only the needed size in
                    // Chars; the second call fills a buffer of that size.
                    retcode = ModWinsCard64.SCardListReaders(hContext64, null, null, ref Chars);
                    if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    {
                        MessageBox.Show("Error finding Smart Card reader list: " + ModWinsCard64.GetScardErrMsg(retcode));
                    }
                    else
                    {
                        mszReaders = new byte[Chars];
                        retcode = ModWinsCard64.SCardListReaders(hContext64, null, mszReaders, ref Chars);
                        if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                        {
                            MessageBox.Show("Error finding Smart Card reader list: " + ModWinsCard64.GetScardErrMsg(retcode));
                        }
                        else
                        {
                            // The list is a multi-string: names separated by zero bytes and ended
                            // by an extra zero. For example "Reader A\0Reader B\0\0" splits into
                            // "Reader A", "Reader B", "", "", and the first entry is kept.
                            Msg = System.Text.Encoding.ASCII.GetString(mszReaders);
                            Choices = Msg.Split(new char[] { '\x00' });
                            this.ReaderName = Choices[0];
                        }
                    }
                }
                else
                {
                    // Same two-step size-then-fill listing, on the 32-bit binding.
                    retcode = ModWinsCard.SCardListReaders(hContext32, null, null, ref Chars);
                    if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    {
                        MessageBox.Show("Error finding Smart Card reader list: " + ModWinsCard.GetScardErrMsg(retcode));
                    }
                    else
                    {
                        mszReaders = new byte[Chars];
                        retcode = ModWinsCard.SCardListReaders(hContext32, null, mszReaders, ref Chars);
                        if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                        {
                            MessageBox.Show("Error finding Smart Card reader list: " + ModWinsCard.GetScardErrMsg(retcode));
                        }
                        else
                        {
                            Msg = System.Text.Encoding.ASCII.GetString(mszReaders);
                            Choices = Msg.Split(new char[] { '\x00' });
                            this.ReaderName = Choices[0];
                        } 
                    }
                }


            }
            else
                this.ReaderName = ReaderName;

            // This check covers both an empty reader list and a failed lookup, because ReaderName
            // keeps its empty start value in either case. Errors from CleanUp are ignored.
            if(this.ReaderName.Length==0)
            {
                MessageBox.Show("No Smart Card Reader was found. Reader Functions disabled.");
                bErrorMode = true;
                try
                {
                    CleanUp();
                }
                catch { }
            }
           
        }
        /// <summary>
        /// Returns every reader name the system reports, using the same size-then-fill query as the
        /// constructor. On failure it shows a message and returns an empty list. Splitting on zero
        /// keeps the empty pieces left by the terminator, so a single reader "R\0\0" gives "R", "",
        /// "".
        /// </summary>
        public System.Collections.Generic.List<string> ListReaders()
        {
            System.Collections.Generic.List<string> r = new System.Collections.Generic.List<string>();
            byte[] mszReaders = null;
            int Chars = 0;
            string Msg = "";
            string[] Choices = null;
            
            if(Is64Bit())
            {
                retcode = ModWinsCard64.SCardListReaders(hContext64, null, null, ref Chars);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error retrieving smart card reader list");
                    return r;
                }
                mszReaders = new byte[Chars];
                retcode = ModWinsCard64.SCardListReaders(hContext64, null, mszReaders, ref Chars);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error retrieving smart card reader list");
                    return r;
                }
                Msg = System.Text.Encoding.ASCII.GetString(mszReaders);
                Choices = Msg.Split(new char[] { '\x00' });
                for (int i = 0; i < Choices.Length; i++)
                {
                    r.Add(Choices[i]);
                }
            }
            else
            {
                retcode = ModWinsCard.SCardListReaders(hContext32, null, null, ref Chars);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error retrieving smart card reader list");
                    return r;
                }
                mszReaders = new byte[Chars];
                retcode = ModWinsCard.SCardListReaders(hContext32, null, mszReaders, ref Chars);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error retrieving smart card reader list");
                    return r;
                }
                Msg = System.Text.Encoding.ASCII.GetString(mszReaders);
                Choices = Msg.Split(new char[] { '\x00' });
                for (int i = 0; i < Choices.Length; i++)
                {
                    r.Add(Choices[i]);
                }
            }

            return r;
        }

        /// <summary>
        /// Body of the polling thread started by StartPolling. hContext arrives boxed and is
        /// unboxed as long or int by Is64Bit, which must match the type StartPolling boxed. Each
        /// pass reads the reader state, compares the present flag with CardInserted, and calls
        /// InsertCard or RemoveCard only on a change, then sleeps one second.
        /// </summary>
        private void RunPoll(object hContext)
        {
            if (bErrorMode)
                return;

            // The reader name is copied once, before the loop, so later changes to ReaderName are
            // not seen by this thread.
            if (Is64Bit())
            {
                ReaderState64.RdrName = ReaderName;
            }
            else
            {
                ReaderState32.RdrName = ReaderName;
            }

            bool IsInserted = false;

            while (RunPollProc)
            {
                if (Is64Bit())
                {
                    // The try also covers InsertCard, RemoveCard and the event handlers they call,
                    // so an exception thrown by a handler is swallowed and polling goes on.
                    try
                    {
                        // A zero timeout with one reader state entry makes the call report the
                        // current state instead of waiting for a change.
                        retcode = ModWinsCard64.SCardGetStatusChange((long)hContext, 0, ref ReaderState64, 1);
                        if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                        {
                            // Any status error ends polling for good. A held card is reported
                            // removed, bErrorMode is set and the thread returns; later
                            // StartPolling calls then start threads that exit at once.
                            MessageBox.Show("Smart Card Error checking card status. Card functions have been disabled.");
                            if (CardInserted)
                            {
                                CardInserted = false;
                                RemoveCard();
                            }
                            bErrorMode = true;
                            return;
                        }

                        // Only the present bit matters. For example, the bit set while
                        // CardInserted is false runs InsertCard once, and later passes with the
                        // same state do nothing until the bit clears.
                        if ((ReaderState64.RdrEventState & ModWinsCard64.SCARD_STATE_PRESENT) != 0)
                        {
                            IsInserted = true;
                        }
                        else
                        {
                            IsInserted = false;
                        }

                        if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                        {
                        }
                        else
                        {
                            // Edge-triggered: InsertCard and RemoveCard run on this thread, so the
                            // next status check waits until they return.
                            if (IsInserted && CardInserted == false)
                            {
                                CardInserted = true;
                                InsertCard();
                            }
                            else if (!IsInserted && CardInserted)
                            {
                                CardInserted = false;
                                RemoveCard();
                            }
                        }
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        // Same check on the 32-bit binding, with the handle unboxed as int.
                        retcode = ModWinsCard.SCardGetStatusChange((int)hContext, 0, ref ReaderState32, 1);
                        if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                        {
                            MessageBox.Show("Smart Card Error checking card status. Card functions have been disabled.");
                            bErrorMode = true;
                            if (CardInserted)
                            {
                                CardInserted = false;
                                RemoveCard();
                            }
                            return;
                        }

                        if ((ReaderState32.RdrEventState & ModWinsCard.SCARD_STATE_PRESENT) != 0)
                        {
                            IsInserted = true;
                        }
                        else
                        {
                            IsInserted = false;
                        }

                        if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                        {
                        }
                        else
                        {
                            if (IsInserted && CardInserted == false)
                            {
                                CardInserted = true;
                                InsertCard();
                            }
                            else if (!IsInserted && CardInserted)
                            {
                                CardInserted = false;
                                RemoveCard();
                            }
                        }
                    }
                    catch { }
                }
                // One-second pause per pass; it sets how fast insertions are noticed and how long
                // StopPolling takes to end the thread.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Builds a read-type APDU with the record number in P1 and the expected length in P3, and
        /// no outgoing data. PerformTransmitAPDU64 then copies dataLen + 2 response bytes into
        /// array, and the outcome is left in retcode.
        /// </summary>
        private void readRecord64(byte RecNo, byte dataLen)
        {
            apdu64.Data = array;
            apdu64.bCLA = 0x80;
            apdu64.bINS = (byte)ModWinsCard64.APDUCommands.READ_RECORDS;
            apdu64.bP1 = RecNo;
            apdu64.bP2 = 0;
            apdu64.bP3 = dataLen;
            apdu64.IsSend = false;
            PerformTransmitAPDU64(ref apdu64);
            if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
            {
                return;
            }
        }
        /// <summary>
        /// 32-bit twin of readRecord64, filling apdu32 and sending it through
        /// PerformTransmitAPDU32.
        /// </summary>
        private void readRecord32(byte RecNo, byte dataLen)
        {
            apdu32.Data = array;
            apdu32.bCLA = 0x80;
            apdu32.bINS = (byte)ModWinsCard.APDUCommands.READ_RECORDS;
            apdu32.bP1 = RecNo;
            apdu32.bP2 = 0;
            apdu32.bP3 = dataLen;
            apdu32.IsSend = false;
            PerformTransmitAPDU32(ref apdu32);
            if (retcode != ModWinsCard.SCARD_S_SUCCESS)
            {
                return;
            }
        }

        /// <summary>
        /// Serialises the APDU into SendBuff, sends it, and for read-type commands copies the reply
        /// into apdu.Data. A send with bP3 = 2 gives SendBuffLen64 = 7 and expects 2 reply bytes. A
        /// read with bP3 = 10 sends 5 bytes and expects 12: the data plus two status bytes. The
        /// call repeats until it returns zero or 100 attempts are used.
        /// </summary>
        private void PerformTransmitAPDU64(ref ModWinsCard64.APDURec apdu)
        {
            SendBuff[0] = apdu.bCLA;
            SendBuff[1] = apdu.bINS;
            SendBuff[2] = apdu.bP1;
            SendBuff[3] = apdu.bP2;
            SendBuff[4] = apdu.bP3;
            // For send-type commands the data follows the five header bytes, and only the two
            // status bytes come back.
            if (apdu.IsSend)
            {
                for (indx = 0; indx < apdu.bP3; indx++)
                    SendBuff[5 + indx] = apdu.Data[indx];

                SendBuffLen64 = 5 + apdu.bP3;
                RecvBuffLen64 = 2;
            }
            else
            {
                SendBuffLen64 = 5;
                RecvBuffLen64 = 2 + apdu.bP3;
            }
            ModWinsCard64.SCARD_IO_REQUEST SendioRequest;
            SendioRequest.dwProtocol = this.Aprotocol;
            SendioRequest.cbPciLength = 8;   //lengthof(SCARD_IO_REQUEST);

            ModWinsCard64.SCARD_IO_REQUEST RecvioRequest;
            RecvioRequest.dwProtocol = this.Aprotocol;
            RecvioRequest.cbPciLength = 8;   //lengthof(SCARD_IO_REQUEST);

            // Seeded non-zero so the loop body runs at least once.
            retcode = -1;
            int Try = 0;
            // Retries run back to back with no pause between attempts, and retcode keeps the last
            // result.
            while (retcode != 0 && Try < 100)
            {
                retcode = ModWinsCard64.SCardTransmit(hCard64, ref SendioRequest, SendBuff, SendBuffLen64, ref RecvioRequest, RecvBuff, ref RecvBuffLen64);
                Try++;
            }
            if (retcode != 0)
            {
                MessageBox.Show("Error transmitting Smart Card information: " + ModWinsCard64.GetScardErrMsg(retcode));
            }
            else
            {
                // Send-type replies hold only status bytes; they stay in RecvBuff, where the write
                // helpers check them.
                if (!apdu.IsSend)
                {
                    for (indx = 0; indx < apdu.bP3 + 2; indx++)               //Add error check bytes
                        apdu.Data[indx] = RecvBuff[indx];
                }
            }
        }

        /// <summary>
        /// 32-bit twin of PerformTransmitAPDU64. The buffers are passed as references to their
        /// first element, and its error message carries no error text.
        /// </summary>
        private void PerformTransmitAPDU32(ref ModWinsCard.APDURec apdu)
        {
            SendBuff[0] = apdu.bCLA;
            SendBuff[1] = apdu.bINS;
            SendBuff[2] = apdu.bP1;
            SendBuff[3] = apdu.bP2;
            SendBuff[4] = apdu.bP3;
            if (apdu.IsSend)
            {
                for (indx = 0; indx < apdu.bP3; indx++)
                    SendBuff[5 + indx] = apdu.Data[indx];

                SendBuffLen32 = 5 + apdu.bP3;
                RecvBuffLen32 = 2;
            }
            else
            {
                SendBuffLen32 = 5;
                RecvBuffLen32 = 2 + apdu.bP3;
            }

            ModWinsCard.SCARD_IO_REQUEST SendioRequest;
            SendioRequest.dwProtocol = this.Aprotocol;
            SendioRequest.cbPciLength = 8;   //lengthof(SCARD_IO_REQUEST);

            ModWinsCard.SCARD_IO_REQUEST RecvioRequest;
            RecvioRequest.dwProtocol = this.Aprotocol;
            RecvioRequest.cbPciLength = 8;   //lengthof(SCARD_IO_REQUEST);

            retcode = -1;
            int Try = 0;
            while (retcode != 0 && Try < 100)
            {
                retcode = ModWinsCard.SCardTransmit(hCard32, ref SendioRequest, ref SendBuff[0], SendBuffLen32, ref RecvioRequest, ref RecvBuff[0], ref RecvBuffLen32);
                Try++;
            }
            if (retcode != 0)
            {
                MessageBox.Show("Error transmitting Smart Card information.");
            }
            else
            {
                if (!apdu.IsSend)
                {
                    for (indx = 0; indx < apdu.bP3 + 2; indx++)               //Add error check bytes
                        apdu.Data[indx] = RecvBuff[indx];
                }
            }
        }

        /// <summary>
        /// Turns a byte value into the char with that code; used to rebuild the user number text.
        /// </summary>
        private char Chr(int i)
        {
            return Convert.ToChar(i);
        }

        /// <summary>
        /// Selects a file by its two-byte id, sent as the two data bytes of a send-type APDU. Data
        /// is pointed at the shared array first, so the id overwrites the first two bytes of array.
        /// Callers check retcode afterwards.
        /// </summary>
        private void SelectFile64(byte HiAddr, byte LoAddr)
        {
            apdu64.Data = array;
            apdu64.bCLA = 0x80;
            apdu64.bINS = (byte)ModWinsCard64.APDUCommands.SELECT_FILE;
            apdu64.bP1 = 0;
            apdu64.bP2 = 0;
            apdu64.bP3 = 2;
            apdu64.Data[0] = HiAddr;
            apdu64.Data[1] = LoAddr;
            apdu64.IsSend = true;
            PerformTransmitAPDU64(ref apdu64);
            if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
            {
                return;
            }

        }
        /// <summary>
        /// 32-bit twin of SelectFile64.
        /// </summary>
        private void SelectFile32(byte HiAddr, byte LoAddr)
        {
            apdu32.Data = array;
            apdu32.bCLA = 0x80;
            apdu32.bINS = (byte)ModWinsCard.APDUCommands.SELECT_FILE;
            apdu32.bP1 = 0;
            apdu32.bP2 = 0;
            apdu32.bP3 = 2;
            apdu32.Data[0] = HiAddr;
            apdu32.Data[1] = LoAddr;
            apdu32.IsSend = true;
            PerformTransmitAPDU32(ref apdu32);
            if (retcode != ModWinsCard.SCARD_S_SUCCESS)
            {
                return;
            }

        }

        /// <summary>
        /// Connects first, then reads; this is the form InsertCard uses.
        /// </summary>
        public void ReadCardValues()
        {
            ReadCardValues(false);
        }
        /// <summary>
        /// Reads two files in order. File AA 11 holds the user number as up to 10 ASCII digits, and
        /// file FF 00 holds up to 8 serial bytes. NoConnect true reuses a card handle that is
        /// already connected, as WriteData does. Each step stops at the first non-zero retcode, and
        /// at the end the card is disconnected and unpowered.
        /// </summary>
        public void ReadCardValues(bool NoConnect)
        {
            if (!NoConnect)
            {
                if (Is64Bit())
                {
                    // Shared access with protocol T0 only.
                    retcode = ModWinsCard64.SCardConnect(hContext64, ReaderName, ModWinsCard64.SCARD_SHARE_SHARED, ModWinsCard64.SCARD_PROTOCOL_T0, ref hCard64, ref ActiveProtocol);
                    if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    {
                        MessageBox.Show("Error Connecting to Smart Card to read information.");
                        return;
                    }
                }
                else
                {
                    retcode = ModWinsCard.SCardConnect(hContext32, ReaderName, ModWinsCard.SCARD_SHARE_SHARED, ModWinsCard.SCARD_PROTOCOL_T0, ref hCard32, ref ActiveProtocol);
                    if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    {
                        MessageBox.Show("Error Connecting to Smart Card to read information.");
                        return;
                    }
                }
            }

            if (Is64Bit())
            {
                SelectFile64(0xAA, 0x11);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return;
                readRecord64(0, 10);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return;
            }
            else
            {
                SelectFile32(0xAA, 0x11);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return;
                readRecord32(0, 10);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return;
            }
            int indx;
            string sch = "";
            indx = 0;
            // Stops at the first zero byte or after 10 bytes. For bytes 49, 50, 51, 0 the text is
            // "123".
            while (indx < 10 && RecvBuff[indx] != 0)
            {
                sch = sch + Chr(RecvBuff[indx]);
                indx = indx + 1;
            }
            // Reset first so that empty or non-numeric text leaves UserID at 0 instead of the
            // previous card's value; the parse exception is ignored.
            UserID = 0;
            try
            {
                UserID = Convert.ToInt32(sch);
            }
            catch { }


            if (Is64Bit())
            {
                SelectFile64(0xFF, 0x00);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return;
                readRecord64(0, 8);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return;
            }
            else
            {
                SelectFile32(0xFF, 0x00);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return;
                readRecord32(0, 8);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return;
            }
            sch = "";
            indx = 0;
            // Each byte is appended as its decimal text with no separator, stopping at the first
            // zero byte or after 8 bytes. For bytes 4, 171, 9, 0 the serial is "41719".
            while (indx < 8 && RecvBuff[indx] != 0)
            {
                sch = sch + RecvBuff[indx].ToString();
                indx = indx + 1;
            }
            CardSerialNumber = sch;

            // Disconnects and unpowers the card, ignoring exceptions; retcode keeps the disconnect
            // result.
            try
            {
                if (Is64Bit())
                {
                    retcode = ModWinsCard64.SCardDisconnect(hCard64, ModWinsCard64.SCARD_UNPOWER_CARD);
                }
                else
                {
                    retcode = ModWinsCard.SCardDisconnect(hCard32, ModWinsCard.SCARD_UNPOWER_CARD);
                }
            }
            catch { }
        }
        /// <summary>
        /// The card values are read before Inserted fires, so handlers already see the new UserID
        /// and CardSerialNumber.
        /// </summary>
        void InsertCard()
        {

            ReadCardValues();

            if (Inserted != null)
                Inserted(this, new EventArgs());
        }

        /// <summary>
        /// Writes one record. With caseType 1 it first sends an ADD_RECORD of maxLen bytes, then it
        /// always sends a SET_RECORD of DataLen bytes. Each time maxLen bytes of ApduIn are copied
        /// into apdu64.Data, which must already point at a buffer; SelectFile64 sets it to array.
        /// After each transmit, the two status bytes in RecvBuff must be 144 and 0, otherwise a
        /// message is shown and retcode becomes -450 so callers stop.
        /// </summary>
        private void writeRecord64(int caseType, byte RecNo, byte maxLen, byte DataLen, ref byte[] ApduIn)
        {
            int i;
            if (caseType == 1)
            {
                apdu64.bCLA = 0x80;
                apdu64.bINS = (byte)ModWinsCard64.APDUCommands.ADD_RECORD;
                apdu64.bP1 = RecNo;
                apdu64.bP2 = 0;
                apdu64.bP3 = maxLen;
                apdu64.IsSend = true;
                for (i = 0; i < maxLen; i++)
                    apdu64.Data[i] = ApduIn[i];

                PerformTransmitAPDU64(ref apdu64);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return;
                if (RecvBuff[0] != 144 || RecvBuff[1] != 0)
                {
                    MessageBox.Show("Error Writing to Smart Card");

                    retcode = -450;
                    return;
                }
            }
            apdu64.bCLA = 0x80;
            apdu64.bINS = (byte)ModWinsCard64.APDUCommands.SET_RECORD;
            apdu64.bP1 = RecNo;
            apdu64.bP2 = 0;
            apdu64.bP3 = (byte)DataLen;
            apdu64.IsSend = true;
            for (i = 0; i < maxLen; i++)
                apdu64.Data[i] = ApduIn[i];
            PerformTransmitAPDU64(ref apdu64);
            if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                return;
            if (RecvBuff[0] != 144 || RecvBuff[1] != 0)
            {
                MessageBox.Show("Error Writing to Smart Card");

                retcode = -450;
            }

        }

        /// <summary>
        /// 32-bit twin of writeRecord64, with the same ADD-then-SET order and the same status
        /// check.
        /// </summary>
        private void writeRecord32(int caseType, byte RecNo, byte maxLen, byte DataLen, ref byte[] ApduIn)
        {
            int i;
            if (caseType == 1)
            {
                apdu32.bCLA = 0x80;
                apdu32.bINS = (byte)ModWinsCard.APDUCommands.ADD_RECORD;
                apdu32.bP1 = RecNo;
                apdu32.bP2 = 0;
                apdu32.bP3 = maxLen;
                apdu32.IsSend = true;
                for (i = 0; i < maxLen; i++)
                    apdu32.Data[i] = ApduIn[i];

                PerformTransmitAPDU32(ref apdu32);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return;
                if (RecvBuff[0] != 144 || RecvBuff[1] != 0)
                {
                    MessageBox.Show("Error Writing to Smart Card");

                    retcode = -450;
                    return;
                }
            }
            apdu32.bCLA = 0x80;
            apdu32.bINS = (byte)ModWinsCard.APDUCommands.SET_RECORD;
            apdu32.bP1 = RecNo;
            apdu32.bP2 = 0;
            apdu32.bP3 = (byte)DataLen;
            apdu32.IsSend = true;
            for (i = 0; i < maxLen; i++)
                apdu32.Data[i] = ApduIn[i];
            PerformTransmitAPDU32(ref apdu32);
            if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                return;
            if (RecvBuff[0] != 144 || RecvBuff[1] != 0)
            {
                MessageBox.Show("Error Writing to Smart Card");

                retcode = -450;
            }

        }

        /// <summary>
        /// Writes UserID to the card and reads it back. Any earlier card session is closed first,
        /// with errors ignored, and then a new shared T0 connection is opened. File AA 11 is
        /// selected, record 0 is written as 56 zero bytes, and then it is written again carrying
        /// the digits in its first 10 bytes. Returns false at the first failed step.
        /// </summary>
        public bool WriteData(int UserID)
        {

            //-------- Connect to Card ----------
            if (Is64Bit())
            {
                try
                {
                    retcode = ModWinsCard64.SCardDisconnect(hCard64, ModWinsCard64.SCARD_UNPOWER_CARD);
                }
                catch { }
                retcode = ModWinsCard64.SCardConnect(hContext64, ReaderName, ModWinsCard64.SCARD_SHARE_SHARED, ModWinsCard64.SCARD_PROTOCOL_T0, ref hCard64, ref ActiveProtocol);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error Connecting to Smart Card to write information.");
                    return false;
                }
            }
            else
            {
                try
                {
                    retcode = ModWinsCard.SCardDisconnect(hCard32, ModWinsCard.SCARD_UNPOWER_CARD);
                }
                catch { }
                retcode = ModWinsCard.SCardConnect(hContext32, ReaderName, ModWinsCard.SCARD_SHARE_SHARED, ModWinsCard.SCARD_PROTOCOL_T0, ref hCard32, ref ActiveProtocol);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                {
                    MessageBox.Show("Error Connecting to Smart Card to write information.");
                    return false;
                }
            }

            // For example, 42 becomes "42", written as bytes 52 and 50 followed by zeros; a
            // negative value also writes its minus sign. Only the first 10 bytes are sent, so any
            // character past the tenth is not stored.
            string tmpStr = UserID.ToString();
            if (Is64Bit())
            {
                SelectFile64(0xAA, 0x11);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return false;
                // Zeroing the whole buffer also clears digits left by an earlier call, so a
                // shorter number is followed by zeros.
                for (indx = 0; indx < tmpArray.Length; indx++)
                {
                    tmpArray[indx] = 0;
                }
                writeRecord64(1, 0, (byte)tmpArray.Length, (byte)tmpArray.Length, ref tmpArray);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return false;
                for (indx = 0; indx < tmpStr.Length; indx++)
                {
                    tmpArray[indx] = (byte)Asc(tmpStr.Substring(indx, 1));
                }
                writeRecord64(1, 0, 10, 10, ref tmpArray);
                if (retcode != ModWinsCard64.SCARD_S_SUCCESS)
                    return false;
            }
            else
            {
                SelectFile32(0xAA, 0x11);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return false;
                for (indx = 0; indx < tmpArray.Length; indx++)
                {
                    tmpArray[indx] = 0;
                }
                writeRecord32(1, 0, (byte)tmpArray.Length, (byte)tmpArray.Length, ref tmpArray);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return false;
                for (indx = 0; indx < tmpStr.Length; indx++)
                {
                    tmpArray[indx] = (byte)Asc(tmpStr.Substring(indx, 1));
                }
                writeRecord32(1, 0, 10, 10, ref tmpArray);
                if (retcode != ModWinsCard.SCARD_S_SUCCESS)
                    return false;
            }

            // NoConnect is true because the connection opened above is still held; on success this
            // refreshes UserID and CardSerialNumber and then disconnects.
            ReadCardValues(true);

            return true;
        }

        /// <summary>
        /// Returns the ASCII code of a one-character string. ASCIIEncoding turns a non-ASCII
        /// character into 63, the code of '?', and any other string length throws.
        /// </summary>
        int Asc(string character)
        {
            if (character.Length == 1)
            {
                ASCIIEncoding AA = new ASCIIEncoding();
                int intAsciiCode = (int)AA.GetBytes(character)[0];
                return (intAsciiCode);
            }
            else
            {
                throw new Exception("Character is not valid.");
            }
        }

        /// <summary>
        /// The card values are cleared before Removed fires, so handlers see UserID 0 and an empty
        /// serial.
        /// </summary>
        void RemoveCard()
        {

            CardSerialNumber = "";
            UserID = 0;
            if (Removed != null)
                Removed(this, new EventArgs());
        }

        /// <summary>
        /// Starts a new polling thread on each call, passing the context handle boxed so that
        /// RunPoll can unbox it by bitness. The thread is not a background thread, so it keeps the
        /// process alive until StopPolling clears RunPollProc or a status error ends it.
        /// </summary>
        public void StartPolling()
        {
            RunPollProc = true;
            Thread tSmartCard = new Thread(RunPoll);
            if (Is64Bit())
            {
                tSmartCard.Start(hContext64);
            }
            else
            {
                tSmartCard.Start(hContext32);
            }
        }
        /// <summary>
        /// Only clears the flag; the thread ends after its current sleep, up to about a second
        /// later.
        /// </summary>
        public void StopPolling()
        {
            RunPollProc = false;
        }
        /// <summary>
        /// Disconnects any card, stops polling and releases the context, ignoring exceptions from
        /// each step; the constructor also calls this when no reader is found.
        /// </summary>
        public void CleanUp()
        {
            try
            {
                if (Is64Bit())
                {
                    retcode = ModWinsCard64.SCardDisconnect(hCard64, ModWinsCard64.SCARD_UNPOWER_CARD);
                }
                else
                {
                    retcode = ModWinsCard.SCardDisconnect(hCard32, ModWinsCard.SCARD_UNPOWER_CARD);
                }
            }
            catch { }

            StopPolling();
            try
            {
                if (Is64Bit())
                {
                    retcode = ModWinsCard64.SCardReleaseContext(hContext64);
                }
                else
                {
                    retcode = ModWinsCard.SCardReleaseContext(hContext32);
                }
            }
            catch { }

        }
    }
}
