/*
 * Defines the numeric vocabulary shared by the DALVETIA layer: return statuses, negative error
 * codes, packet identifiers, option and type values, bit masks, size limits and timeout values.
 * Every member is a compile-time constant, so nothing here holds state or depends on call order.
 * Values are only meaningful inside their own group, because different groups reuse the same
 * numbers, such as 1, 2 and 0x0002, for unrelated meanings.
 */
using System;

namespace DALVETIA
{
	#region Global Constants
	/// <summary>
	/// C# inlines const values into every assembly that reads them at compile time, so changing a
	/// value here only reaches callers that are rebuilt against this class.
	/// </summary>
	public class APIConsts
	{
		// Return Status
		public const int RF_S_DONE					= 0;
		/// <summary>
		/// With RF_S_DONE at 0, statuses run from 0 to 4 and are never negative, while every error
		/// code below except RF_E_NO_ERROR is negative. A sign test therefore separates the two
		/// sets, but 0 belongs to both RF_S_DONE and RF_E_NO_ERROR.
		/// </summary>
		public const int RF_S_OK					= 1;
		public const int RF_S_PEND					= 2;
		public const int RF_S_OK_PEND				= 3;
		public const int RF_S_ERROR					= 4;

		// Return Error Codes
		public const int RF_E_NO_ERROR							= 0;
		/// <summary>
		/// Error codes count down from -100 after the single -1 code. The sequence is not
		/// contiguous, so callers must compare against the named constants and cannot treat the
		/// codes as a dense range or as array indexes.
		/// </summary>
		public const int RF_E_UNSPECIFIED						= -1;
		public const int RF_E_PACKET							= -100;
		public const int RF_E_NOT_IMPLEMENTED					= -101;
		public const int	RF_E_NOT_SUPPORTED					= -102;
		public const int RF_E_COMMAND							= -103;
		public const int RF_E_ARGUMENT							= -104;
		public const int RF_E_CRC								= -105;
		public const int RF_E_TIMEOUT							= -106;
		public const int RF_E_CREATE_FILE						= -107;
		public const int RF_E_CREATE_EVENT						= -108;
		public const int RF_E_SET_UP_COMM						= -109;
		public const int RF_E_SET_COM_MASK						= -110;
		public const int RF_E_CREATE_THREAD						= -111;
		public const int RF_E_TERMINATE_THREAD					= -112;
		public const int RF_E_SET_PIORITY						= -113;
		public const int RF_E_SET_COM_STATE						= -114;
		public const int RF_E_SET_COM_TIMEOUT					= -115;
		public const int RF_E_TX								= -116;
		public const int RF_E_ALLOCATE_MEM						= -117;
		public const int RF_E_QUE_FULL							= -118;
		public const int RF_E_RX_QUE_FULL						= -119;
		public const int RF_E_PENDING_PKTID						= -120;
		public const int RF_E_NO_RESPONSE						= -121;
		public const int RF_E_CHECKSUM							= -122;
		public const int RF_E_READ_MEMORY						= -123;
		public const int RF_E_WRITE_MEMORY						= -124;
		public const int	RF_E_RESPOND_ERROR_STATUS			= -125;
		public const int	RF_E_BUILD_PACKET					= -126;
		public const int	RF_E_MAX_READ_MEM_LEN				= -127;
		public const int	RF_E_MAX_WRITE_MEM_LEN				= -128;
		public const int	RF_E_USER_RAM_MEM_ADDR				= -129;
		public const int	RF_E_USER_MEM_BOUNDRY				= -130;
		public const int	RF_E_READER_BUSY					= -131;	// another function is still executing
		public const int	RF_E_PARAM_OUT_OF_RANGE				= -132;
		public const int	RF_E_PKT_ID							= -133;
		/// <summary>
		/// The sequence skips -134 and -136 to -138 here, and skips -141 to -148 before
		/// RF_E_GET_COM_TIMEOUT.
		/// </summary>
		public const int	RF_E_CLOSE_PORT						= -135;
		public const int	RF_E_GET_COM_STATE					= -139;
		public const int	RF_E_PORT_ALREADY_OPEN				= -140;
		public const int	RF_E_GET_COM_TIMEOUT				= -149;
		public const int	RF_E_WINSOCKET_VER_NOT_SUPPORTED	= -150;
		public const int	RF_E_CREATE_SOCKET					= -151;
		public const int	RF_E_INVALID_IP_ADDRESS				= -152;
		public const int	RF_E_INVALID_HOST_NAME				= -153;
		public const int	RF_E_BINDING_SOCKET					= -154;
		public const int	RF_E_CLOSING_SOCKET					= -155;
		public const int	RF_E_CONNECT						= -156;
		public const int	RF_E_GET_INTERFACE_LIST				= -157;
		public const int	RF_E_WSASTARTUP						= -158;
		public const int	RF_E_OPEN_SOCKET					= -159;
		public const int	RF_E_IP_NOT_FOUND					= -160;
		public const int	RF_E_LISTEN							= -161;
		public const int	RF_E_LOADING_LIB					= -162;
		public const int	RF_E_WRITE_IV						= -163;
		public const int	RF_E_SOCKET_EXCEPTION				= -164;
		public const int	RF_E_READING_SOCKET					= -165;
		public const int	RF_E_BLOCKENCRYPT_NOT_FOUND			= -166;
		public const int	RF_E_SOCKET_NOT_ACTIVE				= -167;
		public const int	RF_E_READER_NOT_POWERED_UP			= -168;
		public const int	RF_E_SOCKET_WRITE					= -169;
		public const int	RF_E_SOCKET_READ					= -170;
		public const int	RF_E_CHANGE_IP						= -171;
		public const int	RF_E_INVALID_OEMID					= -172;
		public const int	RF_E_IP_NOT_SCANNED					= -173;
		public const int	RF_E_TEMP_LIMIT						= -174;
		public const int	RF_E_SOCKET_ALREADY_CONNECTED		= -175;
		public const int	RF_E_NO_OPEN_SOCKET					= -176;
		public const int	RF_E_RECV_SETUP_SOCKET				= -177;
		/// <summary>
		/// The sequence skips -178 to -181 before this value.
		/// </summary>
		public const int	RF_E_MAX_FS							= -182;
		public const int	RF_E_COMM_TYPE						= -183;
		public const int	RF_E_DUPLICATED_READER_ID			= -184;
		public const int	RF_E_READER_ID_NOT_FOUND			= -185;

