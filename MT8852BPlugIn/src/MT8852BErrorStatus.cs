/*
 * Turns one status string from the instrument into flags and numeric codes, and keeps four error
 * strings alongside it. The constructor does all the parsing once. It reads characters at fixed
 * positions given by the index constants and picks one of two layouts by the string's length.
 * Read-only properties hand the results out. Two of them turn codes into short text on every read,
 * through the DSP and internal-HCI lookup switches, which return an empty string for any code they
 * do not list.
 */
using System;
using System.Globalization;

namespace MT8852BPlugIn
{
    [Serializable]
    public struct MT8852BErrorStatus
    {
        /// <summary>
        /// DSP status codes 0x01 to 0x17; GetDspStatusMessage compares the parsed dspStatus against
        /// these values.
        /// </summary>
        private const byte DSP_SEARCHING_CHANNEL = 0x01;
        private const byte DSP_SEARCHING_SYNC_WORD = 0x02;
        private const byte DSP_INCORRECT_PACKET_LENGTH = 0x03;
        private const byte DSP_NO_PAYLOAD = 0x04;
        private const byte DSP_SYSTEM_AUTO_RANGING = 0x05;
        private const byte DSP_INCORRECT_PACKET = 0x06;
        private const byte DSP_INCORRECT_PACKET_TYPE = 0x07;
        private const byte DSP_OVER_RANGE = 0x08;
        private const byte DSP_UNDER_RANGE = 0x09;
        private const byte DSP_INVALID_PAYLOAD = 0x0A;
        private const byte DSP_EDR_START_ERROR = 0x0B;
        private const byte DSP_EDR_P0CORRELATION_ERROR = 0x0C;
        private const byte DSP_EDR_P0ERROR = 0x0D;
        private const byte DSP_EDR_EDRCORRELATION_ERROR = 0x0E;
        private const byte DSP_EDR_EDRERROR = 0x0F;
        private const byte DSP_EDR_PACKET_TYPE_ERROR = 0x10;
        private const byte DSP_EDR_NO_MOD_MODE = 0x11;
        private const byte DSP_EDR_PIBY4_MODULATION_NOT_FOUND = 0x12;
        private const byte DSP_EDR_8DPSK_MODULATION_NOT_FOUND = 0x13;
        private const byte DSP_EDR_INVALID_PACKET_TYPE_ERROR = 0x14;
        private const byte DSP_EDR_UNKNOWN_PACKET_TYPE_ERROR = 0x15;
        private const byte DSP_EDR_LENGTH_MISMATCH = 0x16;
        private const byte DSP_EDR_INSUFFICIENT_BLOCKS = 0x17;

        // Errors not listed in the Bluetooth spec
        private const byte ET_NO_ERRORS = 0x50;
        private const byte ET_UNKNOWN_MSG_TYPE = 0x51; // A message was received without a valid Ack, Data or End tag
        private const byte ET_UNKNOWN_CMD_TYPE = 0x52;
        private const byte ET_CONNECTION_FAILED = 0x53;
        private const byte ET_DISCONNECTION_FAILED = 0x54;
        private const byte ET_HCI_COMM_FAILED = 0x55;
        private const byte ET_HCI_CMD_TIMEOUT = 0x56;
        private const byte ET_HCI_FAIL_RETURNED = 0x57;
        private const byte ET_PROTOCOL_ERROR = 0x58;
        /// <summary>
        /// The ET_ codes from ET_PKTS_NOT_MEAS_ERROR to ET_BD_ADDR_CLASH (0x59 to 0x62) sit above
        /// every ERR_ value, so GetInternalHciStatusMessage can switch on them alongside ERR_ codes
        /// without duplicate case labels.
        /// </summary>
        private const byte ET_PKTS_NOT_MEAS_ERROR = 0x59;
        private const byte ET_NO_END_EVENT_ERROR = 0x5A;
        private const byte ET_DUT_NOT_IN_TEST_MODE = 0x5B;
        private const byte ET_HARDWARE_ERROR = 0x5C;
        private const byte ET_CMD_NOT_SUPPORTED = 0x5D;
        private const byte ET_EVENT_SYNC_ERR = 0x5E;
        private const byte ET_DSP_NOT_COMMUNICATING = 0x5F;          // DSP Software error has been detected
        private const byte ET_MAX_POWER_NOT_RECEIVED = 0x60;
        private const byte ET_MIN_POWER_NOT_RECEIVED = 0x61;
        private const byte ET_BD_ADDR_CLASH = 0x62;

