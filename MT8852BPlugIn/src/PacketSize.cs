/*
 * Serializable packet size of one, three or five slots.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum PacketSize
    {
        OneSlot,
        ThreeSlot,
        FiveSlot
    }
}