		/// <summary>
		/// Log-related errors use a separate band starting at -900, far below the -100 to -185
		/// communication codes, so a range check can tell the two families apart.
		/// </summary>
		public const int	RF_E_LOG_NULL						= -900;
		public const int	RF_E_LOG_OPEN						= -901;
		public const int	RF_E_LOG_WRITE						= -902;

		// Reader and Generator IDs
		public const int SPECIFIC_READER								= 550;
		/// <summary>
		/// Target selectors run from 550 to 558. They sit apart from the packet ids (100 to 249)
		/// and the config options (560 to 566), so one int parameter can hold any of these groups
		/// without ambiguity.
		/// </summary>
		public const int SPECIFIC_REPEATER								= 551;
		public const int ALL_READERS									= 552;
		public const int ALL_REPEATERS									= 553;
		public const int SPECIFIC_IP									= 554;
		public const int ALL_IPS										= 555;
		public const int SPECIFIC_SFGEN									= 556;
		public const int ALL_SFGEN										= 557;
		public const int ALL_RS232_READERS								= 558;

		// Config Options
		public const int CFG_READER_INIT								= 560;
		/// <summary>
		/// Config options run from 560 to 566, next to the 550 to 558 selector band without
		/// overlapping it.
		/// </summary>
		public const int CFG_REPEATER_INIT								= 561;
		public const int CFG_READER_NEW									= 562;
		public const int CFG_REPEATER_NEW								= 563;
		public const int CFG_REPEATER_BACKWARD_FORWARD					= 564;
		public const int CFG_REPEATER_BACKWARD							= 565;
		public const int CFG_REPEATER_FORWARD							= 566;

