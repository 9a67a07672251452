using System;

namespace MT8852BPlugIn
{
    /// <summary>Shared functionality for BaudRateCmd.</summary>
    [Serializable]
    public static class BaudRateCmd
    {
        /// <summary>Converts the BaudRate to a command string.</summary>
        /// <param name="baudRate">The baud rate.</param>
        /// <returns>The string value that represents the enum.</returns>
        public static string ToCommandString(this BaudRate baudRate)
        {
            // The command uses the numeric value of the enum member, so changing the enum values
            // changes what the instrument is sent.
            return ((int)baudRate).ToString();
        }
    }
}
