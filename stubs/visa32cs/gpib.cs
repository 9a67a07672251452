// Stand-in for the GPIB session class of the VISA library's C# wrapper (visa32cs): not the real library.
// Only the members MT8852BPlugInGPIBComms/src/NIVisa.cs uses (shared/docs/instrument.md §1); the session talks to the in-process
// MT8852B stand-in (MT8852BStandIn.cs) instead of a GPIB bus.
using System;

namespace visa32cs
{
    /// <summary>
    /// A message-based session with one instrument on the GPIB bus.
    /// </summary>
    public class gpib : IDisposable
    {
        /// <summary>
        /// The instrument the session is open on; null until Open succeeds and after Dispose.
        /// </summary>
        private MT8852BStandIn instrument;

        /// <summary>
        /// Set by EnableEvent: service requests are passed to ServiceRequest only after it.
        /// </summary>
        private bool serviceRequestEnabled;

        private bool synchronizeCallbacks;

        /// <summary>
        /// Raised when the instrument asserts SRQ, once EnableEvent has enabled it. It is raised on the
        /// thread whose command made the instrument request service.
        /// </summary>
        public event Visa32EventHandler ServiceRequest;

        /// <summary>
        /// Creates a session that is not yet open.
        /// </summary>
        public gpib()
        {
        }

        /// <summary>
        /// Opens the session on a resource such as "GPIB::27".
        /// </summary>
        /// <param name="resourceName">GPIB[board]::address[::INSTR]</param>
        /// <exception cref="ArgumentException">There is no GPIB bus (the stand-in's data file is missing)</exception>
        /// <exception cref="InvalidOperationException">No instrument answers at that address</exception>
        public void Open(string resourceName)
        {
            string[] parts = resourceName.Split(new string[] { "::" }, StringSplitOptions.None);
            int address;
            if (parts.Length < 2 || !parts[0].StartsWith("GPIB", StringComparison.OrdinalIgnoreCase) || !int.TryParse(parts[1], out address))
            {
                throw new InvalidOperationException("Resource not found: " + resourceName);
            }

            MT8852BStandIn.Instance.Attach(this, address);
            instrument = MT8852BStandIn.Instance;
        }

        /// <summary>
        /// Kept for the caller; events are always raised on the thread of the command that caused them.
        /// </summary>
        public bool SynchronizeCallbacks
        {
            get { return synchronizeCallbacks; }
            set { synchronizeCallbacks = value; }
        }

        /// <summary>
        /// Enables delivery of an event through the session's event.
        /// </summary>
        /// <param name="eventType">Only ServiceRequestEvent exists</param>
        /// <param name="mechanism">Only Handler exists</param>
        public void EnableEvent(Visa32EventType eventType, Visa32MechanismType mechanism)
        {
            Instrument();
            serviceRequestEnabled = true;
        }

        /// <summary>
        /// Device clear: the instrument drops any reply not yet read.
        /// </summary>
        public void Clear()
        {
            Instrument().DeviceClear();
        }

        /// <summary>
        /// Serial poll.
        /// </summary>
        /// <returns>The instrument's status byte</returns>
        public short ReadStatusByte()
        {
            return Instrument().SerialPoll();
        }

        /// <summary>
        /// Sends a command.
        /// </summary>
        /// <param name="command">Command text</param>
        public void Write(string command)
        {
            Instrument().Write(command);
        }

        /// <summary>
        /// Reads the instrument's reply.
        /// </summary>
        /// <param name="maxBytes">At most this many characters are read; the rest stays for the next read</param>
        /// <returns>The reply, with its line-feed terminator when it fits</returns>
        /// <exception cref="TimeoutException">The instrument has no reply to send</exception>
        public string ReadString(int maxBytes)
        {
            return Instrument().Read(maxBytes);
        }

        /// <summary>
        /// Sends a command and reads the whole reply.
        /// </summary>
        /// <param name="command">Command text</param>
        /// <returns>The reply</returns>
        /// <exception cref="TimeoutException">The instrument has no reply to the command</exception>
        public string Query(string command)
        {
            return Instrument().Query(command);
        }

        /// <summary>
        /// Closes the session.
        /// </summary>
        public void Dispose()
        {
            if (instrument != null)
            {
                instrument.Detach(this);
                instrument = null;
            }
        }

        /// <summary>
        /// Called by the instrument when it asserts SRQ.
        /// </summary>
        internal void OnServiceRequest()
        {
            Visa32EventHandler handler = ServiceRequest;
            if (serviceRequestEnabled && handler != null)
            {
                handler(this, new Visa32EventArgs(Visa32EventType.ServiceRequestEvent));
            }
        }

        private MT8852BStandIn Instrument()
        {
            if (instrument == null)
            {
                throw new InvalidOperationException("The GPIB session is not open.");
            }
            return instrument;
        }
    }
}
