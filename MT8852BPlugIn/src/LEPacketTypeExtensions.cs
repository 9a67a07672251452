/*
 * Maps each LE packet type to the short label used for display. For example, LE2MbpsCTE becomes
 * "2LE-CTE" and BLR8 stays "BLR8".
 */
namespace MT8852BPlugIn
{
    using MT8852BPlugIn.Standards.LowEnergy;
    using MT8852BPlugIn.Standards.LowEnergy.TxPowerStability;
    using MT8852BPlugIn.TypesAndExtensions;

    internal static class LEPacketTypeExtensions
    {
        public static string ToDisplayName(this LEPacketType packetType)
        {
            string returnValue;
            switch (packetType)
            {
                case LEPacketType.LE2Mbps:
                    returnValue = "2LE";
                    break;
                case LEPacketType.BLR2:
                    returnValue = "BLR2";
                    break;
                case LEPacketType.BLR8:
                    returnValue = "BLR8";
                    break;
                case LEPacketType.LE1MbpsCTE:
                    returnValue = "BLE-CTE";
                    break;
                case LEPacketType.LE2MbpsCTE:
                    returnValue = "2LE-CTE";
                    break;
                // LE1Mbps shares the default branch, so it and any value without its own case both
                // show as "BLE".
                case LEPacketType.LE1Mbps:
                default:
                    returnValue = "BLE";
                    break;
            }
            return returnValue;
        }
    }
}
