/*
 * Serializable serial baud rates from 1200 to 460800, each member's numeric value equal to its
 * rate, so (int)BaudRate.baud9600 gives 9600 with no lookup table.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum BaudRate
    {
        /// <summary>
        /// Each EnumCombo label repeats the member's numeric value as text.
        /// </summary>
        [EnumCombo(false, false, "1200")]
        baud1200 = 1200,
        [EnumCombo(false, false, "2400")]
        baud2400 = 2400,
        [EnumCombo(false, false, "4800")]
        baud4800 = 4800,
        [EnumCombo(false, false, "9600")]
        baud9600 = 9600,
        [EnumCombo(false, false, "19200")]
        baud19200 = 19200,
        [EnumCombo(false, false, "38400")]
        baud38400 = 38400,
        [EnumCombo(false, false, "57600")]
        baud57600 = 57600,
        [EnumCombo(false, false, "115200")]
        baud115200 = 115200,
        [EnumCombo(false, false, "230400")]
        baud230400 = 230400,
        [EnumCombo(false, false, "460800")]
        baud460800 = 460800
    }
}
