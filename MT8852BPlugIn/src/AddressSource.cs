/*
 * Serializable choices for where an address comes from, each tagged with an EnumCombo attribute
 * whose third argument is its label, such as "2-Wire" for BLE2Wire.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum AddressSource
    {
        [EnumCombo(false, false, "Manual")]
        Manual,
        [EnumCombo(false, false, "RS-232")]
        RS232,
        [EnumCombo(false, false, "USB")]
        USB,
        [EnumCombo(false, false, "Inquiry")]
        Inquiry,
        [EnumCombo(false, false, "2-Wire")]
        BLE2Wire,
        [EnumCombo(false, false, "USBAdaptor")]
        USBAdaptor,
        [EnumCombo(false,false,"USBBLE2Wire")]
        USBBLE2Wire
    }
}
