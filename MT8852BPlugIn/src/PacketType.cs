/*
 * Serializable packet types, where only DH1, DH3 and DH5 pass true as the first EnumCombo
 * argument, unlike Off and Longest.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum PacketType
    {
        [EnumCombo(false, false, "")]
        Off,
        [EnumCombo(true, false, "")]
        DH1,
        [EnumCombo(true, false, "")]
        DH3,
        [EnumCombo(true, false, "")]
        DH5,
        // Can be edvr or basic PacketLength
        [EnumCombo(false, false, "")]
        Longest
    }
}