		// Packet Id
		public const int RF_READER_POWERUP						= 100;
		public const int RF_STD_FGEN_POWERUP					= 101;
		public const int RF_SMART_FGEN_POWERUP					= 102;
		public const int RF_READER_ENABLE						= 104;
		public const int RF_READER_DISABLE						= 105;
		public const int RF_READER_RESET_ALL					= 106;
		public const int RF_REPEATER_RESET_ALL					= 107;
		public const int RF_READER_RESET						= 108;
		public const int RF_REPEATER_RESET						= 109;
		public const int RF_READER_CONFIG						= 110;
		public const int RF_GET_READER_VERSION					= 111;
		public const int RF_READER_QUERY						= 112;
		public const int RF_POWER_UP							= 113;
		public const int RF_RELAY_ENABLE						= 114;
		public const int RF_RELAY_DISABLE						= 115;
		public const int RF_REPEATER_ENABLE						= 116;
		public const int RF_REPEATER_ENABLE_ALL					= 117;
		public const int RF_READER_ENABLE_ALL					= 118;
		public const int RF_REPEATER_DISABLE_ALL				= 119;
		public const int RF_REPEATER_DISABLE					= 120;
		public const int RF_READER_DISABLE_ALL					= 121;
		public const int RF_RELAY_ENABLE_ALL					= 122;
		public const int RF_RELAY_DISABLE_ALL					= 123;
		public const int RF_READER_PING_ALL						= 124;
		public const int RF_REPEATER_PING_ALL					= 125;
		public const int RF_REPEATER_PING						= 126;
		public const int RF_READER_GET_VERSION_ALL				= 127;
		public const int RF_REPEATER_GET_VERSION_ALL			= 128;
		public const int RF_READER_GET_VERSION					= 129;
		public const int RF_REPEATER_GET_VERSION				= 130;
		public const int RF_TAG_DETECTED						= 131;
		public const int RF_TAG_DETECTED_RSSI					= 132;
		public const int RF_SELECT_FIELD						= 133;
		public const int RF_SELECT_TAG_TYPE						= 134;
		public const int RF_SELECT_TAG_ID						= 135;
		public const int RF_SELECT_TAG_LIST						= 136;
		public const int RF_SELECT_TAG_RANGE					= 137;
		public const int RF_SELECT_TAG_FACTORY					= 138;
		public const int RF_SELECT_FIELDFACTORY					= 139;
		public const int RF_TAG_CONFIGURE						= 140;
		public const int RF_TAG_ENABLE							= 141;
		public const int RF_TAG_DISABLE							= 142;
		public const int RF_TAG_QUERY							= 143;
		public const int RF_TAG_CALL							= 144;
		public const int RF_TAG_READ							= 145;
		public const int RF_TAG_WRITE							= 146;
		public const int RF_CONFIG_STD_FGEN						= 147;
		public const int RF_QUERY_STD_FGEN						= 148;
		public const int RF_TAG_ASSIGN_READER					= 149;
		public const int RF_INVALID_PACKET						= 150;
		public const int RF_GET_INPUT_STATUS					= 151;
		public const int RF_GET_INPUT_STATUS_ALL				= 152;
		public const int RF_GET_TAG_TEMP_CONFIG					= 153;
		public const int RF_SET_TAG_TEMP_CONFIG					= 154;
		public const int RF_GET_TAG_TEMP						= 155;
		public const int RF_TAG_TEMP							= 156;
		public const int RF_SET_TAG_TEMP_LOG_TIMESTAMP			= 157;
		public const int RF_GET_TAG_TEMP_LOG_TIMESTAMP			= 158;
		public const int RF_STANDARD_READER						= 160;
		public const int RF_ENABLE_AT_POWERUP					= 161;
		public const int RF_RESPOND_TO_BROADCAST				= 162;
		public const int RF_SCAN_NETWORK						= 163;
		public const int RF_OPEN_SOCKET							= 164;
		public const int RF_SCANN_BUSY							= 165;
		public const int RF_SCAN_IP								= 166;
		public const int RF_CLOSE_SOCKET						= 167;
		public const int RF_READER_QUERY_ALL					= 168;
		public const int RF_SEND_RSSI							= 169;
		public const int RF_READER_CONFIG_TX_WT					= 170;
		public const int RF_READER_CONFIG_TX_WT_ALL				= 171;
		public const int RF_SELECT_TAG_ID_ANY_TYPE				= 172;

