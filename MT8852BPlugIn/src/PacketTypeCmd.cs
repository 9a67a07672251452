using System;

namespace MT8852BPlugIn
{
    /// <summary>
    /// Contains extension methods that performs string conversions on the PacketType enum.
    /// </summary>
    [Serializable]
    public static class PacketTypeCmd
    {
        /// <summary>
        /// Convert a PacketType enum to its command string equivalent.
        /// </summary>
        /// <param name="packetType">Enum to convert.</param>
        /// <returns>Command string equivalent</returns>
        public static string ToCommandString(this PacketType packetType)
        {
            string packetTypeStr;

            // Longest is sent as LONG. Every other type is sent as its enum name.
            if (packetType == PacketType.Longest)
            {
                packetTypeStr = "PKTTYPE,LONG";
            }
            else
            {
                packetTypeStr = "PKTTYPE," + packetType.ToString();
            }
            
            return packetTypeStr;
        }

        /// <summary>
        /// Converts a packet type to the equivalent slot size e.g DH1 -> 1 Slot.
        /// </summary>
        /// <param name="packetType">Packet Type to convert.</param>
        /// <returns>Corresponding slot size as a string.</returns>
        public static string ToSlotSizeString(this PacketType packetType)
        {
            switch (packetType)
            {
                case PacketType.DH1:
                    return "1 Slot";

                case PacketType.DH3:
                    return "3 Slot";

                case PacketType.DH5:
                    return "5 Slot";

                case PacketType.Longest:
                    return "Longest";

                case PacketType.Off:
                    return "Not Tested";

                // Types not listed above give an empty string.
                default:
                    return string.Empty;
            }
        }
    }
}
