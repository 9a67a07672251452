// Stand-in for the MT8852B Bluetooth test set, the device on the GPIB bus: not the real instrument and not
// rebuilt from it. Written from the commands the plug-in sends and the replies it parses
// (shared/docs/instrument.md §5-§7); it depends on nothing of the plug-in. Measured values and settings
// come from the user's data file (MT8852BStandInData.cs).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;

namespace visa32cs
{
    /// <summary>
    /// The one MT8852B of the process, reached through every open gpib session. It keeps the IEEE 488.2
    /// status registers, asserts SRQ when an enabled event latches, answers the identification, status and
    /// result queries, and keeps every configuration write it accepts.
    /// </summary>
    public sealed class MT8852BStandIn
    {
        #region Constants

        private const string IdentityReply = "SIMULATOR,MT8852B,000001,5.00.019";

        /// <summary>ERRLST status field with no error flags, HCI errors, DSP status or HCI comm status.</summary>
        private const string NoErrorStatus = "000000000000000";

        // Event status register (*ESR?) bits.
        private const int OperationComplete = 1;
        private const int CommandError = 32;
        private const int PowerOn = 128;

        // Instrument status register (*INS?) bits.
        private const int Connected = 1;
        private const int Disconnected = 2;
        private const int ScriptComplete = 4;
        private const int InquiryComplete = 8;

        // Status byte bits.
        private const int InstrumentSummary = 0x01;
        private const int MessageAvailable = 0x10;
        private const int EventSummary = 0x20;
        private const int RequestingService = 0x40;

