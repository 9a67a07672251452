/*
 * Serializable LE slot duration of 1 or 2 microseconds, followed by a Max member.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum LESlotDuration
    {
        SLOTDURATION_1US,
        SLOTDURATION_2US,
        Max
    }
}