        //All the unexpected errors get ET_UNKNOWN_*_SYNC_ERR so are the same in the DLL
        private const byte ET_UNKNOWN_CC_SYNC_ERR = 0x63;
        private const byte ET_UNKNOWN_ANR_EVENT_SYNC_ERR = 0x64;
        private const byte ET_UNKNOWN_HEADER_SYNC_ERR = 0x65;
        private const byte ET_UNKNOWN_EVENT_SYNC_ERR = 0x66;	// Cannot determine which event sync error has occured
        // Errors taken from the Bluetooth core specification vol 2 part D
        private const byte SCO_AIR_MODE_REJECTED = 0x1D;
        private const byte ERR_NO_ERROR = 0x00;
        private const byte ERR_UNKNOWN_HCI_CMD = 0x01;
        private const byte ERR_NO_CONNECTION = 0x02;
        private const byte ERR_HARDWARE_FAILURE = 0x03;
        private const byte ERR_PAGE_TIMEOUT = 0x04;
        private const byte ERR_AUTHENTICATION_FAILURE = 0x05;
        private const byte ERR_KEY_MISSING = 0x06;
        private const byte ERR_MEMORY_FULL = 0x07;
        private const byte ERR_CONNECTION_TIMEOUT = 0x08;
        private const byte ERR_MAX_NUMBER_OF_CONNECTIONS = 0x09;
        private const byte ERR_MAX_NUM_SCO_CONNECTIONS = 0x0A;
        private const byte ERR_ACL_CONNECTION_ALREADY_EXISTS = 0x0B;
        private const byte ERR_COMMAND_DISALLOWED = 0x0C;
        private const byte ERR_REJECT_DUE_LIMITED_RESOURCE = 0x0D;
        private const byte ERR_REJECT_DUE_SECURITY = 0x0E;
        private const byte ERR_REJECT_DUE_PERSONAL_DEVICE = 0x0F;
        private const byte ERR_HOST_TIMEOUT = 0x10;
        private const byte ERR_UNSUPPORTED_FEATURE_PARAMETER = 0x11;
        private const byte ERR_INVALID_HCI_CMD_PARAMS = 0x12;
        private const byte ERR_USER_ENDED_CONNECTION = 0x13;
        private const byte ERR_LOW_RESOURCE_CONNECTION_ENDED = 0x14;
        private const byte ERR_POWER_OFF_CONNECTION_ENDED = 0x15;
        private const byte ERR_LOCAL_HOST_CONNECTION_ENDED = 0x16;
        private const byte ERR_REPEATED_ATTEMPTS = 0x17;
        private const byte ERR_PAIRING_NOT_ALLOWED = 0x18;
        private const byte ERR_UNKNOWN_LMP_PDU = 0x19;
        private const byte ERR_UNSUPPORTED_REMOTE_FEATURE = 0x1A;
        private const byte ERR_SCO_OFFSET_REJECTED = 0x1B;
        private const byte ERR_SCO_INTERVAL_REJECTED = 0x1C;
        private const byte ERR_SCO_AIR_MODE_REJECTED = 0x1D;
        private const byte ERR_INVALID_LMP_PARAMS = 0x1E;
        private const byte ERR_UNSPECIFIED_ERROR = 0x1F;
        private const byte ERR_UNSUPPORTED_LMP_PARAM_VALUE = 0x20;
        private const byte ERR_ROLE_CHANGE_NOT_ALLOWED = 0x21;
        private const byte ERR_LMP_RESPONSE_TIMEOUT = 0x22;
        private const byte ERR_LMP_TRANSACTION_COLLISION = 0x23;
        private const byte ERR_LMP_PDU_NOT_ALLOWED = 0x24;
        private const byte ERR_ENCRYPTION_MODE_NOT_ACCEPTABLE = 0x25;
        private const byte ERR_UNIT_KEY_USED = 0x26;
        private const byte ERR_QOS_NOT_SUPPORTED = 0x27;
        private const byte ERR_INSTANT_PASSED = 0x28;
        private const byte ERR_UNIT_KEY_PAIRING_NOT_ALLOWED = 0x29;
        private const byte ERR_CHANNEL_CLASSIFICATION_NOT_SUPPORTED = 0x2E;
        private const byte END_OF_BT_ERRORS_VALUE = 0x2F;

