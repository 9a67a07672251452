namespace MT8852BPlugIn
{
    internal static class LEPSlotDurationExtensions
    {
        /// <summary>
        /// Any value other than the two known durations is shown as "2US".
        /// </summary>
        public static string ToDisplayName(this LESlotDuration packetType)
        {
            string slotDuration;
            switch (packetType)
            {
                case LESlotDuration.SLOTDURATION_1US:
                    slotDuration = "1US";
                    break;
                case LESlotDuration.SLOTDURATION_2US:
                    slotDuration = "2US";
                    break;
                default:
                    slotDuration = "2US";
                    break;

            }
            return slotDuration;
        }
    }
}