		/// <summary>
		/// RF_END_OF_BROADCAST stands alone at 190. No id between 173 and 189 is defined.
		/// </summary>
		public const int RF_END_OF_BROADCAST					= 190;

		public const int RF_SET_RDR_FS							= 195;
		public const int RF_SET_RDR_FS_ALL						= 196;
		public const int RF_GET_RDR_FS							= 197;
		public const int RF_GET_RDR_FS_ALL						= 198;
		public const int RF_RESET_SMART_FGEN_ALL				= 199;
		public const int RF_RESET_SMART_FGEN					= 200;
		public const int RF_QUERY_SMART_FGEN					= 201;
		public const int RF_QUERY_SMART_FGEN_ALL				= 202;
		public const int RF_CALL_TAG_SMART_FGEN					= 203;
		public const int RF_SET_FS_SMART_FGEN					= 204;
		public const int RF_SET_FS_SMART_FGEN_ALL				= 205;
		public const int RF_GET_FS_SMART_FGEN					= 206;
		public const int RF_GET_FS_SMART_FGEN_ALL				= 207;
		public const int RF_SET_CONFIG_SMART_FGEN				= 208;
		public const int RF_SET_CONFIG_SMART_FGEN_ALL			= 209;
		public const int RF_READER_CONFIG_ALL					= 215;
		public const int RF_GET_READER_CONFIG					= 216;
		public const int RF_GET_READER_CONFIG_ALL				= 217;
		public const int RF_GET_TAG_LED_CONFIG					= 218;
		public const int RF_GET_TAG_LED_CONFIG_ALL				= 219;
		public const int RF_GET_TAG_SPEAKER_CONFIG				= 220;
		public const int RF_SET_TAG_LED_CONFIG					= 221;
		public const int RF_SET_TAG_SPEAKER_CONFIG				= 222;
		public const int RF_CONFIG_INPUT_PORT					= 223;
		public const int RF_CONFIG_INPUT_PORT_ALL				= 224;
		/// <summary>
		/// The tampered variants are separate ids, 225 and 226, and are not RF_TAG_DETECTED (131)
		/// or RF_TAG_DETECTED_RSSI (132) with a flag bit added. Code that matches detections has to
		/// test all four values.
		/// </summary>
		public const int RF_TAG_DETECTED_TAMPERED				= 225;
		public const int RF_TAG_DETECTED_RSSI_TAMPERED			= 226;

		// Tag Config Mask Bit
		public const short RF_CFG_TAG_ID							= 0x0001;
		/// <summary>
		/// Each mask is a single bit, and 0x0008 is not used. Combining them with | yields an int
		/// in C#, so storing the result back into a short needs a cast. For example, RF_CFG_TAG_ID
		/// | RF_CFG_TAG_TYPE gives 0x0003.
		/// </summary>
		public const short RF_CFG_TAG_TYPE							= 0x0002;
		public const short RF_CFG_TAG_TIF_GC						= 0x0004;
		public const short RF_CFG_TAG_RESEND_TIME					= 0x0010;
		public const short RF_CFG_TAG_REPORT_TAMPER					= 0x0020;
		public const short RF_CFG_TAG_REPORT_TAMPER_HISTORY			= 0x0040;
		public const short RF_CFG_TAG_REPORT_NO_TAMPER				= 0x0080;
		public const short RF_CFG_TAG_FACTORY_SETTING				= 0x0100;

		// Tag Type
		public const byte ALL_TAGS									= 0;
		/// <summary>
		/// Tag types 5 and 6 are not defined, so FACTORY_TAG at 7 is the largest. Every value fits
		/// in three bits.
		/// </summary>
		public const byte ACCESS_TAG								= 1;
		public const byte INVENTORY_TAG								= 2;
		public const byte ASSET_TAG									= 3;
		public const byte CAR_TAG									= 4;
		public const byte FACTORY_TAG								= 7;