        // Other errors from doc. no. 1200-3100-007, appendix G
        private const byte ERR_SC_DATA_TYPE = 0x01;
        /// <summary>
        /// The ERR_SC_ codes start again from 0x01, so they overlap the ERR_ values above, and a
        /// byte's meaning depends on which group it is read against; only
        /// ERR_SC_ULP_LE_NOT_SUPPORTED (0x36, outside the ERR_ range) appears in the internal HCI
        /// lookup.
        /// </summary>
        private const byte ERR_SC_STRUCTURE_ID = 0x02;
        private const byte ERR_SC_STRUCT_ARRAY_ID = 0x03;
        private const byte ERR_SC_VARIABLE_ID = 0x04;
        private const byte ERR_SC_VAR_ARRAY_ID = 0x05;
        private const byte ERR_SC_VALUE_RANGE = 0x06;
        private const byte ERR_SC_READ_ONLY = 0x07;
        private const byte ERR_SC_STORE_NO = 0x08;
        private const byte ERR_SC_NO_TEST_RUNNING = 0x09;
        private const byte ERR_SC_ILLEGAL_ACTION = 0x0A;
        private const byte ERR_SC_DSP_CLEAR = 0x0B;
        private const byte ERR_SC_BAD_INQ_STOP = 0x0C;
        private const byte ERR_SC_SINGLE_TEST = 0x0D;
        private const byte ERR_SC_NO_CONNECTION = 0x0E;
        private const byte ERR_SC_UNSUP_FEATURE = 0x0F;
        private const byte ERR_SC_EUT_RS232 = 0x10;
        private const byte ERR_SC_NO_VALUE_CHANGE = 0x11;
        private const byte ERR_SC_TEST_RUNNING = 0x12;
        private const byte ERR_SC_NO_VALID_ADDRESS = 0x13; // BDADDR not set on EUT
        private const byte ERR_SC_EXT_HCI_SEL = 0x16;
        private const byte ERR_SC_SLAVE_SEL = 0x17;
        private const byte ERR_SC_GPIB_EXE_ONLY = 0x18;
        private const byte ERR_SC_NO_BT_SRCE_MODE = 0x19;
        private const byte ERR_SC_ET_MSG = 0x1A;
        private const byte ERR_SC_FIXED_SCRIPT = 0x1B;
        private const byte ERR_SC_LOCKED_SCRIPT = 0x1C;
        private const byte ERR_SC_NO_PASSWORD = 0x1D;
        private const byte ERR_SC_UNION_ID = 0x1E;
        private const byte ERR_SC_ET_STRUCT_ARRAY_ID = 0x1F;
        private const byte ERR_SC_ET_VAR_ARRAY_ID = 0x20;
        private const byte ERR_SC_AFH_OPTION_NOT_INSTALLED = 0x21;
        private const byte ERR_SC_ENCRYPTION_OPTION_NOT_INSTALLED = 0x22;
        private const byte ERR_SC_EDR_MEAS_OPTION_NOT_INSTALLED = 0x23;
        private const byte ERR_SC_STANDARD_AUDIO_OPTION_NOT_INSTALLED = 0x24;
        private const byte ERR_SC_EXTENDED_AUDIO_OPTION_NOT_INSTALLED = 0x25;
        private const byte ERR_SC_OPTION_ENABLED = 0x26;
        private const byte ERR_SC_OPTION_NOT_ENABLED = 0x27;
        private const byte ERR_SC_OPTIONS_CLEARED = 0x28;
        private const byte ERR_SC_OPTION_NOT_SUPPORTED = 0x29;
        private const byte ERR_SC_OPTION_ALREADY_ENABLED = 0x2A;
        private const byte ERR_SC_ILLEGAL_AS_EUT_IN_TEST_MODE = 0x2B; // Error received when trying to put EUT into test mode when it is already in test mode
        private const byte ERR_SC_USB_DEVICE_DISCONNECTED = 0x2C;
        private const byte ERR_SC_USB_NON_BT_DEVICE_CONNECTED = 0x2D;
        private const byte ERR_SC_ULP_OPTION_NOT_INSTALLED = 0x2E;
        private const byte ERR_SC_EDR_OPTION_NOT_INSTALLED = 0x2F;
        private const byte ERR_SC_ULP_EUT_CTRL = 0x30;		// ULP test can't be implemented with selected EUT control
        private const byte ERR_SC_ILLEGAL_ULP_FREQCHAN = 0x31;
        private const byte ERR_SC_ILLEGAL_ULP_FREQ = 0x32;
        private const byte ERR_SC_ULP_MEAS_OPTION_NOT_INSTALLED = 0x33;
        private const byte ERR_SC_BT_EUT_CTRL = 0x34;		// BT test can't be implemented with selected EUT control
        private const byte ERR_SC_ULP_PRI_VAL_NOT_EVEN = 0x35;
        private const byte ERR_SC_ULP_LE_NOT_SUPPORTED = 0x36;    // EUT Bluetooth version doesn't support LE
        private const byte ERR_SC_NO_TESTS_SELECTED = 0x37;    // Error received when trying to start a test with no tests selected
        private const byte ERR_SC_LE_ONLY_OPTION_INSTALLED = 0x38;    // Error received when trying to perform any classic BT operation with the EDR Option
        private const byte ERR_SC_BLE_DATA_LEN_EXTENSION_OPTION_NOT_INSTALLED = 0x39;    // Error received when trying to perform any LE DLE Operation when MT8852BT doesn't support it

