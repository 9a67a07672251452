/*
 * Serializable LE 1M control method choice among BT4, BT5 and BT5.1, each with an EnumCombo label.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum LE1MControlMethod
    {
        [EnumCombo(false, false, "BT4 Control")]
        BT4Control,
        [EnumCombo(false, false, "BT5 Control")]
        BT5Control,
        [EnumCombo(false, false, "BT5.1 Control")]
        BT5p1Control
    }
}
