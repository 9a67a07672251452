/*
 * Serializable serial port choice among ports A to D, each with an EnumCombo label such as "Port
 * A".
 */
namespace MT8852BPlugIn
{
    using System;
    
    [Serializable]
    public enum SerialPort
    {
        [EnumCombo(false, false, "Port A")]
        PortA,
        [EnumCombo(false, false, "Port B")]
        PortB,
        [EnumCombo(false, false, "Port C")]
        PortC,
        [EnumCombo(false, false, "Port D")]
        PortD
    }
}
