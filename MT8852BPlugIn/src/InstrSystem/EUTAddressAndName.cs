/*
 * Pairs an EUT Bluetooth address with its friendly name and formats both for display, prefixing
 * the address with 0x.
 */
using System;

namespace MT8852BPlugIn.InstrSystem
{
    [Serializable]
    public struct EUTAddressAndName
    {
        public string BTAddress;
        public string FriendlyName;

        public EUTAddressAndName(string btAddress, string friendlyName)
        {
            BTAddress = btAddress;
            FriendlyName = friendlyName;
        }

        public override string ToString()
        {
            // Only the exact name "NO NAME" is dropped from the output; a null name takes the else
            // branch and ends in ": ".
            if (FriendlyName == "NO NAME")
            {
                return "0x" + BTAddress;
            }
            else
            {
                return "0x" + BTAddress + ": " + FriendlyName;
            }
        }
    }
}