		// Tamper switch normal input type
		public const short IGNOR_INPUT_CHANGE					= 1;
		/// <summary>
		/// These values run from 1 to 3, while the tamper input types below run from 0 to 3. Equal
		/// numbers mean different things in the two groups.
		/// </summary>
		public const short REPORT_INPUT_CHANGE					= 2;
		public const short NO_CHANGE_INPUT						= 3;

		// Tampoer switch input type
		public const byte NORMAL_CLOSED							= 0;
		/// <summary>
		/// The four states take values 0 to 3, so they fit in two bits.
		/// </summary>
		public const byte NORMAL_OPEN							= 1;
		public const byte FAULTY_CLOSED							= 2;
		public const byte FAULTY_OPEN							= 3;

		// Tag Data Encryption
		public const byte ENCRYPT_DATA								= 2;
		/// <summary>
		/// Only 0 and 2 are defined, and 1 has no meaning here.
		/// </summary>
		public const byte NO_ENCRYPTION								= 0;

		// Temp Option
		public const short RF_TIME_HOUR							= 80;
		/// <summary>
		/// The time units occupy 80 to 82 and the temperature levels occupy 85 to 87. 83 and 84 are
		/// unused.
		/// </summary>
		public const short RF_TIME_MINUTE						= 81;
		public const short RF_TIME_SECOND						= 82;
		public const short RF_TAG_TEMP_NORM						= 85;
		public const short RF_TAG_TEMP_HIGH						= 86;
		public const short RF_TAG_TEMP_LOW						= 87;

		// Reader Options
		public const short RF_NO_CHANGE							= 300;
		/// <summary>
		/// RF_NO_CHANGE (300) lies outside the 1 and 2 used by the options that follow it, so it
		/// cannot be mistaken for either option.
		/// </summary>
		public const short RF_NO_BROADCAST_RESP					= 1;
		public const short RF_POWERUP_DISABLE						= 2;

		// Reader Type
		public const short RF_RDR_PROG_STATION						= 1;
		/// <summary>
		/// Reader types run contiguously from 1 to 6.
		/// </summary>
		public const short RF_RDR_STANDARD							= 2;
		public const short RF_RDR_ACCESS_CTRL						= 3;
		public const short RF_RDR_SMALL_RF							= 4;
		public const short RF_RDR_PDA								= 5;
		public const short RF_FGEN_READER							= 6;

		// Versions
		public const short RF_VER_DATA								= 500;
		/// <summary>
		/// Version selectors use 500 to 502, clear of the packet-id and selector bands.
		/// </summary>
		public const short RF_VER_PRG								= 501;
		public const short RF_VER_HOST									= 502;

		// Field Strength
		public const short RF_ABSOLUTE								= 1;
		/// <summary>
		/// These share the numbers 1 to 3 with the Field Strength Modifier group at the end of the
		/// class, but not their meanings. For example, 3 is RF_INCREMENT here and RF_ABS_FS there,
		/// so values from the two groups must not be mixed.
		/// </summary>
		public const short RF_RANGE									= 2;
		public const short RF_INCREMENT								= 3;
		public const short RF_DECREMENT								= 4;

		// Respond Options
		public const short RESPOND_SPEC_RDR			= 1;
		public const short RESPOND_ANY_RDR				= 2;

		// Network Port Number
		public const short NET_PORT_NUM							= 10001;

