// Stand-in for the event types of the VISA library's C# wrapper (visa32cs): not the real library. Only the
// members MT8852BPlugInGPIBComms/src/NIVisa.cs uses (shared/docs/instrument.md §1).
using System;

namespace visa32cs
{
    /// <summary>
    /// Kinds of event a session can be told about.
    /// </summary>
    public enum Visa32EventType
    {
        /// <summary>The instrument asserted SRQ (service request).</summary>
        ServiceRequestEvent
    }

    /// <summary>
    /// How a session delivers an enabled event.
    /// </summary>
    public enum Visa32MechanismType
    {
        /// <summary>Through the session's event (a handler), not a queue.</summary>
        Handler
    }

    /// <summary>
    /// Describes the event a session raises.
    /// </summary>
    public class Visa32EventArgs : EventArgs
    {
        private readonly Visa32EventType eventType;

        /// <summary>
        /// Creates the arguments for one event.
        /// </summary>
        /// <param name="eventType">The kind of event</param>
        public Visa32EventArgs(Visa32EventType eventType)
        {
            this.eventType = eventType;
        }

        /// <summary>
        /// The kind of event.
        /// </summary>
        public Visa32EventType EventType
        {
            get { return eventType; }
        }
    }

    /// <summary>
    /// Handler for the events a session raises.
    /// </summary>
    /// <param name="sender">The session</param>
    /// <param name="e">The event</param>
    public delegate void Visa32EventHandler(object sender, Visa32EventArgs e);
}
