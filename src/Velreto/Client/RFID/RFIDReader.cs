/*
 * Wraps the APINetClass reader API for a tag reader. It opens a serial or network connection,
 * sends reader and tag commands, and turns the API's reader and tag callbacks into RFIDEvent
 * objects raised through ReaderMessageReceived, TagScanned and SocketClosed. Commands return at
 * once. The port-open, reset and enabled flags and the discovered IP address are set later by
 * ReaderEvent when the API calls back, and Connect and the synchronous methods poll these fields
 * with sleeps. Synchronous reads and writes tag a request with a packet id, and TagEvent stores
 * the matching response and clears the id to end the wait.
 */
using System;
using System.Text;
using DALVETIA;
using System.Windows.Forms;

namespace Velreto.Client.RFID
{
    public class RFIDReader
    {
        #region - Return Codes -

        /// <summary>
        /// Wrapper-level result codes kept in mintRtn, separate from the raw API codes kept in
        /// mintApiRtn.
        /// </summary>
        public class RFID_RTN_CODES
        {
            public const int RFID_SUCCESS = 0;
            public const int RFID_FAIL_GENERAL = -1;
            public const int RFID_LOST_CONNECTION = -2;
        }

        #endregion

        #region - Reader Constants -

        public const uint BAUD_RATE = 115200u;
        /// <summary>
        /// Equal to USER_DATA_ADDRESS and to the 0xE0 literal passed as the start address in the
        /// read and write calls below.
        /// </summary>
        public const uint TAG_DATA_BEGIN_ADDRESS = 224u;
        public const uint USER_DATA_ADDRESS = 224u;
        /// <summary>
        /// Number of user data bytes per tag, matching the 0x0A length passed to the read and write
        /// calls. ReadPacketData reads exactly this many bytes, and StringToTagData pads to it.
        /// </summary>
        public const ushort USER_DATA_LENGTH = 10;

        #endregion

        #region - API Object and Delegates -

        /// <summary>
        /// int.MinValue marks that no call has set a result yet. RFID_RTN_CODES values go here.
        /// </summary>
        private int mintRtn = int.MinValue;
        /// <summary>
        /// Raw result of the most recent API call or error callback. Commands, worker threads and
        /// callbacks all overwrite it.
        /// </summary>
        private int mintApiRtn = int.MinValue;

        /// <summary>
        /// Raised by ReaderEvent, only when the event built a non-empty message.
        /// </summary>
        public event RFIDEventHandler ReaderMessageReceived;
        /// <summary>
        /// Raised by TagEvent, only when the event built a non-empty message.
        /// </summary>
        public event RFIDEventHandler TagScanned;
        /// <summary>
        /// Raised by ReaderEvent for event type 167 when the event carries a non-zero first IP
        /// byte.
        /// </summary>
        public event EventHandler SocketClosed;

        public APINetClass apiClass;
        public delegate void RFIDEventHandler(RFIDEvent e);

        #endregion

        #region - Error Handling and Api Messengers -

        public int GetLastRFIDCode() { return mintRtn; }
        public int GetLastAPIResult() { return mintApiRtn; }
        /// <summary>
        /// Maps the stored last API result to text through RFID_API_MSG.
        /// </summary>
        public string GetLastAPIMessage() { return RFID_API_MSG.ErrorMessage(mintApiRtn); }
        public string GetAPIMessage(int pintApiCode) { return RFID_API_MSG.ErrorMessage(pintApiCode); }

        #endregion

        #region - Port Connection Properties -

        // App Vars
        private ushort mintPktID = 1;
        /// <summary>
        /// Set once the reader and tag callbacks are registered, so RegisterAPIEvents never
        /// registers them twice.
        /// </summary>
        private bool mblnIsEventRegistered = false;

        // Physical Port
        private bool mblnIsPortOpen = false;
        /// <summary>
        /// Becomes true only through ReaderEvent type 164. The open methods here send the request
        /// but do not set it.
        /// </summary>
        public bool IsPortOpen { get { return mblnIsPortOpen; } }

        // Tag Reader
        private bool mblnIsReaderReset = false;
        public bool IsReaderReset { get { return mblnIsReaderReset; } }

        // Tag Reader
        private bool mblnIsReaderEnabled = false;
        public bool IsReaderEnabled { get { return mblnIsReaderEnabled; } }

        #endregion

        #region - Port Connection Methods - (open, close)

