/*
 * Gives the short display text for an LE slot duration, either 1US or 2US.
 */
namespace MT8852BPlugIn
{
    internal static class LEPSlotDurationExtensions
    {
        public static string ToDisplayName(this LESlotDuration slotDuration)
        {
            string displayName;
            // Any value other than the two named cases falls through to "2US", the same fallback
            // the result name decoder uses.
            switch (slotDuration)
            {
                case LESlotDuration.SLOTDURATION_1US:
                    displayName = "1US";
                    break;
                case LESlotDuration.SLOTDURATION_2US:
                    displayName = "2US";
                    break;
                default:
                    displayName = "2US";
                    break;

            }
            return displayName;
        }
    }
}