		// Tag Status Flags
		public const int TS_BatteryLow							= 0x00000001;
		/// <summary>
		/// Flags occupy bits 0 to 5 and are tested with &amp;. For example, a status of 0x00000021
		/// has TS_BatteryLow and TS_Enabled set.
		/// </summary>
		public const int TS_TamperSwitch						= 0x00000002;
		public const int TS_ContinousField						= 0x00000004;
		public const int TS_Bidirectional						= 0x00000008;
		public const int TS_BatteryRechargeable					= 0x00000010;
		public const int TS_Enabled								= 0x00000020;
		/// <summary>
		/// This is a three-bit field in bits 6 to 8, not a single flag. It is read as (status &amp;
		/// TS_Type) &gt;&gt; 6, which yields 0 to 7. For example, 0x000000E5 &amp; 0x1C0 gives
		/// 0xC0, and shifting right by 6 gives 3.
		/// </summary>
		public const int TS_Type								= 0x000001C0;
		/// <summary>
		/// 0xFFFFFE00 exceeds int.MaxValue, so it needs the uint type. The flags, the TS_Type field
		/// and this mask are disjoint and together cover all 32 bits: 0x1FF | 0xFFFFFE00 =
		/// 0xFFFFFFFF.
		/// </summary>
		public const uint TS_Reserved							= 0xFFFFFE00;

		// Packet ids for new packets
		public const int QUERY_SMART_FGEN_PKT_ID					= 236;
		/// <summary>
		/// These ids run from 236 to 249, above the largest earlier packet id (226), so they do not
		/// collide with it.
		/// </summary>
		public const int SET_FS_SMART_FGEN_PKT_ID					= 237;
		public const int GET_FS_SMART_FGEN_PKT_ID					= 238;
		public const int SET_CONFIG_SMART_FGEN_PKT_ID				= 239;
		public const int CONFIG_READER_TX_PKT_ID					= 240;
		public const int GET_READER_CONFIG_PKT_ID					= 241;
		public const int GET_TAG_LED_CONFIG_PKT_ID					= 242;
		public const int GET_TAG_SPEAKER_CONFIG_PKT_ID				= 243;
		public const int SET_TAG_LED_CONFIG_PKT_ID					= 244;
		public const int SET_TAG_SPEAKER_CONFIG_PKT_ID				= 245;
		public const int QUERY_STD_FGEN_PKT_ID						= 246;
		public const int CONFIG_STD_FGEN_PKT_ID						= 247;
		public const int GET_RDR_FS_PKT_ID							= 248;
		public const int CONFIG_TAG_PKT_ID							= 249;

		// Data Count constants
		public const int	MAX_TAG_SELECT									= 50;
		/// <summary>
		/// MAX_DATA at 255 is the largest value a byte can hold. MAX_TAG_SELECT and MAX_TAG_WRITE
		/// are separate, smaller counts.
		/// </summary>
		public const  int MAX_DATA									= 255;
		public const  int IP_MAX_DATA								= 20;
		public const  int MAX_TAG_WRITE							= 15;
		public const  int APP_RESP_MAX_QUE_SIZE					= 100;
		/// <summary>
		/// The input and output queues have equal sizes of 512, while the application response
		/// queue size is 100.
		/// </summary>
		public const  int IN_QUE_SIZE								= 512;
		public const  int OUT_QUE_SIZE								= 512;