        private const int A = 0;
        private const int B = 1;
        private const int CC = 2;
        private const int DD = 4;
        private const int E = 6;
        private const int F1 = 7;
        private const int F2 = 8;
        private const int G = 9;
        private const int HH = 10;
        private const int I = 12;
        private const int JJ = 13;

        /// <summary>
        /// Parsed results, set only in the constructor; nothing in the struct changes them
        /// afterwards.
        /// </summary>
        private bool connectionAlreadyExists;
        private bool eutTestModeState;
        private byte eutHCIError;
        private byte internalHCIError;
        private bool internalSyncError;
        private bool eutSyncError;
        private bool eutHardwareError;
        private bool requestFailed;
        private byte dspStatus;
        private bool noEUTAddressSet;
        private HCICommStatus hciCommStatus;

        /// <summary>
        /// Stored exactly as passed in, with no parsing or null check, and returned unchanged by
        /// the matching properties.
        /// </summary>
        private string internalCoreError;
        private string eutCoreError;
        private string gpibCommandError;
        private string gpibExecutionError;

        /// <summary>
        /// The status string must have at least 14 characters. Exactly 14 selects the layout
        /// without a hardware-error flag, and anything longer is read as the 15-character layout.
        /// Null input throws NullReferenceException at ToCharArray, and shorter input throws
        /// IndexOutOfRangeException. Both branches assign every field, as a struct constructor
        /// must.
        /// </summary>
        public MT8852BErrorStatus(string ABCCDDEFGHHIJJ, 
                                 string internalCoreError, 
                                 string eutCoreError, 
                                 string gpibCommandError,
                                 string gpibExecutionError)
        {
            this.internalCoreError = internalCoreError;
            this.eutCoreError = eutCoreError;
            this.gpibCommandError = gpibCommandError;
            this.gpibExecutionError = gpibExecutionError;

            char[] list = ABCCDDEFGHHIJJ.ToCharArray();
            // Each boolean flag is the SetTo1 result for the single character at its position.
            connectionAlreadyExists = (list[A]).SetTo1();
            eutTestModeState = (list[B]).SetTo1();
            // The EUT HCI error is built from the two characters at positions 2 and 3, read as
            // hex; any character outside 0-9 and A-F makes byte.Parse throw FormatException.
            eutHCIError = byte.Parse(String.Format("{0}{1}", list[CC], list[3]), NumberStyles.AllowHexSpecifier);
            // Positions 4 and 5 are read the same way: for example "1D" parses to 0x1D, which
            // InternalHciErrorMessage later turns into "Invalid Air code".
            internalHCIError = byte.Parse(String.Format("{0}{1}", list[DD], list[5]), NumberStyles.AllowHexSpecifier);
            internalSyncError = list[E].SetTo1();
            eutSyncError = list[F1].SetTo1();
            // The length decides where the remaining fields sit. A 14-character string has no
            // hardware-error character, so request-failed moves to position 8 and every later
            // field shifts one place left.
            if (list.Length == 14)
            {
                // This layout has no hardware-error character, so the flag is fixed at false.
                this.eutHardwareError = false;
                this.requestFailed = list[F2].SetTo1();
                // Unlike the HCI errors, the DSP status is parsed as decimal. "17" gives 17
                // (0x11), which maps to "EDR mod. mode not specified", while a hex digit such as
                // in "1A" throws FormatException.
                this.dspStatus = byte.Parse(String.Format("{0}{1}", list[G], list[HH]));
                this.noEUTAddressSet = list[11].SetTo1();
                // The HCI comm status is also two decimal digits, at positions 12 and 13 here,
                // cast straight to HCICommStatus with no range check.
                this.hciCommStatus = (HCICommStatus) byte.Parse(String.Format("{0}{1}", list[I], list[JJ]));
            }
            else 
            {
                this.eutHardwareError = list[F2].SetTo1();
                this.requestFailed = list[G].SetTo1();
                // In the longer layout the DSP digits are at positions 10 and 11, again parsed as
                // decimal.
                this.dspStatus = byte.Parse(String.Format("{0}{1}", list[HH], list[11]));
                this.noEUTAddressSet = list[I].SetTo1();
                // The HCI comm status digits are the last two, at positions 13 and 14; any
                // character after index 14 is not read.
                this.hciCommStatus = (HCICommStatus) byte.Parse(String.Format("{0}{1}", list[JJ], list[14]));
            }
        }

