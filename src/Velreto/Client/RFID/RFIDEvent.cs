/*
 * Holds the details of one RFID event as a plain settable record, coming either from the reader or
 * from a tag. Each constructor sets the source and fills in some of the fields. Any field a
 * constructor skips keeps its default until a property setter assigns it. The Message and
 * IPAddress setters trim their input, while the other setters store values unchanged.
 */
using System;

namespace Velreto.Client.RFID
{
    public class RFIDEvent
    {
        /// <summary>
        /// Marks whether the event came from the reader or from a tag; every constructor requires
        /// it, so it is always set explicitly.
        /// </summary>
        public enum RFIDEventSource
        {
            ReaderEvent,
            TagEvent
        }

        private RFIDEventSource mEventsource;
        private string mstrMessage = String.Empty;
        /// <summary>
        /// Both integers stay at Int32.MinValue until TagID, FieldStrength or the six-argument
        /// constructor assigns them, so an unset value differs from a real zero.
        /// </summary>
        private int mintTagID = Int32.MinValue;
        private int mintFieldStrength = Int32.MinValue;
        private string mstrIPAddress = String.Empty;
        private bool mblnEventSuccess = false;
        /// <summary>
        /// These start as empty arrays rather than null, so Length is 0 on a new event; the setters
        /// can still replace them with null.
        /// </summary>
        private byte[] mbytReaderData = new byte[0];
        private byte[] mbytTagData = new byte[0];
        private string mstrTagDataString = String.Empty;

        public string Message
        {
            set
            {
                // Trim is called on the incoming value, so assigning null throws
                // NullReferenceException rather than storing null.
                mstrMessage = value.Trim();
            }

            get
            {
                return mstrMessage;
            }
        }

        public int TagID
        {
            set
            {
                mintTagID = value;
            }

            get
            {
                return mintTagID;
            }
        }

        public int FieldStrength
        {
            set
            {
                mintFieldStrength = value;
            }

            get
            {
                return mintFieldStrength;
            }
        }

        public string IPAddress
        {
            set
            {
                mstrIPAddress = value.Trim();
            }

            get
            {
                return mstrIPAddress;
            }
        }

        public RFIDEventSource EventSource
        {
            set
            {
                mEventsource = value;
            }

            get
            {
                return mEventsource;
            }
        }

        public bool EventSuccess
        {
            set
            {
                mblnEventSuccess = value;
            }

            get
            {
                return mblnEventSuccess;
            }
        }

        public byte[] ReaderDataRaw
        {
            set
            {
                // The setter keeps the caller's array reference itself, so later writes to that
                // array change what ReaderDataRaw returns; TagDataRaw behaves the same way.
                mbytReaderData = value;
            }

            get
            {
                return mbytReaderData;
            }
        }

        public byte[] TagDataRaw
        {
            set
            {
                mbytTagData = value;
            }

            get
            {
                return mbytTagData;
            }
        }

        public string TagDataString
        {
            set
            {
                // Unlike Message and IPAddress, this value is stored without trimming, so leading
                // and trailing spaces are kept.
                mstrTagDataString = value;
            }

            get
            {
                return mstrTagDataString;
            }
        }

        public RFIDEvent(RFIDEventSource source)
        {
            mEventsource = source;
        }

        public RFIDEvent(RFIDEventSource source, string strMessage, bool pblnSuccess)
        {
            mEventsource = source;        
            // This constructor stores the message as passed, without the Trim that the Message
            // setter applies, so a null message is kept as null.
            mstrMessage = strMessage;
            mblnEventSuccess = pblnSuccess;
        }

        public RFIDEvent(RFIDEventSource source, string pstrMessage, int pintTagID, int pintFieldStrength, string pstrIPAddress, bool pblnSuccess)
        {
            mEventsource = source;        
            // Both strings are trimmed here, so a null message or IP address throws
            // NullReferenceException during construction.
            mstrMessage = pstrMessage.Trim();
            mintTagID = pintTagID;
            mintFieldStrength = pintFieldStrength;
            mstrIPAddress = pstrIPAddress.Trim();
            mblnEventSuccess = pblnSuccess;
        }
    }
}
