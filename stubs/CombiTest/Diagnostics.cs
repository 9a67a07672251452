// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System;

namespace Rendalor.SELNOVAN.CombiTest.Diagnostics
{
    /// <summary>
    /// The level of a diagnostics message.
    /// </summary>
    public enum Severity
    {
        Debug,
        Verbose,
        Information,
        Informational = Information,
        Warning,
        Error,
        Fail
    }

    /// <summary>
    /// A message a plug-in object reports to the host.
    /// </summary>
    [Serializable]
    public class DiagnosticsMessage
    {
        private readonly Severity severity;
        private readonly string message;

        public DiagnosticsMessage(Severity severity, string message)
        {
            this.severity = severity;
            this.message = message;
        }

        /// <summary>The level of the message.</summary>
        public Severity Severity
        {
            get { return this.severity; }
        }

        /// <summary>The message text.</summary>
        public string Message
        {
            get { return this.message; }
        }
    }
}