        public bool ConnectionAlreadyExists { get { return connectionAlreadyExists; } }
        public bool EutTestModeState { get { return eutTestModeState; } }
        public byte EutHciError { get { return eutHCIError; } }
        public byte InternalHciError { get { return internalHCIError; } }
        /// <summary>
        /// Computed from the stored byte on every read; a code missing from the lookup, including
        /// 0, gives an empty string rather than null.
        /// </summary>
        public string InternalHciErrorMessage { get { return GetInternalHciStatusMessage(internalHCIError); } }
        public bool InternalSyncError { get { return internalSyncError; } }
        public bool EutSyncError { get { return eutSyncError; } }
        public bool RequestFailed { get { return requestFailed; } }
        public byte DSPStatus { get { return dspStatus; } }
        public string DSPStatusMessage { get { return GetDspStatusMessage(dspStatus); } }
        public bool NoEutBTAddress { get { return noEUTAddressSet; } }
        public HCICommStatus HciCommStatus { get { return hciCommStatus; } }
        public string InternalCoreError { get { return internalCoreError; } }
        public string EUTCoreError { get { return eutCoreError; } }
        public string GPIBCommandError { get { return gpibCommandError; } }
        public string GPIBExecutionError { get { return gpibExecutionError; } }

        /// <summary>
        /// Matches the status against the DSP_ constants; every code from 0x01 to 0x17 has a text,
        /// and 0x10 and 0x14 share one message.
        /// </summary>
        private string GetDspStatusMessage(byte status)
        {
            switch (status)
            {
                case DSP_SEARCHING_CHANNEL:
                    return "Waiting for channel";

                case DSP_SEARCHING_SYNC_WORD:
                    return "No sync word correlation";

                case DSP_INCORRECT_PACKET_LENGTH:
                    return "Incorrect packet length";

                case DSP_NO_PAYLOAD:
                    return "No packet detected";

                case DSP_SYSTEM_AUTO_RANGING:
                    return "System auto-ranging";

                case DSP_INCORRECT_PACKET:
                    return "Invalid packet";

                case DSP_INCORRECT_PACKET_TYPE:
                    return "Invalid packet type";

                case DSP_OVER_RANGE:
                    return "Signal Over Range";

                case DSP_UNDER_RANGE:
                    return "Signal Under Range";

                case DSP_INVALID_PAYLOAD:
                    return "Invalid Payload";

                case DSP_EDR_START_ERROR:
                    return "Error finding packet start";

                case DSP_EDR_P0CORRELATION_ERROR:
                    return "Error locating GFSK sync word";

                case DSP_EDR_P0ERROR:
                    return "GFSK sync word exceeds limits";

                case DSP_EDR_EDRCORRELATION_ERROR:
                    return "Error locating EDR sync word";

                case DSP_EDR_EDRERROR:
                    return "EDR sync word exceeds limits";

                case DSP_EDR_PACKET_TYPE_ERROR:
                case DSP_EDR_INVALID_PACKET_TYPE_ERROR:
                    return "Error decoding the packet type";

                case DSP_EDR_NO_MOD_MODE:
                    return "EDR mod. mode not specified";

                case DSP_EDR_PIBY4_MODULATION_NOT_FOUND:
                    return "EDR PI/4 Modulation not found";

                case DSP_EDR_8DPSK_MODULATION_NOT_FOUND:
                    return "EDR 8PSK Modulation not found";

                case DSP_EDR_UNKNOWN_PACKET_TYPE_ERROR:
                    return "EDR Unknown packet type";

                case DSP_EDR_LENGTH_MISMATCH:
                    return "EDR Expected length mismatch";

                case DSP_EDR_INSUFFICIENT_BLOCKS:
                    return "EDR Insufficient blocks";


                // Zero and any code above 0x17 land here, so callers get an empty string, never
                // null.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Covers only a chosen set of codes from three groups: Bluetooth ERR_ errors, ET_ test
        /// errors and one ERR_SC_ code. The values of these cases are all distinct, so each byte
        /// matches at most one case.
        /// </summary>
        private string GetInternalHciStatusMessage(byte status)
        {
            switch (status)
            {
                case ERR_SCO_AIR_MODE_REJECTED:
                    return "Invalid Air code";

                case ERR_AUTHENTICATION_FAILURE:
                    return "Authentication failure";

                case ERR_HOST_TIMEOUT:
                    return "Host timeout";

                case ERR_INVALID_LMP_PARAMS:
                    return "Invalid LMP parameters";

                case ERR_MAX_NUMBER_OF_CONNECTIONS:
                    return "Max number of connections";

                case ERR_MAX_NUM_SCO_CONNECTIONS:
                    return "Max number of SCO conns";

                case ERR_REPEATED_ATTEMPTS:
                    return "Repeated attempts";

                case ERR_PAIRING_NOT_ALLOWED:
                    return "Pairing not allowed";

                // From here on the cases are ET_ codes (0x59 to 0x62), which share the same
                // internal HCI error byte with the Bluetooth codes above.
                case ET_PKTS_NOT_MEAS_ERROR:
                    return "Not enough Measurements";

                case ET_NO_END_EVENT_ERROR:
                    return "No test control End event";

                case ET_DSP_NOT_COMMUNICATING:
                    return "DSP not communicating";

                case ET_MAX_POWER_NOT_RECEIVED:
                    return "EUT not reached Max Power";

                case ET_MIN_POWER_NOT_RECEIVED:
                    return "EUT not reached Min Power";

                case ET_BD_ADDR_CLASH:
                    return "Local/Remote BDADDR clash";

                // 0x36 comes from the ERR_SC_ group; its value clashes with no other case here.
                case ERR_SC_ULP_LE_NOT_SUPPORTED:
                    return "EUT does not support BLE";

                // Everything else returns an empty string, including ERR_NO_ERROR (0x00) and the
                // defined constants that have no case.
                default:
                    return string.Empty;
            }
        }
    }
}
