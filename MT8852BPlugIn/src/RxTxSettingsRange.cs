/*
 * Serializable RX/TX level ranges: Auto plus six fixed ranges whose EnumCombo labels state their
 * dBm bounds and are padded with trailing spaces.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum RxTxSettingsRange
    {
        [EnumCombo(false, false, "Auto                   ")]
        AUTO,
        /// <summary>
        /// Neighbouring ranges overlap, for example Range 1 ends at +7 dBm while Range 2 starts at
        /// +9 dBm.
        /// </summary>
        [EnumCombo(false, false, "Range 1: +22 to +7 dBm ")]
        RGH1,
        [EnumCombo(false, false, "Range 2: +9 to -3 dBm  ")]
        RGH2,
        [EnumCombo(false, false, "Range 3: +5 to -7 dBm  ")]
        RGH3,
        [EnumCombo(false, false, "Range 4: -4 to -16 dBm ")]
        RGH4,
        [EnumCombo(false, false, "Range 5: -12 to -26 dBm")]
        RGH5,
        [EnumCombo(false, false, "Range 6: -24 to -35 dBm")]
        RGH6
    }
}
