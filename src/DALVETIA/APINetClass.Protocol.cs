using System;

namespace DALVETIA
{
    /// <summary>
    /// Packet layout, tag selection and status names the packet builders (BuildTagPacket) and the
    /// serial port code use. The byte offsets follow the layout BuildRdrPacket writes: 0x7e, the
    /// opcode, the length byte, the source byte, the host byte, then the reader address. Command
    /// names that stand for an opcode declared in APINetClass.cs take that opcode (the others take
    /// opcodes no other command uses); the error and
    /// status names take the matching RF_E_ code of APIConsts.
    /// </summary>
    public partial class APINetClass
    {
        // Packet layout
        public const byte ESC = 0x7e;
        public const int LENGTH = 2;
        public const int SRCADDR = 3;
        public const int DSTADDR1 = 4;
        public const int DSTADDR2 = 5;
        public const int UINT8_MAX = 0xff;

        // Tag commands of BuildTagPacket
        public const int CALL_FIELD = CALL_TAG;
        public const int WRITE_USER_DATA = WRITE_TAG;
        public const int READ_USER_DATA = READ_TAG;
        public const int ASSIGN_READER = ASSIGN_TAG_READER;
        public const int CALL_GEN_TEMPERATURE = 0x94;
        public const int SET_GEN_TEMPERATURE = SET_TAG_TEMP_CONFIG;
        public const int GEN_ON = 0x23;
        public const int GEN_STBY = 0x24;
        public const int GEN_OFF = 0x25;

        // Tag selection (rfTagSelect_t.selectType)
        public const uint ALL_TYPE_TAG = 0;
        public const uint ALL_OF_A_TYPE_TAG = 1;
        public const uint SPECIFIC_ID_TAG = 2;
        public const uint SPECIFIC_ID_TAG_BROADCAST = 3;
        public const uint SPECIFIC_RANGE_TAG = 4;

        // Tag kinds (rfTagSelect_t.tagType)
        public const byte TAG_125_KHZ = 1;
        public const byte TELNET_TAG_GEN = 2;
        public const byte TAG_13_56 = 3;

        // Errors returned by the packet builders
        public const int ERR_INVALID_CMD = RF_E_COMMAND;
        public const int ERR_INVALID_PARAM = RF_E_ARGUMENT;
        public const int ERR_SPECIFIED_FUNCTIONALITY_NOT_ENABLED = RF_E_NOT_SUPPORTED;
        public const int ERR_TEMP_RPT_RANGE = RF_E_TEMP_LIMIT;

        /// <summary>Results of the serial port layer and the statuses it puts in event queues.</summary>
        public enum FUNCTION_RETVALS : int
        {
            COMM_RETVAL_SUCCESS = RF_E_NO_ERROR,
            COMM_RETVAL_ERROR_CRC = RF_E_CRC,
            COMM_RETVAL_ERROR_TIMEOUT = RF_E_TIMEOUT,
            COMM_EVENT_STATUS_TIMEOUT = RF_E_NO_RESPONSE,
            COMM_RETVAL_ERROR_INVALID_PKT_LEN = RF_E_PACKET,
            COMM_RETVAL_ERROR_INVALID_READER_ADDRESS = RF_E_READER_ID_NOT_FOUND,
            COMM_RETVAL_ERROR_COMMAND_NOT_UNDERSTOOD = RF_E_COMMAND,
            COMM_RETVAL_ERROR_INVALID_TAG_LEN = RF_E_READ_MEMORY,
            COMM_RETVAL_ERROR_INVALID_BIT_LEN = RF_E_PARAM_OUT_OF_RANGE,
            COMM_RETVAL_ERROR_READER_RETURNED_ERROR = RF_E_RESPOND_ERROR_STATUS,
            COMM_RETVAL_ERROR_COMMPORT_NOT_OPEN = RF_E_CREATE_FILE,
            COMM_RETVAL_ERROR_TIMEOUT_SET = RF_E_SET_COM_TIMEOUT,
            COMM_RETVAL_ERROR_COMMPORT_INIT = RF_E_GET_COM_STATE,
            COMM_RETVAL_ERROR_INIT_TIMEOUT_TABLE = RF_E_SET_COM_STATE
        }
    }
}
