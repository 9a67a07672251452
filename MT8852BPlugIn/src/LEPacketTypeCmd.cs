/*
 * Builds the instrument command that switches one LE packet type on or off, in the form
 * "LEPKTTYPE,<code>,<flag>". Each listed packet type maps to its own short code.
 */
using System;

namespace MT8852BPlugIn
{
    [Serializable]
    public static class LEPacketTypeCmd
    {
        public static string ToCommandString(this LEPacketType packetType, bool enabled)
        {
            switch (packetType)
            {
                case LEPacketType.LE1Mbps:
                    // enabled.ToString().ToUpper() gives "TRUE" or "FALSE", so an enabled LE1Mbps
                    // gives "LEPKTTYPE,BLE,TRUE".
                    return string.Format("LEPKTTYPE,BLE,{0}", enabled.ToString().ToUpper());
                case LEPacketType.LE2Mbps:
                    return string.Format("LEPKTTYPE,2LE,{0}", enabled.ToString().ToUpper());
                case LEPacketType.BLR2:
                    return string.Format("LEPKTTYPE,LR2,{0}", enabled.ToString().ToUpper());
                case LEPacketType.BLR8:
                    return string.Format("LEPKTTYPE,LR8,{0}", enabled.ToString().ToUpper());
                case LEPacketType.LE1MbpsCTE:
                    return string.Format("LEPKTTYPE,BLECTE,{0}", enabled.ToString().ToUpper());
                case LEPacketType.LE2MbpsCTE:
                    return string.Format("LEPKTTYPE,2LECTE,{0}", enabled.ToString().ToUpper());
                default:
                    // Any enum value without a case above ends here and throws instead of
                    // producing a command.
                    throw new ArgumentOutOfRangeException("Unknown testype parameter: " + packetType.ToString());
            }
        }
    }
}