		// Timeout Values
		public const  short MAX_WAIT_RESET_ALL_READERS			= 6;
		/// <summary>
		/// In every pair, the _ALL variant has the larger value of the two. The reader, relay,
		/// config, field-strength, version and input-port waits use 4 for one target and 6 for all
		/// targets. No time unit is stated here.
		/// </summary>
		public const  short MAX_WAIT_RESET_READER					= 4;
		public const  short MAX_WAIT_ENABLE_ALL_RELAYS			= 6;
		public const  short MAX_WAIT_ENABLE_RELAY					= 4;
		public const  short MAX_WAIT_DISABLE_ALL_RELAYS			= 6;
		public const  short MAX_WAIT_DISABLE_RELAY					= 4;
		public const  short MAX_WAIT_ENABLE_ALL_READERS			= 6;
		public const  short MAX_WAIT_ENABLE_READER					= 4;
		public const  short MAX_WAIT_DISABLE_ALL_READERS			= 6;
		public const  short MAX_WAIT_DISABLE_READER				= 4;
		public const  short MAX_WAIT_QUERY_ALL_READERS			= 6;
		public const  short MAX_WAIT_QUERY_READER					= 4;
		/// <summary>
		/// Tag and field-generator waits use 5 for one target and 8 for all targets. The standard
		/// field-generator waits have no _ALL variant and are 5.
		/// </summary>
		public const  short MAX_WAIT_CALL_ALL_TAGS				= 8;
		public const  short MAX_WAIT_CALL_TAG						= 5;
		public const  short MAX_WAIT_GLOBAL_CALL_ALL_TAGS			= 8;
		public const  short MAX_WAIT_GLOBAL_CALL_TAG				= 5;
		public const  short MAX_WAIT_CONFIG_READER					= 4;
		public const  short MAX_WAIT_CONFIG_ALL_READERS			= 6;
		public const  short MAX_WAIT_CONFIG_READER_TX_WT			= 4;
		public const  short MAX_WAIT_CONFIG_TX_WT_ALL_READERS		= 6;
		public const  short MAX_WAIT_GET_READER_CONFIG				= 4;
		public const  short MAX_WAIT_GET_READER_CONFIG_ALL			= 6;
		public const  short MAX_WAIT_GET_RDR_FS					= 4;
		public const  short MAX_WAIT_GET_RDR_FS_ALL				= 6;
		public const  short MAX_WAIT_SET_RDR_FS					= 4;
		public const  short MAX_WAIT_SET_RDR_FS_ALL				= 6;
		public const  short MAX_WAIT_GET_READER_VERSION			= 4;
		public const  short MAX_WAIT_GET_READER_VERSION_ALL		= 6;
		public const  short MAX_WAIT_GET_INPUT_STATUS				= 4;
		public const  short MAX_WAIT_GET_INPUT_STATUS_ALL			= 6;
		public const  short MAX_WAIT_CONFIG_INPUT_PORT				= 4;
		public const  short MAX_WAIT_CONFIG_INPUT_PORT_ALL			= 6;
		public const  short MAX_WAIT_ENABLE_ALL_TAGS				= 8;
		public const  short MAX_WAIT_ENABLE_TAG					= 5;
		public const  short MAX_WAIT_QUERY_ALL_TAGS				= 8;
		public const  short MAX_WAIT_QUERY_TAG						= 5;
		public const  short MAX_WAIT_READ_ALL_TAGS					= 8;
		public const  short MAX_WAIT_READ_TAG						= 5;
		public const  short MAX_WAIT_GET_TAG_LED_CONFIG_ALL		= 8;
		public const  short MAX_WAIT_GET_TAG_LED_CONFIG			= 5;
		public const  short MAX_WAIT_WRITE_ALL_TAGS				= 8;
		public const  short MAX_WAIT_WRITE_TAG						= 5;
		public const  short MAX_WAIT_CONFIG_ALL_TAGS				= 8;
		public const  short MAX_WAIT_CONFIG_TAG					= 5;
		public const  short MAX_WAIT_GET_ALL_TAGS_TEMP				= 8;
		public const  short MAX_WAIT_GET_TAG_TEMP					= 5;
		public const  short MAX_WAIT_SET_ALL_TAGS_TEMP				= 8;
		public const  short MAX_WAIT_SET_TAG_TEMP					= 5;
		public const  short MAX_WAIT_ASSIGN_TAG_READER_ALL		= 8;
		public const  short MAX_WAIT_ASSIGN_TAG_READER				= 5;
		public const  short MAX_WAIT_QUERY_STD_FGEN				= 5;
		public const  short MAX_WAIT_CONFIG_STD_FGEN				= 5;
		public const  short MAX_WAIT_RESET_ALL_FGENS				= 8;
		public const  short MAX_WAIT_RESET_FGEN					= 5;
		public const  short MAX_WAIT_QUERY_ALL_FGENS				= 8;
		public const  short MAX_WAIT_QUERY_FGEN					= 5;
		public const  short MAX_WAIT_GET_FS_SMART_FGEN_ALL			= 8;
		public const  short MAX_WAIT_GET_FS_SMART_FGEN				= 5;
		public const  short MAX_WAIT_SET_FS_SMART_FGEN_ALL			= 8;
		public const  short MAX_WAIT_SET_FS_SMART_FGEN				= 5;
		public const  short MAX_WAIT_SET_CONFIG_SMART_FGEN_ALL		= 8;
		public const  short MAX_WAIT_SET_CONFIG_SMART_FGEN			= 5;

