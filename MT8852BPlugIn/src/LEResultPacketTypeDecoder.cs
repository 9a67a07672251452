/*
 * Recovers an LE packet type from a result name by a case-insensitive substring search, falling
 * back to LE1Mbps.
 */
namespace MT8852BPlugIn
{
    static class LEResultPacketTypeDecoder
    {
        public static LEPacketType GetLePacketTypeFromResultName(this string resultName)
        {
            // The checks run in order and the first match wins. For example, "XYZ2LECTE2US"
            // contains neither "LR8", "LR2", "2M" nor "BLECTE", so it yields LE2MbpsCTE.
            if (resultName.ToUpper().Contains("LR8")) return LEPacketType.BLR8;
            if (resultName.ToUpper().Contains("LR2")) return LEPacketType.BLR2;
            if (resultName.ToUpper().Contains("2M")) return LEPacketType.LE2Mbps;
            if (resultName.ToUpper().Contains("BLECTE")) return LEPacketType.LE1MbpsCTE;
            if (resultName.ToUpper().Contains("2LECTE")) return LEPacketType.LE2MbpsCTE;

            return LEPacketType.LE1Mbps;
        }
    }

}
