/*
 * Translates integer status codes from the RFID API into their symbolic RF_E_ names for display or
 * logging. Callers pass a code to the static ErrorMessage method and get back the matching name.
 * Any code that has no case returns "NOT FOUND". No state is kept, so calls need no setup and can
 * run in any order or from several threads.
 */
using System.Collections.Generic;

namespace Velreto.Client.RFID
{
    /// <summary>
    /// The class exists only to host the static lookup; creating an instance gives no extra
    /// behaviour.
    /// </summary>
    public class RFID_API_MSG
    {
        /// <summary>
        /// The empty public constructor holds no state; ErrorMessage is static and is called on the
        /// class, for example RFID_API_MSG.ErrorMessage(code).
        /// </summary>
        public RFID_API_MSG()
        {
        }

        /// <summary>
        /// Returns the symbolic name for pintErrNum, not a readable sentence; for example
        /// ErrorMessage(-121) returns "RF_E_NO_RESPONSE" and ErrorMessage(-121 + 1000) returns "NOT
        /// FOUND".
        /// </summary>
        public static string ErrorMessage(int pintErrNum)
        {
            // Each label appears once, so the order of cases has no effect on the result; a code
            // maps to exactly one name, and a new code only needs a new case with a distinct
            // value.
            switch(pintErrNum)
            {
                // Zero is the single success value and still returns a name, so callers that only
                // want failures must check for 0 before calling.
                case 0:     // Success
                    return "RF_E_NO_ERROR";
                                
                // A plain -1 is a catch-all failure; the specific errors below use values from
                // -100 down to -185, plus -900 to -902.
                case -1:    // General error  
                    return "RF_E_UNSPECIFIED";

                // From here on the cases are arranged by returned name rather than by numeric
                // value, so look a code up by its number, not by its position in the list.
                case -117:  // RF_E_ALLOCATE
                    return "RF_E_ALLOCATE_MEM";

                case -104:  // Invalid param
                    return "RF_E_ARGUMENT";

                case -154:  // RF_E_BINDING_SOCKET 
                    return "RF_E_BINDING_SOCKET";

                case -166:  // RF_E_BLOCKENCRYPT_NOT_FOUND
                    return "RF_E_BLOCKENCRYPT_NOT_FOUND";

                case -126:  // RF_E_BUILD_PACKET
                    return "RF_E_BUILD_PACKET";

                case -171:  //RF_E_CHANGE_IP 
                    return "RF_E_CHANGE_IP";

                case -122:  // RF_E_CHECKSUM
                    return "RF_E_CHECKSUM";

                case -135:  // RF_E_CLOSE_PORT
                    return "RF_E_CLOSE_PORT";

                case -155:  //RF_E_CLOSING_SOCKET 
                    return "RF_E_CLOSING_SOCKET";

                case -183:  // RF_E_COMM_TYPE
                    return "RF_E_COMM_TYPE";

                case -103:  // Invalid Command
                    return "RF_E_COMMAND";

                case -156:  // RF_E_CONNECT
                    return "RF_E_CONNECT";

                case -105:  // INVALID CRC
                    return "RF_E_CRC";

                case -108:  // RF_E_CREATE_EVENT
                    return "RF_E_CREATE_EVENT";

                case -107:  // RF_E_CREATE_FILE
                    return "RF_E_CREATE_FILE";

                case -151:  // RF_E_CREATE_SOCKET 
                    return "RF_E_CREATE_SOCKET";

                case -111:  // RF_E_CREATE_THREAD
                    return "RF_E_CREATE_THREAD";

                case -184:  // RF_E_DUPLICATED_READER_ID
                    return "RF_E_DUPLICATED_READER_ID";

                case -139:  //RF_E_GET_COM_STATE
                    return "RF_E_GET_COM_STATE";

                case -149:  // RF_E_GET_COM_TIMEOUT
                    return "RF_E_GET_COM_TIMEOUT";

                case -157:  // RF_E_GET_INTERFACE_LIST
                    return "RF_E_GET_INTERFACE_LIST";

                case -153:  // RF_E_INVALID_HOST_NAME
                    return "RF_E_INVALID_HOST_NAME";

                case -152:  // RF_E_INVALID_IP_ADDRESS
                    return "RF_E_INVALID_IP_ADDRESS";

                case -172:  //RF_E_INVALID_OEMID 
                    return "RF_E_INVALID_OEMID";

                case -160:  // RF_E_IP_NOT_FOUND
                    return "RF_E_IP_NOT_FOUND";

                case -173:  // RF_E_IP_NOT_SCANNED
                    return "RF_E_IP_NOT_SCANNED";
                
                case -161:  // RF_E_LISTEN
                    return "RF_E_LISTEN";

                case -162:  // RF_E_LOADING_LIB
                    return "RF_E_LOADING_LIB";

                // The three codes in the -900 range are separate from the -1xx communication and
                // device codes and cover the logging channel: a null log, opening it and writing
                // to it.
                case -900:  // RF_E_LOG_NULL
                    return "RF_E_LOG_NULL";

                case -901:  // RF_E_LOG_OPEN
                    return "RF_E_LOG_OPEN";

                case -902:  // RF_E_LOG_WRITE
                    return "RF_E_LOG_WRITE";
            
                case -182:  // RF_E_MAX_FS
                    return "RF_E_MAX_FS";

                case -127:  // RF_E_MAX_READ_MEM_LEN
                    return "RF_E_MAX_READ_MEM_LEN";

                case -128:  //RF_E_MAX_WRITE_MEM_LEN 
                    return "RF_E_MAX_WRITE_MEM_LEN";

                case -176:  // RF_E_NO_OPEN_SOCKET
                    return "RF_E_NO_OPEN_SOCKET";

                // A missing reply gets its own code, different from RF_E_TIMEOUT (-106) further
                // down, so the two cases can be told apart by number.
                case -121: // timed out no response
                    return "RF_E_NO_RESPONSE";

                case -101:  // Not implemented
                    return "RF_E_NOT_IMPLEMENTED";

                case -102:  // Not supported by implementation
                    return "RF_E_NOT_SUPPORTED";

                case -159:  // RF_E_OPEN_SOCKET
                    return "RF_E_OPEN_SOCKET";
                
                // -100 is the lowest-magnitude value in the -1xx block; a packet that could not be
                // parsed reports here, while a bad checksum uses -122 and a bad CRC uses -105.
                case -100:   // Not proper Packet
                    return "RF_E_PACKET";

                case -132:  // RF_E_PARAM_OUT_OF_RANGE
                    return "RF_E_PARAM_OUT_OF_RANGE";

                // This code concerns a packet ID that is still pending, while -133 just below
                // covers the packet ID itself.
                case -120:  // Pending ID
                    return "RF_E_PENDING_PKTID";

                case -133:  // RF_E_PKT_ID
                    return "RF_E_PKT_ID";

                case -140:  // RF_E_PORT_ALREADY_OPEN
                    return "RF_E_PORT_ALREADY_OPEN";

                case -118:  // Queue is full
                    return "RF_E_QUE_FULL";

                case -123:  // RF_E_READ_MEMORY
                    return "RF_E_READ_MEMORY";

                case -131:  // RF_E_READER_BUSY
                    return "RF_E_READER_BUSY";

                case -185:  // RF_E_READER_ID_NOT_FOUND
                    return "RF_E_READER_ID_NOT_FOUND";

                case -168:  // RF_E_READER_NOT_POWERED_UP
                    return "RF_E_READER_NOT_POWERED_UP";

                case -165:  // RF_E_READING_SOCKET
                    return "RF_E_READING_SOCKET";

                case -177:  // RF_E_RECV_SETUP_SOCKET
                    return "RF_E_RECV_SETUP_SOCKET";

                case -125:  // RF_E_RESPOND_ERROR_STATUS
                    return "RF_E_RESPOND_ERROR_STATUS";

                // A full receive queue (-119) has a code separate from the general full queue
                // (-118), so callers can see which side overflowed.
                case -119:  // RX Queue is full
                    return "RF_E_RX_QUE_FULL";

                case -110:
                    return "RF_E_SET_COM_MASK";

                case -114:
                    return "RF_E_SET_COM_STATE";

                case -115:  // RF_E_SET_COM_TIMEOUT
                    return "RF_E_SET_COM_TIMEOUT";

                case -113:  // RF_E_SET_PIORITY
                    return "RF_E_SET_PIORITY";
                
                case -109:  // RF_E_SET_UP_COMM
                    return "RF_E_SET_UP_COMM";

                case -175:  // RF_E_SOCKET_ALREADY_CONNECTED
                    return "RF_E_SOCKET_ALREADY_CONNECTED";

                case -164:  // RF_E_SOCKET_EXCEPTION
                    return "RF_E_SOCKET_EXCEPTION";

                case -167:  // RF_E_SOCKET_NOT_ACTIVE
                    return "RF_E_SOCKET_NOT_ACTIVE";

                case -170:  //RF_E_SOCKET_READ 
                    return "RF_E_SOCKET_READ";

                case -169:  // RF_E_SOCKET_WRITE
                    return "RF_E_SOCKET_WRITE";

                case -174:  // RF_E_TEMP_LIMIT
                    return "RF_E_TEMP_LIMIT";

                case -112:  // RF_E_TERMINATE_THREAD
                    return "RF_E_TERMINATE_THREAD";

                // Timeout (-106) and no response (-121) are distinct numbers, so logs show which
                // one occurred.
                case -106:  // TIme out
                    return "RF_E_TIMEOUT";
                
                case -116:  // TX
                    return "RF_E_TX";

                case -130:  // RF_E_USER_MEM_BOUNDRY
                    return "RF_E_USER_MEM_BOUNDRY";

                case -129:  // RF_E_USER_RAM_MEM_ADDR
                    return "RF_E_USER_RAM_MEM_ADDR";

                case -150:  // RF_E_WINSOCKET_VER_NOT_SUPPORTED
                    return "RF_E_WINSOCKET_VER_NOT_SUPPORTED";

                case -163:  // RF_E_WRITE_IV
                    return "RF_E_WRITE_IV";

                case -124:  // RF_E_WRITE_MEMORY
                    return "RF_E_WRITE_MEMORY";

                case -158:  // RF_E_WSASTARTUP
                    return "RF_E_WSASTARTUP";
            
                // Any value without a case, including positive numbers and gaps within the
                // negative ranges such as -134 or -136, ends up here, so the result is never null.
                default:
                    return "NOT FOUND";
            }
        }
    }
}