		// RF reader and field generator constants
		public const  short MAX_PORT								= 100;
		/// <summary>
		/// MAX_REG_READER_ID and MAX_READER are both 255, the largest value of a byte.
		/// </summary>
		public const  short MAX_REG_READER_ID						= 255;
		public const  short MAX_READER								= 255;
		/// <summary>
		/// READY, FULL and BUSY are state values 0 to 2 to be compared for equality, not bit flags.
		/// </summary>
		public const  short READY									= 0;
		public const  short FULL									= 1;
		public const  short BUSY									= 2;
		public const  short MAX_READ_DATA_LEN						= 12;
		public const  short MAX_WRITE_DATA_LEN						= 12;

		// Application Reader Configuration Mask Bits
		public const  short MEM_READ_BOUNDRY_LIMIT					= 16;
		/// <summary>
		/// The read and write boundary limits are both 16, which differs from MAX_READ_DATA_LEN and
		/// MAX_WRITE_DATA_LEN (12) above.
		/// </summary>
		public const  short MEM_WRITE_BOUNDRY_LIMIT				= 16;
		/// <summary>
		/// The CFG_ masks are single bits from 0x0001 to 0x0040. The RF_MD_ masks after them reuse
		/// 0x0001 to 0x0008, so the two mask sets must not be combined in one value.
		/// </summary>
		public const  short CFG_HOST_ID							= 0x0001;
		public const  short CFG_READER_ID							= 0x0002;
		public const  short CFG_REPEATER_ID						= 0x0004;
		public const  short CFG_READER_TYPE						= 0x0008;
		public const  short CFG_READER_OPTIONS						= 0x0010;
		public const  short CFG_TX_TIME							= 0x0020;
		public const  short CFG_WT_TIME							= 0x0040;
		/// <summary>
		/// Active high and active low are separate bits, as are enable and disable, so one mask
		/// value can carry either or both bits of a pair.
		/// </summary>
		public const  short RF_MD_ACTIVE_HIGH						= 0x0001;
		public const  short RF_MD_ACTIVE_LOW						= 0x0002;
		public const  short RF_MD_ENABLE							= 0x0004;
		public const  short RF_MD_DISABLE							= 0x0008;

		/// <summary>
		/// As zero, ALL_PARAMS adds nothing when combined with | and can never be found with an
		/// &amp; test. It can only be detected by comparing the whole mask for equality with 0.
		/// </summary>
		public const  short ALL_PARAMS								= 0x0000;
		public const  short ASSIGNED_RDR_ID						= 0x0002;
		public const  short FGEN_ID								= 0x0004;
		public const  short TAG_TYPE								= 0x0008;
		public const  short TAG_ID									= 0x0010;
		public const  short TX_TIME								= 0x0020;
		public const  short WAIT_TIME								= 0x0040;
		public const  short FIELD_STRENGTH							= 0x0080;
		/// <summary>
		/// Unlike its neighbours, FS_RANGE is not a single bit. 0x0109 is 0x0100 + 0x0008 + 0x0001,
		/// and 0x0008 is the same bit as TAG_TYPE.
		/// </summary>
		public const  short FS_RANGE								= 0x0109;
		public const  short MOTION_DETECT_STATUS					= 0x0200;
		public const  short MOTION_DETECT_ACTIVE					= 0x0400;

		// Field Strength Modifier
		public const  short RF_INC_FS								= 1;
		/// <summary>
		/// The modifiers run from 1 to 3 and assign different meanings to the same numbers as the
		/// Field Strength group, where 1 is RF_ABSOLUTE but here 1 is RF_INC_FS.
		/// </summary>
		public const  short RF_DEC_FS								= 2;
		public const  short RF_ABS_FS								= 3;
	}
	#endregion Global Constants
}
