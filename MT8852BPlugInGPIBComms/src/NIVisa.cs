using System;
using visa32cs;

namespace MT8852BPlugIn.GPIBComms
{
    /// <summary>
    /// Implements GPIB communication using the NIVisa library
    /// </summary>
    class NIVisa : IBaseComms, IDisposable
    {
        /// <summary>
        /// Maximum number of bytes to read from the GPIB when reading the result of a command
        /// </summary>
        private const int MAX_CMD_RESP_BYTES = 2000;
        /// <summary>
        /// The current GPIB session
        /// </summary>
        gpib messageBasedSession;
        /// <summary>
        /// The SRQ event handler
        /// </summary>
        Visa32EventHandler SRQEventHandler;

        /// <summary>
        /// Implements the SRQ event which is fired when the instrument triggers
        /// a SRQ and the GPIB callbacks have been enabled
        /// </summary>
        public event EventHandler SRQRequest;

        /// <summary>
        /// How to notify the event handler when an SRQ is received
        /// </summary>
        private SRQNotifyMethod notifyMethod;

        /// <summary>
        /// Initialise the GPIB library interface
        /// </summary>
        /// <param name="notifyMethod">How SRQs are handled</param>
        public NIVisa(SRQNotifyMethod notifyMethod)
        {
            this.notifyMethod = notifyMethod;
        }

        /// <summary>
        /// Read the GPIB status byte
        /// </summary>
        /// <returns>The byte value</returns>
        public StatusByteFlags ReadStatusByte()
        {
            // CreateInterface must have run before this call, or the session is null and a
            // NullReferenceException is thrown. The same applies to Write, Read and Query.
            return (StatusByteFlags)messageBasedSession.ReadStatusByte();
        }

        /// <summary>
        /// Writes a command to the GPIB
        /// </summary>
        /// <param name="command">Command string</param>
        public void Write(string command)
        {
            messageBasedSession.Write(command);
        }

        /// <summary>
        /// Read a string of all remaining data from the GPIB (up to the maximum number of characters)
        /// </summary>
        /// <returns>The string data retrieved</returns>
        public string Read()
        {
            // Each call returns at most MAX_CMD_RESP_BYTES bytes of the reply.
            return messageBasedSession.ReadString(MAX_CMD_RESP_BYTES);
        }

        /// <summary>
        /// Write and then read data from the GPIB
        /// </summary>
        /// <param name="command">Command string</param>
        /// <returns>The string data retrieved</returns>
        public string Query(string command)
        {
            return messageBasedSession.Query(command);
        }

        /// <summary>
        /// Not used for NIVisa
        /// </summary>
        /// <param name="state">Not used for NIVisa</param>
        public void EnableSRQPolling(bool state)
        {
            // For the NIVisa interface this doesn't need implementing
        }

        /// <summary>
        /// Create the GPIB session interface, and attempt to connect
        /// to the hardware
        /// </summary>
        /// <param name="GPIBAddress">GPIB address of the instrument</param>
        /// <returns>True if successfully connected</returns>
        public bool CreateInterface(int GPIBAddress)
        {
            // Get message session initialised
            try
            {
                messageBasedSession = new gpib();
                // The VISA resource name is built from the bus address, so address 5 opens
                // "GPIB::5".
                messageBasedSession.Open("GPIB::" + GPIBAddress.ToString());
            }
            catch (Exception e)
            {
                // A failed open is only written to the console and no exception reaches the
                // caller.
                Console.WriteLine("\nMessage ---\n{0}", e.Message);
                Console.WriteLine("\nHelpLink ---\n{0}", e.HelpLink);
                Console.WriteLine("\nSource ---\n{0}", e.Source);
                Console.WriteLine("\nStackTrace ---\n{0}", e.StackTrace);
                Console.WriteLine("\nTargetSite ---\n{0}", e.TargetSite);
                messageBasedSession = null;
            }

            // If the interface was established
            if (messageBasedSession != null)
            {
                // Enable callbacks
                messageBasedSession.SynchronizeCallbacks = true;

                // Register the service request event since we need to react to events registered
                SRQEventHandler = new Visa32EventHandler(messageBasedSession_ServiceRequest);
                messageBasedSession.ServiceRequest += SRQEventHandler;

                // Enable the event to be notified back
                messageBasedSession.EnableEvent(Visa32EventType.ServiceRequestEvent, Visa32MechanismType.Handler);
            }
            else
                return false;

            // Clear the GPIB errors and status
            messageBasedSession.Clear();

            return true;
        }

        /// <summary>
        /// Check that an instrument answers at a GPIB address, using a short session of its own
        /// </summary>
        /// <param name="GPIBAddress">GPIB address of the instrument</param>
        /// <returns>True if the instrument replied to *IDN?</returns>
        /// <exception cref="ArgumentException">No GPIB devices found</exception>
        public bool CheckDeviceIsPresent(int GPIBAddress)
        {
            gpib probe = new gpib();
            try
            {
                probe.Open("GPIB::" + GPIBAddress.ToString());
                return !string.IsNullOrEmpty(probe.Query("*IDN?"));
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch
            {
                return false;
            }
            finally
            {
                try
                {
                    probe.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Handle the SRQ event
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">GPIB event arguments</param>
        private void messageBasedSession_ServiceRequest(object sender, Visa32EventArgs e)
        {
            // Only service request events raise SRQRequest. Both enum values are compared as int,
            // so any other event type is ignored.
            if ((int)e.EventType == (int)Visa32EventType.ServiceRequestEvent)
            {
                // The empty try with the work in finally keeps the notification from being cut
                // short, because the .NET Framework does not abort a thread in the middle of a
                // finally block.
                try
                {
                }
                finally
                {
                    OnServiceRequest();
                }
            }
        }

        /// <summary>
        /// Handle SRQ events when they happen
        /// </summary>
        private void OnServiceRequest()
        {
            // Call the event handler
            EventHandler eh = SRQRequest;
            // If no handler is subscribed, the SRQ is dropped.
            if (eh != null)
            {
                SRQRequest(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Dispose of this GPIB interface object
        /// </summary>
        public void Dispose()
        {
            // Dispose does nothing if no session was ever created.
            if (messageBasedSession != null)
            {
                try
                {
                    // Errors while releasing the session are swallowed, so Dispose never throws
                    // because of the driver.
                    messageBasedSession.Dispose();
                }
                catch { }
            }
        }
    }
}
