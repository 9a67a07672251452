/*
 * Picks an LE packet type and a slot duration by case-insensitive substring search of a result
 * name, with a fixed fallback when nothing matches.
 */
using MT8852BPlugIn.Standards.EnhancedDataRate;

namespace MT8852BPlugIn
{
    internal class LEResultPacketTypeAndSlotDurationDecoder
    {
        public static LEPacketType GetLePacketTypeFromResultName(string resultName)
        {
            if(resultName.ToUpper().Contains("BLECTE"))
            {
                return LEPacketType.LE1MbpsCTE;
            }
            else if (resultName.ToUpper().Contains("2LECTE"))
            {
                return LEPacketType.LE2MbpsCTE;
            }

            return LEPacketType.LE1MbpsCTE;
        }

        public static LESlotDuration GetLeSlotDurationFromResultName(string resultName)
        {
            // "1US" is tested before "2US", so a name containing both, such as "A_1US_2US", gives
            // 1US; a null name throws on ToUpper.
            if (resultName.ToUpper().Contains("1US"))
            {
                return LESlotDuration.SLOTDURATION_1US;
            }
            else if (resultName.ToUpper().Contains("2US"))
            {
                return LESlotDuration.SLOTDURATION_2US;
            }

            return LESlotDuration.SLOTDURATION_2US;
        }
    }


}