        /// <summary>
        /// Layout of the reply tail (after test name and stage) of each test's XResult query, used for the
        /// not-valid reply when the data file has no line: V = validity (FALSE), n = number (0), P = verdict
        /// (FAIL). The test name in the query is matched by its longest listed prefix, so LE names with a
        /// packet-type suffix (LEOP2M, LESSLR8) find their test.
        /// </summary>
        private static readonly Dictionary<string, string> InvalidLayouts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "OP", "VnnnnnnP" },
            { "PC", "VnnnnnnP" },
            { "EPC", "VnnnnnnnnnP" },
            { "IC", "VnnnnnP" },
            { "CD", "VnnnnnP" + "VnnnnnP" + "VnnnnnP" },
            { "MI", "VnnnnnnnnnP" },
            { "SS", "VnnPnnnnnnn" },
            { "MS", "VnnPnnnnnnn" },
            { "MP", "VnnPnnnnnnn" },
            { "ERP", "VnnnP" + "VnnnP" + "nnnnnnnnnnnnnnnn" },
            { "ECM", "VnnnnnnnP" + "VnnnnnnnP" + "nnnn" },
            { "EDP", "VnnnP" + "VnnnP" + "nnnnnn" },
            { "EFS", "VnnnnnP" + "VnnnnnP" + "nnnnnnnn" },
            { "EBS", "VnnnnnP" + "VnnnnnP" + "nnnnnnnn" },
            { "EMP", "VnnnnP" + "VnnnnP" + "nnnnnnnn" },
            { "EGT", "VnnnnP" + "VnnnnP" },
            { "EST", "VnnnnnnP" + "VnnnnnnP" },
            { "LEOP", "VnnnnnnP" },
            { "LEICD", "VnnnnnnnnP" },
            { "LEMI", "VnnnnnnnnnPn" },
            { "LEMILR8", "VnnnnnnnPn" },
            { "LESS", "VnnnP" },
            { "LEMP", "VnnnP" },
            { "LEPS", "VnnnnnP" },
        };

        /// <summary>Not-valid reply tail of an OResult (LE PER integrity) query: no cycles.</summary>
        private const string InvalidOResultTail = "FALSE,Random,0,FAIL";

        #endregion

        #region Fields

        private static readonly MT8852BStandIn instance = new MT8852BStandIn();

        private readonly object sync = new object();
        private readonly List<gpib> sessions = new List<gpib>();
        private readonly List<string> received = new List<string>();
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private MT8852BStandInData data;

        /// <summary>The reply waiting to be read, with its terminator.</summary>
        private string output = string.Empty;

        private int eventStatus = PowerOn;
        private int eventStatusEnable;
        private int serviceRequestEnable;
        private int instrumentStatusEnable;
        private int instrumentStatusLatch;
        private bool connected;
        private bool requestingService;
        private bool serviceRequestPending;
        private string cwChannel = string.Empty;
        private string commandErrorText = string.Empty;

        #endregion

        private MT8852BStandIn()
        {
        }

        #region Public state

        /// <summary>The instrument.</summary>
        public static MT8852BStandIn Instance
        {
            get { return instance; }
        }

        /// <summary>The data file read at the last Open; null before the first.</summary>
        public MT8852BStandInData Data
        {
            get { lock (sync) { return data; } }
        }

        /// <summary>Every command received, in order, as sent (trimmed).</summary>
        public ReadOnlyCollection<string> Received
        {
            get { lock (sync) { return new List<string>(received).AsReadOnly(); } }
        }

        /// <summary>
        /// The configuration: for every write with arguments (not the '*' common commands), the last value
        /// written, keyed by the header and all arguments but the last, e.g. "SYSCFG AUTH,PINLEN" = "4",
        /// "TXPWR 1" = "0.0", "OPMD" = "CWMEAS". *RST empties it.
        /// </summary>
        public IDictionary<string, string> Settings
        {
            get { lock (sync) { return new Dictionary<string, string>(settings, StringComparer.OrdinalIgnoreCase); } }
        }

        #endregion

        #region Bus (called by gpib)

        /// <summary>
        /// Opens a session: reads the data file again and checks the address.
        /// </summary>
        /// <exception cref="ArgumentException">No data file: no GPIB bus</exception>
        /// <exception cref="InvalidOperationException">Not this instrument's address</exception>
        internal void Attach(gpib session, int address)
        {
            MT8852BStandInData loaded = MT8852BStandInData.Load();
            lock (sync)
            {
                data = loaded;
                if (address != data.Address)
                {
                    throw new InvalidOperationException("No instrument answers at GPIB::" + address + " (the MT8852B stand-in is at GPIB::" + data.Address + ", see " + data.Path + ").");
                }
                sessions.Add(session);
            }
        }

        internal void Detach(gpib session)
        {
            lock (sync)
            {
                sessions.Remove(session);
            }
        }

        /// <summary>Device clear: drops the reply not yet read.</summary>
        internal void DeviceClear()
        {
            lock (sync)
            {
                output = string.Empty;
            }
        }

        /// <summary>Serial poll: the status byte; reading it clears the request for service.</summary>
        internal short SerialPoll()
        {
            lock (sync)
            {
                short statusByte = (short)StatusByte();
                requestingService = false;
                return statusByte;
            }
        }

        internal void Write(string command)
        {
            try
            {
                lock (sync)
                {
                    Execute(command);
                }
            }
            finally
            {
                RaiseServiceRequest();
            }
        }

        internal string Read(int maxBytes)
        {
            lock (sync)
            {
                return TakeOutput(maxBytes);
            }
        }

        /// <summary>Writes a command and reads its whole reply, with no other command in between.</summary>
        internal string Query(string command)
        {
            try
            {
                lock (sync)
                {
                    Execute(command);
                    return TakeOutput(int.MaxValue);
                }
            }
            finally
            {
                RaiseServiceRequest();
            }
        }

        private string TakeOutput(int maxBytes)
        {
            if (output.Length == 0)
            {
                throw new TimeoutException("Timeout: the MT8852B stand-in has no reply to read (see ERRLST for a command it did not know).");
            }
            string reply = output.Length > maxBytes ? output.Substring(0, maxBytes) : output;
            output = output.Substring(reply.Length);
            return reply;
        }

        /// <summary>
        /// Delivers an SRQ asserted by the last command to every open session (outside the lock: the
        /// handlers may send commands).
        /// </summary>
        private void RaiseServiceRequest()
        {
            gpib[] targets;
            lock (sync)
            {
                if (!serviceRequestPending)
                {
                    return;
                }
                serviceRequestPending = false;
                targets = sessions.ToArray();
            }
            foreach (gpib session in targets)
            {
                session.OnServiceRequest();
            }
        }

        #endregion

        #region Status registers

        private int InstrumentStatus()
        {
            return (connected ? Connected : 0) | instrumentStatusLatch;
        }

        /// <summary>
        /// The status byte. The stand-in reports no EUT events (the verdicts come with the result replies),
        /// so *ETE/*EETE enable nothing and bit 1 stays 0.
        /// </summary>
        private int StatusByte()
        {
            int statusByte = 0;
            if ((InstrumentStatus() & instrumentStatusEnable) != 0)
            {
                statusByte |= InstrumentSummary;
            }
            if (output.Length > 0)
            {
                statusByte |= MessageAvailable;
            }
            if ((eventStatus & eventStatusEnable) != 0)
            {
                statusByte |= EventSummary;
            }
            if (requestingService)
            {
                statusByte |= RequestingService;
            }
            return statusByte;
        }

        /// <summary>Latches instrument events; requests service when one is enabled by *INE and *SRE bit 0.</summary>
        private void LatchInstrumentEvent(int bits)
        {
            instrumentStatusLatch |= bits;
            if ((bits & instrumentStatusEnable) != 0 && (serviceRequestEnable & InstrumentSummary) != 0)
            {
                RequestService();
            }
        }

        /// <summary>Latches standard events; requests service when one is enabled by *ESE and *SRE bit 5.</summary>
        private void LatchStandardEvent(int bits)
        {
            eventStatus |= bits;
            if ((bits & eventStatusEnable) != 0 && (serviceRequestEnable & EventSummary) != 0)
            {
                RequestService();
            }
        }

        private void RequestService()
        {
            requestingService = true;
            serviceRequestPending = true;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Carries out one command; a reply goes to the output, replacing any reply not read.
        /// </summary>
        private void Execute(string command)
        {
            string text = command.Trim();
            received.Add(text);

            int space = text.IndexOf(' ');
            string header = (space < 0 ? text : text.Substring(0, space)).ToUpperInvariant();
            string arguments = space < 0 ? string.Empty : text.Substring(space + 1).Trim();
            string[] parts = arguments.Length == 0 ? new string[0] : arguments.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = parts[i].Trim();
            }

            string reply = null;
            switch (header)
            {
                case "*IDN?":
                    reply = IdentityReply;
                    break;
                case "*OPC?":
                    reply = "1";
                    break;
                case "*OPC":
                    LatchStandardEvent(OperationComplete);
                    break;
                case "*ESR?":
                    reply = eventStatus.ToString(CultureInfo.InvariantCulture);
                    eventStatus = 0;
                    break;
                case "*INS?":
                    reply = InstrumentStatus().ToString(CultureInfo.InvariantCulture);
                    instrumentStatusLatch = 0;
                    break;
                case "*ESE":
                    eventStatusEnable = int.Parse(arguments, CultureInfo.InvariantCulture);
                    break;
                case "*SRE":
                    serviceRequestEnable = int.Parse(arguments, CultureInfo.InvariantCulture);
                    break;
                case "*INE":
                    instrumentStatusEnable = int.Parse(arguments, CultureInfo.InvariantCulture);
                    break;
                case "*CLS":
                    eventStatus = 0;
                    instrumentStatusLatch = 0;
                    break;
                case "*RST":
                    settings.Clear();
                    cwChannel = string.Empty;
                    break;
                case "BOOTSTATUS?":
                    reply = "0";
                    break;
                case "STERR":
                    reply = "ALL TESTS PASSED";
                    break;
                case "OPTSTATUS?":
                    reply = "OPTSTATUS," + data.Options.Length.ToString(CultureInfo.InvariantCulture);
                    foreach (int code in data.Options)
                    {
                        reply += "," + code.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                case "ERRLST":
                    // status!internal core error!EUT core error!GPIB command error!GPIB execution error
                    reply = NoErrorStatus + "!!!" + commandErrorText + "!";
                    commandErrorText = string.Empty;
                    break;
                case "RUN":
                    // The script pages the device in range, runs, and completes at once.
                    LatchInstrumentEvent(connected ? ScriptComplete : Connected | ScriptComplete);
                    connected = true;
                    break;
                case "ABORT":
                    LatchInstrumentEvent(ScriptComplete);
                    break;
                case "DISCONNECT":
                    connected = false;
                    LatchInstrumentEvent(Disconnected);
                    break;
                case "INQUIRY":
                    LatchInstrumentEvent(InquiryComplete);
                    break;
                case "INQRSP?":
                    // count, then address, (unused), name for each device found
                    reply = data.Euts.Count.ToString(CultureInfo.InvariantCulture);
                    foreach (string[] eut in data.Euts)
                    {
                        reply += "," + eut[0] + ",0," + eut[1];
                    }
                    break;
                case "SYSCFG?":
                    if (string.Join(",", parts).Equals("EUTADDR", StringComparison.OrdinalIgnoreCase))
                    {
                        reply = Setting("SYSCFG EUTADDR", data.EutAddress);
                    }
                    else if (string.Join(",", parts).Equals("USBADAPTOR,NUMPORTS", StringComparison.OrdinalIgnoreCase))
                    {
                        reply = "4";
                    }
                    else
                    {
                        CommandFailed(text);
                    }
                    break;
                case "CONTIME?":
                    // flag 1 and the time in ms when the data file gives one, else flag 0
                    string time = data.Reply(text);
                    reply = time == null ? "CONTIME,0,0" : "CONTIME,1," + time;
                    break;
                case "OPMD?":
                    reply = "OPMD " + Setting("OPMD", "SCRIPT");
                    break;
                case "CWMEAS":
                    cwChannel = parts.Length > 1 ? parts[1] : string.Empty;
                    Store(header, parts);
                    break;
                case "CWRESULT":
                    // the value for the channel set by CWMEAS, else the one for any channel; NaN when none
                    reply = (cwChannel.Length > 0 ? data.Reply(text + "," + cwChannel) : null) ?? data.Reply(text) ?? "NaN";
                    break;
                case "XRESULT":
                    reply = TestResult(text, parts);
                    break;
                case "ORESULT":
                    reply = PERResult(text, parts);
                    break;
                default:
                    if (header.EndsWith("?"))
                    {
                        CommandFailed(text);
                    }
                    else
                    {
                        Store(header, parts);
                    }
                    break;
            }

            if (reply != null)
            {
                output = reply + "\n";
            }
        }

        /// <summary>
        /// "XResult name,stage[,ext]": "X" + name (+ ext when above 0) + "," + stage + "," + the data
        /// file's tail, or a not-valid tail when it has none.
        /// </summary>
        private string TestResult(string text, string[] parts)
        {
            string tail = data.Reply(text);
            if (parts.Length < 2 || (tail == null && (tail = InvalidTail(parts[0])) == null))
            {
                CommandFailed(text);
                return null;
            }
            int extension = 0;
            if (parts.Length > 2)
            {
                int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out extension);
            }
            return "X" + parts[0] + (extension > 0 ? extension.ToString(CultureInfo.InvariantCulture) : string.Empty) + "," + parts[1] + "," + tail;
        }

        /// <summary>
        /// "OResult TEST,ext,name": name + "," + the data file's tail, or a not-valid tail when it has none.
        /// </summary>
        private string PERResult(string text, string[] parts)
        {
            if (parts.Length < 3)
            {
                CommandFailed(text);
                return null;
            }
            return parts[2] + "," + (data.Reply(text) ?? InvalidOResultTail);
        }

        /// <summary>The not-valid tail for a test name; null when the name is no known test.</summary>
        private static string InvalidTail(string testName)
        {
            string layout = null;
            int matched = 0;
            foreach (KeyValuePair<string, string> entry in InvalidLayouts)
            {
                if (entry.Key.Length > matched && testName.StartsWith(entry.Key, StringComparison.OrdinalIgnoreCase))
                {
                    layout = entry.Value;
                    matched = entry.Key.Length;
                }
            }
            if (layout == null)
            {
                return null;
            }

            StringBuilder tail = new StringBuilder();
            foreach (char field in layout)
            {
                if (tail.Length > 0)
                {
                    tail.Append(',');
                }
                tail.Append(field == 'V' ? "FALSE" : field == 'P' ? "FAIL" : "0");
            }
            return tail.ToString();
        }

        /// <summary>
        /// A command the instrument does not know: command error (CME), named by the next ERRLST, and no reply.
        /// </summary>
        private void CommandFailed(string text)
        {
            commandErrorText = text;
            LatchStandardEvent(CommandError);
        }

        /// <summary>Keeps a configuration write (see Settings).</summary>
        private void Store(string header, string[] parts)
        {
            if (parts.Length == 0 || header.StartsWith("*"))
            {
                return;
            }
            string key = parts.Length > 1 ? header + " " + string.Join(",", parts, 0, parts.Length - 1) : header;
            settings[key] = parts[parts.Length - 1];
        }

        private string Setting(string key, string defaultValue)
        {
            string value;
            return settings.TryGetValue(key, out value) ? value : defaultValue;
        }

        #endregion
    }
}