        // Serial COM PORT
        // USB Connection
        public bool OpenSerialPort()
        {
            // Refuses to open a second time and reports -175 in the API result.
            if (mblnIsPortOpen) { mintApiRtn = -175; return false; }
            try
            {
                // Callbacks are registered before opening so that events raised by the open are
                // delivered to ReaderEvent and TagEvent.
                RegisterAPIEvents();
                mintApiRtn = apiClass.rfOpen(BAUD_RATE, (uint)ComPort);
                // An API result of -175 from the open is treated as success, so reopening an
                // already open port still returns true.
                if (mintApiRtn == -175) { mintApiRtn = 0; }
                mintRtn = RFID_RTN_CODES.RFID_SUCCESS;
            }
            catch
            {
                mintRtn = RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            // The result depends only on the API code. If the API call threw, mintApiRtn keeps
            // whatever value it held before.
            return (mintApiRtn == 0) ? true : false;
        }
        public bool CloseSerialPort()
        {
            try
            {
                // The port-state flags are not changed here. They are cleared by ReaderEvent when
                // a close event arrives.
                mintApiRtn = apiClass.rfClose();
            }
            catch
            {
                mintRtn = RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            return (mintApiRtn == 0) ? true : false;
        }

        // Scan for Tag Reader on the Network
        public void ScanNetworkForTagReaderAsync(object stateInfo) { ScanNetworkForReaderIP(); }

        // Scan for Tag Reader on the Network
        public bool ScanNetworkForReaderIP()
        {
            // Scanning is refused while a port is open, with the same -175 result as the open
            // methods.
            if (mblnIsPortOpen) { mintApiRtn = -175; return false; }
            try
            {
                RegisterAPIEvents();
                // The discovered address arrives later through ReaderEvent types 163/166, which
                // sets IPAddress. The return value only says the scan request was accepted.
                mintApiRtn = apiClass.rfScanNetwork(NextPacketId());
            }
            catch
            {
                mintRtn = RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            return (mintApiRtn == 0) ? true : false;
        }

        // Scan IP Address for Tag Reader
        public bool ScanIPForReader()
        {
            if (mblnIsPortOpen) { mintApiRtn = -175; return false; }
            try
            {
                RegisterAPIEvents();
                // Probes the single address held in IPAddress, sent as the 20-byte form built by
                // IPByteArray.
                mintApiRtn = apiClass.rfScanIP(IPByteArray, NextPacketId());
            }
            catch
            {
                mintRtn = RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            return (mintApiRtn == 0) ? true : false;
        }

        // Ethernet connection
        public bool OpenNetworkPort()
        {
            if (mblnIsPortOpen) { mintApiRtn = -175; return false; }
            // A network open needs an address first, set directly or found by a scan. Without one
            // it reports -152 and returns false.
            if (mstrIPAddress.Length == 0) { mintApiRtn = -152; return false; }
            try
            {
                RegisterAPIEvents();
                // Opens the socket to IPAddress for the configured host id. Success here means
                // only that the request was sent; IsPortOpen turns true when ReaderEvent receives
                // type 164.
                mintApiRtn = apiClass.rfOpenSocket(IPByteArray, mintHostId, false, 0x22A, NextPacketId());
                // As with the serial open, a -175 result is treated as success.
                if (mintApiRtn == -175) { mintApiRtn = 0; }
                mintRtn = RFID_RTN_CODES.RFID_SUCCESS;
            }
            catch
            {
                mintRtn = RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            return (mintApiRtn == 0) ? true : false;
        }
        public bool CloseNetworkPort()
        {
            try
            {
                // Uses the same address bytes and 0x22A value as OpenNetworkPort. The flags are
                // cleared later when ReaderEvent sees type 167.
                mintApiRtn = apiClass.rfCloseSocket(IPByteArray, 0x22A);
                mintRtn = RFID_RTN_CODES.RFID_SUCCESS;
            }
            catch
            {
                mintRtn = RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            return (mintApiRtn == 0) ? true : false;
        }

        #endregion

        #region - Tag Reader Properties -

        // Reset status flags
        private void SetStatusClosed()
        {
            // Clears all three status flags together so a closed connection never reports itself
            // as reset or enabled.
            mblnIsReaderEnabled = false;
            mblnIsReaderReset = false;
            mblnIsPortOpen = false;
        }

        // Socket/Reader ID's
        private ushort mintReaderId = ushort.MaxValue;
        public int ReaderId
        {
            get { return mintReaderId; }
            // The int is narrowed to ushort. In an unchecked context a value above 65535 wraps, so
            // 65537 becomes 1. The empty catch ignores any failure and keeps the old id.
            set { try { mintReaderId = (ushort)value; } catch { } }
        }
        private ushort mintHostId = ushort.MaxValue;
        public int HostId
        {
            get { return mintHostId; }
            set { try { mintHostId = (ushort)value; } catch { } }
        }
        /// <summary>
        /// Defaults to 1, so Initialize picks the serial port unless ComPort is set to 0.
        /// </summary>
        private ushort mintComPort = 1;
        public int ComPort
        {
            get { return mintComPort; }
            set { try { mintComPort = (ushort)value; } catch { } }
        }
        private string mstrIPAddress = string.Empty;
        public string IPAddress
        {
            get { return mstrIPAddress; }
            set { mstrIPAddress = value; }
        }

        // Tag Reader Options
        private bool mblnEnableTagLED = true;
        public bool EnableTagLED
        {
            get { return mblnEnableTagLED; }
            set { mblnEnableTagLED = value; }
        }
        private bool mblnEnableTagSpeaker = false;
        public bool EnableTagSpeaker
        {
            get { return mblnEnableTagSpeaker; }
            set { mblnEnableTagSpeaker = value; }
        }

        // Convert IP to Byte Array
        private byte[] IPByteArray
        {
            get
            {
                byte[] arrTmp = new byte[20];
                char[] arrIP = mstrIPAddress.ToCharArray(0, mstrIPAddress.Length);
                // Each character becomes its UTF-16 code as a byte, so '1' becomes 49 and '.'
                // becomes 46. GetStringIP reverses this form.
                for (int i = 0; i < mstrIPAddress.Length; i++) { arrTmp[i] = System.Convert.ToByte(arrIP[i]); }
                return arrTmp;
            }
        }

        #endregion

        #region - Synchronous Response Data -

        // synchronous
        private ushort mintSyncPacketID = ushort.MaxValue;
        /// <summary>
        /// Holds the response captured by TagEvent for the current synchronous request. It stays
        /// null if none arrives before the wait ends.
        /// </summary>
        private RFIDEvent mevtSyncTagReadData = null;

        // Get synchronous packet id
        public int SynchronousPacketID { get { return mintSyncPacketID; } }

        // Clear Synchronous Packet ID
        public void ClearSynchronousPacketID() { mintSyncPacketID = ushort.MaxValue; }

        // Get synchronous response data
        public RFIDEvent SynchronousTagReadData { get { return mevtSyncTagReadData; } }

        #endregion

        #region - Tag Reader Constructors -

        // cancel connect
        private bool mblnCancelConnect = false;
        /// <summary>
        /// One-shot timer created by Connect. When it fires, CancelConnect sets mblnCancelConnect
        /// and both wait loops in Connect stop.
        /// </summary>
        private System.Threading.Timer mtmrCancelConnect = null;
        
        // default constructor
        public RFIDReader()
        {
            try
            {
                // Exceptions from creating the API object or connecting are swallowed. If
                // construction fails, apiClass stays null.
                apiClass = new APINetClass();
                Initialize(false);
            }
            catch
            {
                // do nothing.
            }
        }

        // constructor with reader/host ids
        public RFIDReader(int pintReaderId, int pintHostId, bool pblnOpenSocket)
        {
            try
            {
                apiClass = new APINetClass();
                // Ids are narrowed to ushort before Initialize so an immediate open uses them.
                mintReaderId = (ushort)pintReaderId;
                mintHostId = (ushort)pintHostId;
                Initialize(pblnOpenSocket);
            }
            catch
            {
                // do nothing.
            }
        }

        // constructor with reader/host ids and com port
        public RFIDReader(int pintReaderId, int pintHostId, int pintComPort, bool pblnOpenSocket)
        {
            try
            {
                apiClass = new APINetClass();
                mintReaderId = (ushort)pintReaderId;
                mintHostId = (ushort)pintHostId;
                // A com port of 0 makes Initialize try the network port instead, and that needs
                // IPAddress to be set.
                mintComPort = (ushort)pintComPort;
                Initialize(pblnOpenSocket);
            }
            catch
            {
                // do nothing.
            }
        }

        // Initialize Connection
        public void Initialize(bool pblnOpenReaderConnection)
        {
            // Each call adds another ThreadExit subscription. All of them call CancelConnect,
            // which only sets a flag and disposes the timer.
            mblnIsReaderEnabled = false;
            // cancel any pending connect when the thread exits
            System.Windows.Forms.Application.ThreadExit += new EventHandler(Application_ThreadExit);

            if (pblnOpenReaderConnection)
            {
                // Check to see if port should be opened with com port;
                // if no com port, then open network port with IPAddress property (default empty)
                if (mintComPort > 0) { OpenSerialPort(); }
                else if (mstrIPAddress.Length > 0) { OpenNetworkPort(); }
            }
        }

        // Scan for tag readers and connect
        public bool Connect()
        {
            // One-shot timer; after 30 seconds it sets the cancel flag and both wait loops below
            // give up. Any timer left from an earlier call is disposed and the flag is reset here.
            if (mtmrCancelConnect != null) mtmrCancelConnect.Dispose();
            // The flag is reset before the new timer starts, so a cancel left from an earlier call
            // cannot end this attempt.
            mblnCancelConnect = false;
            // Fires once after 30000 ms. The period of -1 disables repeats.
            mtmrCancelConnect = new System.Threading.Timer(CancelConnect, null, 30000, -1);

            // The scan fails at once when a port is already open, because ScanNetworkForReaderIP
            // returns false in that case.
            if (!ScanNetworkForReaderIP()) { return false; }
            // Waits in 200 ms steps until ReaderEvent type 163/166 stores the found address. If
            // IPAddress was already set before the call, this loop is skipped.
            while (IPAddress.Length == 0) 
            {
                System.Threading.Thread.Sleep(200);
                if (mblnCancelConnect) { return false; }
            }

            // Open reader port
            OpenNetworkPort();
            // Waits until ReaderEvent type 164 marks the socket open. Together both loops are
            // bounded by the single 30 s timer, not 30 s each.
            while (!IsPortOpen)
            {
                System.Threading.Thread.Sleep(200);
                if (mblnCancelConnect) { return false; }
            }

            // dispose timer
            if(mtmrCancelConnect != null) mtmrCancelConnect.Dispose();

            // The timer is disposed only on this success path. On the cancel path CancelConnect
            // has already disposed it.
            return true;
        }

        // cancel reader connect
        private void CancelConnect(object stateInfo) 
        { 
            // Read by Connect's wait loops on the caller's thread. The timer runs this on a
            // thread-pool thread.
            mblnCancelConnect = true;
            if(mtmrCancelConnect != null) mtmrCancelConnect.Dispose();
        }

        // listen for thread exit and cancel the connect
        private void Application_ThreadExit(object sender, EventArgs e)
        {
            // Ends any Connect wait when the UI thread exits, instead of leaving it to the 30 s
            // timer.
            CancelConnect(null);
        }

        #endregion

        #region - API Events -

        /// <summary>
        /// Callback registered with the API for reader events. It updates the connection flags, the
        /// discovered IP address and the synchronous packet id, and then raises
        /// ReaderMessageReceived.
        /// </summary>
        public int ReaderEvent(rfReaderEvent_t readerEvent)
        {
            RFIDEvent rfidEvent = new RFIDEvent(RFIDEvent.RFIDEventSource.ReaderEvent);

            // check the error code
            if (readerEvent.errorStatus != 0)
            {
                mintApiRtn = readerEvent.errorStatus;
                // A non-zero error status only records the code and returns -1. No message is
                // raised and no flags change.
                return RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            rfidEvent.EventSuccess = true;

            // look at the event type
            switch (readerEvent.eventType)
            {
                case 100:

                    // The reset flag is cleared first, so a failed power-up leaves it false. It is
                    // set again only when eventStatus is 0.
                    mblnIsReaderReset = false;
                    if (readerEvent.eventStatus != 0)
                    {
                        rfidEvent.EventSuccess = false;
                        rfidEvent.Message = "Reader power-up failed.";
                    }
                    else { mblnIsReaderReset = true; rfidEvent.Message = "Reader powered up.";}
                    break;

                // Type 106 has no statements and falls through to the 108 handling.
                case 106:

                case 108:

                    // eventStatus 150 marks a failed packet in this and the following cases. The
                    // message then reports errorStatus and its text from GetAPIMessage.
                    if (readerEvent.eventStatus == 150)
                    {
                        rfidEvent.EventSuccess = false;
                        rfidEvent.Message = "PACKET ERROR: " + readerEvent.errorStatus + " - " + GetAPIMessage(readerEvent.errorStatus);
                    }
                    else
                    {
                        rfidEvent.Message = string.Format("Reader was Reset. (packet {0})", readerEvent.pktID);
                    }
                    break;

                case 104:
                case 105:

                    if (readerEvent.eventStatus == 150)
                    {
                        rfidEvent.EventSuccess = false;
                        rfidEvent.Message = "PACKET ERROR: " + readerEvent.errorStatus + " - " + GetAPIMessage(readerEvent.errorStatus);
                    }
                    else
                    {
                        // Type 104 sets the enabled flag and 105 clears it. The message reflects
                        // the new state.
                        mblnIsReaderEnabled = readerEvent.eventType == 104;
                        rfidEvent.Message = "Reader " + (mblnIsReaderEnabled ? "enabled." : "disabled");
                    }
                    break;

                case 190:

                    rfidEvent.Message = string.Format("End Of Broacast. (packet {0})", readerEvent.pktID);
                    // Clearing the synchronous id here ends any synchronous wait early. The
                    // synchronous data stays null unless a tag response already arrived.
                    ClearSynchronousPacketID();
                    break;

                case 163:

                case 166:

                    rfidEvent.IPAddress = GetStringIP(readerEvent.ip);
                    rfidEvent.Message = string.Format("Found IP {0}.", rfidEvent.IPAddress);
                    // Setting IPAddress is what releases Connect's first wait loop. A later
                    // 163/166 event overwrites the address.
                    IPAddress = rfidEvent.IPAddress;
                    break;

                case 164:

                    // Flags are cleared first, so a failed open leaves the connection reported as
                    // closed.
                    SetStatusClosed();
                    if (readerEvent.eventStatus == 150)
                    {
                        rfidEvent.EventSuccess = false;
                        rfidEvent.Message = "PACKET ERROR: " + readerEvent.errorStatus + " - " + GetAPIMessage(readerEvent.errorStatus);
                    }
                    else
                    {
                        rfidEvent.IPAddress = GetStringIP(readerEvent.ip);
                        rfidEvent.Message = string.Format("Socket opened successfuly. (ip {0})", GetStringIP(readerEvent.ip));
                        // A successful open marks the port open, reset and enabled together. This
                        // releases Connect's second wait loop.
                        mblnIsPortOpen = true;
                        mblnIsReaderReset = true;
                        mblnIsReaderEnabled = true;
                    }
                    break;

                case 167:

                    // A zero first IP byte means no address came with the event. The flags are
                    // left alone and no SocketClosed is raised.
                    if (readerEvent.ip[0] != 0)
                    {
                        SetStatusClosed();
                        rfidEvent.Message = string.Format("Close IP {0}: ", GetStringIP(readerEvent.ip));
                        if (SocketClosed != null) SocketClosed(this, new EventArgs());
                    }
                    else
                    {
                        rfidEvent.EventSuccess = false;
                    }
                    // event status
                    if (readerEvent.eventStatus == 150)
                    {
                        rfidEvent.EventSuccess = false;
                        rfidEvent.Message = rfidEvent.Message + readerEvent.errorStatus
                            + " (" + RFID_API_MSG.ErrorMessage(readerEvent.errorStatus) + ")";
                    }
                    else { rfidEvent.Message += "Successful."; }

                    break;
            }

            // call handler
            if (rfidEvent.Message.Length > 0 && ReaderMessageReceived != null) ReaderMessageReceived(rfidEvent);

            // Returns the last stored API result rather than a value derived from this event.
            return mintApiRtn;
        }
        /// <summary>
        /// Callback registered with the API for tag events. It fills an RFIDEvent from the tag
        /// data, raises TagScanned, and completes a pending synchronous request when the packet id
        /// matches.
        /// </summary>
        public int TagEvent(rfTagEvent_t tagEvent)
        {
            RFIDEvent rfidEvent = new RFIDEvent(RFIDEvent.RFIDEventSource.TagEvent);

            // error check
            if (tagEvent.errorStatus != 0)
            {
                mintApiRtn = tagEvent.errorStatus;
                // A non-zero error status records the code and returns -1. It raises nothing and
                // does not clear a pending synchronous id, so that wait runs to its timeout.
                return RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            // event success
            rfidEvent.EventSuccess = tagEvent.eventStatus != 150;

            // look at the event type
            switch (tagEvent.eventType)
            {
                case 131:
                case 132:

                    // The tag id is cast to int, so a value above int.MaxValue becomes negative in
                    // the event.
                    rfidEvent.TagID = (int)tagEvent.tag.id;
                    rfidEvent.Message = string.Format("Tag {0} detected.", rfidEvent.TagID);
                    break;

                case 141:

                    rfidEvent.TagID = (int)tagEvent.tag.id;
                    // Both data arrays are shown as digit strings through ReadPacketData. Each
                    // must hold at least USER_DATA_LENGTH bytes.
                    rfidEvent.Message = string.Format("Tag {0} enabled. Data: {1} :: Tag Data: {2}",
                        rfidEvent.TagID, ReadPacketData(tagEvent.data), ReadPacketData(tagEvent.tag.data));
                    break;

                case 145:

                    rfidEvent.TagID = (int)tagEvent.tag.id;
                    rfidEvent.ReaderDataRaw = tagEvent.data;
                    rfidEvent.TagDataRaw = tagEvent.tag.data;
                    // The tag's user data turned into a digit string, such as bytes
                    // 0,0,0,0,0,0,0,1,2,3 giving "0000000123".
                    rfidEvent.TagDataString = ReadPacketData(tagEvent.tag.data);
                    rfidEvent.Message = rfidEvent.TagDataString;
                    rfidEvent.FieldStrength = 0;

                    // The data is captured only when this event answers the pending synchronous
                    // request. SynchronousTagReadData then returns it.
                    if (tagEvent.pktID == mintSyncPacketID)
                        mevtSyncTagReadData = rfidEvent;
                    break;

                case 143:

                    rfidEvent.TagID = (int)tagEvent.tag.id;
                    rfidEvent.ReaderDataRaw = tagEvent.data;
                    rfidEvent.TagDataRaw = tagEvent.tag.data;
                    rfidEvent.TagDataString = ReadPacketData(tagEvent.tag.data);
                    rfidEvent.Message = string.Format("Query {0}: Data: {1} :: Tag Data: {2}",
                        rfidEvent.TagID, ReadPacketData(tagEvent.data), rfidEvent.TagDataString);
                    rfidEvent.FieldStrength = 0;

                    // Query responses also complete a synchronous request whose packet id matches.
                    if (tagEvent.pktID == mintSyncPacketID)
                        mevtSyncTagReadData = rfidEvent;
                    break;

                case 146:

                    rfidEvent.TagID = (int)tagEvent.tag.id;
                    rfidEvent.ReaderDataRaw = tagEvent.data;
                    rfidEvent.TagDataRaw = tagEvent.tag.data;
                    rfidEvent.TagDataString = ReadPacketData(tagEvent.tag.data);
                    rfidEvent.Message = string.Format("Write {0} Data: {1}", rfidEvent.TagID, rfidEvent.TagDataString);
                    rfidEvent.FieldStrength = 0;

                    // Write responses complete WriteTagDataSynchronous, which treats a non-null
                    // capture as success.
                    if (tagEvent.pktID == mintSyncPacketID)
                        mevtSyncTagReadData = rfidEvent;
                    break;
            }

            // call handler
            if (rfidEvent.Message.Length > 0 && TagScanned != null) TagScanned(rfidEvent);

            // response to the synchronous packet arrived, clear the packet id
            if (tagEvent.pktID == mintSyncPacketID)
                ClearSynchronousPacketID();

            return mintApiRtn;

         }

        #endregion

        #region - API Commands -

        public bool EnableReader()
        {
            // The request is queued only when the reader is not already marked enabled. The method
            // returns true either way, before the request runs.
            if (!mblnIsReaderEnabled)
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(EnableReaderAsync));
            return true;
        }
        private void EnableReaderAsync(object stateInfo)
        {
            mintApiRtn = apiClass.rfEnableReader(mintHostId, mintReaderId, 0, true, 0x226, NextPacketId());
            // On the worker thread the enabled flag follows the API result directly. ReaderEvent
            // types 104/105 may also change it later.
            mblnIsReaderEnabled = (mintApiRtn == 0);
        }

        public bool ResetReader()
        {
            // Returns true only when the API result is exactly 0.
            mintApiRtn = apiClass.rfResetReader(mintHostId, mintReaderId, 0, 0x228, NextPacketId());
            return IsReaderCommandSuccessful(mintApiRtn);
        }

        #endregion

        #region - API Tag Commands -

        public bool ScanForTags()
        {
            // Tag id 0 gives selectType 134, the mode used when no single tag id is chosen.
            rfTagSelect_t tagData = InitTagSelect();
            // Reads USER_DATA_LENGTH bytes starting at address 0xE0. It differs from ReadTagAsync
            // only in the second boolean after the length.
            mintApiRtn = apiClass.rfReadTags(mintHostId, mintReaderId, 0, ref tagData, 0xE0, 0x0A, true, true, 0x228, NextPacketId());
            return IsReaderCommandSuccessful(mintApiRtn);
        }

        // ENABLE TAG
        public bool EnableTag(int pintTagID) { return EnableTag((uint)pintTagID); }
        public bool EnableTag(uint pintTagID)
        {
            // The command runs on a thread-pool thread with the tag id boxed as uint. The result
            // arrives later through TagEvent.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(EnableTagAsync), pintTagID);
            // Judged from whatever mintApiRtn holds when the work is queued, which may be an
            // earlier call's result. If that code is -160, the reconnect in IsTagCommandSuccessful
            // runs here and the method returns false.
            return (IsTagCommandSuccessful(mintApiRtn) == DialogResult.Yes);
        }
        private void EnableTagAsync(object stateInfo)
        {
            // The unboxing cast needs a uint, which the uint overload passes.
            rfTagSelect_t tagData = InitTagSelect((uint)stateInfo);
            mintApiRtn = apiClass.rfEnableTags(mintHostId, mintReaderId, 0, tagData, true, false, true, 0x228, NextPacketId());
        }

        // QUERY TAG
        public bool QueryTag(int pintTagID) { return QueryTag((uint)pintTagID); }
        public bool QueryTag(uint pintTagID)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(QueryTagAsync), pintTagID);
            return (IsTagCommandSuccessful(mintApiRtn) == DialogResult.Yes);
        }
        private void QueryTagAsync(object stateInfo)
        {
            rfTagSelect_t tagData = InitTagSelect((uint)stateInfo);
            mintApiRtn = apiClass.rfQueryTags(mintHostId, mintReaderId, 0, ref tagData, true, false, 0x228, NextPacketId());
        }

        // READ TAG DATA
        public bool ReadTag(int pintTagID) { return ReadTag((uint)pintTagID); }
        public bool ReadTag(uint pintTagID)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ReadTagAsync), pintTagID);
            return (IsTagCommandSuccessful(mintApiRtn) == DialogResult.Yes);
        }
        private void ReadTagAsync(object stateInfo)
        {
            rfTagSelect_t tagData = InitTagSelect((uint)stateInfo);
            mintApiRtn = apiClass.rfReadTags(mintHostId, mintReaderId, 0, ref tagData, 0xE0, 0x0A, true, false, 0x228, NextPacketId());
        }

        // READ TAG DATA SYNCHRONOUS
        public RFIDEvent ReadTagSynchronous() { return ReadTagSynchronous(0); }
        public RFIDEvent ReadTagSynchronous(int pintTagID)
        {
            // First waits up to about 10 s for any earlier synchronous request to finish, so two
            // requests never share the pending-id field.
            SynchronousWaitForResponse();
            mevtSyncTagReadData = null;
            // The new id is stored before sending so TagEvent can match a response that arrives
            // quickly.
            mintSyncPacketID = NextPacketId();
            rfTagSelect_t tagData = InitTagSelect((uint)pintTagID);
            mintApiRtn = apiClass.rfReadTags(mintHostId, mintReaderId, 0, ref tagData, 0xE0, 0x0A, true, false, 0x228, mintSyncPacketID);

            DialogResult rslt = IsTagCommandSuccessful(mintApiRtn);
            // On an accepted command, blocks until TagEvent or ReaderEvent type 190 clears the id,
            // or about 10 s pass.
            if (rslt == DialogResult.Yes) { SynchronousWaitForResponse(); }
            else if (rslt == DialogResult.Retry && mblnIsPortOpen)
            {
                // After the -160 reconnect, the read is sent once more under a fresh id. This
                // resend is not waited for, so the return reflects only data that had already
                // arrived.
                mintSyncPacketID = NextPacketId();
                mintApiRtn = apiClass.rfReadTags(mintHostId, mintReaderId, 0, ref tagData, 0xE0, 0x0A, true, false, 0x228, mintSyncPacketID);
            }

            // Null when no matching response was captured.
            return mevtSyncTagReadData;
        }

        // Write Tag
        public bool WriteTagData(int pintTagID, string pstrData)
        {
            rfTagSelect_t tagData = InitTagSelect((uint)pintTagID);
            // The text must be digits only. StringToTagData turns "42" into ten bytes ending 4,2.
            mintApiRtn = apiClass.rfWriteTags(mintHostId, mintReaderId, 0, ref tagData, 0xE0, 0x0A, StringToTagData(pstrData), true, false, 0x228, NextPacketId());
            // Unlike the read helpers, this call is made on the caller's thread, so the check uses
            // this write's own API result.
            return (IsTagCommandSuccessful(mintApiRtn) == DialogResult.Yes);
        }

        // Write Tag - Synchronous
        public bool WriteTagDataSynchronous(int pintTagID, string pstrData)
        {
            // Unlike ReadTagSynchronous, this does not first wait for an earlier pending request.
            mevtSyncTagReadData = null;
            mintSyncPacketID = NextPacketId();
            rfTagSelect_t tagData = InitTagSelect((uint)pintTagID);
            mintApiRtn = apiClass.rfWriteTags(mintHostId, mintReaderId, 0, ref tagData, 0xE0, 0x0A, StringToTagData(pstrData), true, false, 0x228, mintSyncPacketID);
            // Waits only when the API accepted the command. Otherwise the capture stays null and
            // the method returns false.
            if (IsTagCommandSuccessful(mintApiRtn) == DialogResult.Yes) SynchronousWaitForResponse();

            return (mevtSyncTagReadData != null);
        }

        #endregion

        #region - Helper Methods and Properties -

        // register API events
        // if already registered, simply return true
        // if not registered, just return true or false
        private bool RegisterAPIEvents()
        {
            try
            {
                if (!mblnIsEventRegistered)
                {
                    // Both callbacks are registered in order. The stored API result ends up as the
                    // tag registration's result.
                    mintApiRtn = apiClass.rfRegisterReaderEvent(ReaderEvent);
                    mintApiRtn = apiClass.rfRegisterTagEvent(TagEvent);
                    mblnIsEventRegistered = true;
                }

                // Success is reported whenever registration did not throw, including when it was
                // already done.
                mintRtn = RFID_RTN_CODES.RFID_SUCCESS;
            }
            catch
            {
                mintRtn = RFID_RTN_CODES.RFID_FAIL_GENERAL;
            }

            return (mintRtn == RFID_RTN_CODES.RFID_SUCCESS ? true : false);
        }

        // return packetid
        private ushort NextPacketId()
        {
            // Packet ids cycle 2, 3 … 221, 0, 1, 2, and so on. The % 222 keeps them below 222, so
            // they never reach the ushort.MaxValue sentinel.
            mintPktID = (ushort)(System.Convert.ToInt16(mintPktID + 1) % 222);
            return mintPktID;
        }

        // Initialize tag selection
        private rfTagSelect_t InitTagSelect() { return InitTagSelect(0); }
        private rfTagSelect_t InitTagSelect(uint pintTagID)
        {
            rfTagSelect_t rtnTag = new rfTagSelect_t();
            // The list has room for 50 ids, but only the first is set and numTags is 1, so exactly
            // one id is sent.
            rtnTag.tagList = new uint[50];
            rtnTag.tagList[0] = pintTagID;
            rtnTag.numTags = 1;
            rtnTag.tagType = 3;
            // LED and speaker follow the EnableTagLED and EnableTagSpeaker properties at the
            // moment each command is built.
            rtnTag.ledOn = mblnEnableTagLED;
            rtnTag.speakerOn = mblnEnableTagSpeaker;

            // single tag mode
            if(pintTagID != 0)
                rtnTag.selectType = 135;
            else
                rtnTag.selectType = 134;

            return rtnTag;
        }

        // Return string IP address
        private string GetStringIP(byte[] ip)
        {
            StringBuilder rslt = new StringBuilder();
            int i = 0, nodeCount = 0;

            // Stops at the first zero byte, at the 20-byte limit, or after a fourth '.', so only
            // four dotted parts are kept.
            while (nodeCount <= 3 && i < 20 && ip[i] != 0)
            {
                // Turns an ASCII digit into its value, so bytes 49,48 become "10". Each character
                // is appended on its own, which rebuilds the number's text.
                if (ip[i] != 46) { rslt.Append(System.Convert.ToInt16(ip[i++]) - 48); }
                else
                {
                    nodeCount++;
                    i++;
                    rslt.Append(".");
                }
            }

            return rslt.ToString();
        }

        // read data from tag
        private string ReadPacketData(byte[] parrTagData)
        {
            StringBuilder rslt = new StringBuilder();
            // Each byte is appended as a decimal number with no separator. Bytes 0,12,3 would give
            // "0123", so values of 10 or more do not round-trip.
            for (int i = 0; i < USER_DATA_LENGTH; i++) { rslt.Append(parrTagData[i]); }
            return rslt.ToString();
        }

        // Convert string value to byte array
        private byte[] StringToTagData(string pstrValue)
        {
            // Left-pads to USER_DATA_LENGTH with '0' characters. Strings already longer are kept
            // whole, giving more than ten bytes.
            pstrValue = pstrValue.PadLeft(USER_DATA_LENGTH, System.Convert.ToChar("0"));
            char[] arrTmp = pstrValue.ToCharArray();
            byte[] rtnBytes = new byte[arrTmp.Length];
            // Each character is parsed as a decimal number, so "0000000123" becomes bytes
            // 0,0,0,0,0,0,0,1,2,3. A non-digit character makes Convert.ToByte throw.
            for (int i = 0; i < arrTmp.Length; i++) { rtnBytes[i] = System.Convert.ToByte(arrTmp[i].ToString()); }
            return rtnBytes;
        }

        // transponder commands
        private bool IsReaderCommandSuccessful(int pintApiCode) { return (pintApiCode == 0) ? true : false; }
        /// <summary>
        /// Turns an API result into Yes, No or Retry for the tag commands. A result of -160 closes
        /// the socket and starts a rescan first.
        /// </summary>
        private DialogResult IsTagCommandSuccessful(int pintApiCode)
        {
            if (pintApiCode == -160)
            {
                CloseNetworkPort();
                ScanNetworkForReaderIP();
                // Polls the port-open flag at most 5 times, 250 ms apart, about 1.25 s in all. It
                // returns Retry whether or not the port reopened.
                for (int i = 0; !mblnIsPortOpen && i < 5; i++)
                {
                    System.Threading.Thread.Sleep(250);
                }
                return DialogResult.Retry;
            }
            // These five codes count as an accepted command. Any other code gives No.
            if (pintApiCode == 0 || pintApiCode == -116 ||
                pintApiCode == 1 || pintApiCode == 2 ||
                pintApiCode == 3) { return DialogResult.Yes; }
            else { return DialogResult.No; }
        }

        // Synchronous Call Wait for Response
        private void SynchronousWaitForResponse() { SynchronousWaitForResponse(200); } // waits 10 seconds/default
        private void SynchronousWaitForResponse(int pintWaitCount)
        {
            // Polls every 50 ms until the pending id returns to ushort.MaxValue. With the default
            // count of 200 it gives up after 201 sleeps, about 10 s, without changing the id.
            for (int i = 1; mintSyncPacketID < ushort.MaxValue; i++)
            {
                System.Threading.Thread.Sleep(50);
                if (i > pintWaitCount) { return; }
            }
        }

        #endregion

    }
}
