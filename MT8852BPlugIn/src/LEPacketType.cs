/*
 * Serializable LE packet types, with Max and Off placed after the real types.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum LEPacketType
    {
        LE1Mbps,
        LE2Mbps,
        BLR2,
        BLR8,
        LE1MbpsCTE,
        LE2MbpsCTE,
        Max,
        Off
    }
}
