namespace MT8852BPlugIn
{
    /// <summary>
    /// Extension methods to convert a written address source to a string containing a nice name.
    /// </summary>
    public static class AddressSourceExtensions
    {
        /// <summary>
        /// Enum values without a friendly name fall back to their enum name.
        /// </summary>
        public static string ToDisplayName(this AddressSource source)
        {
            switch (source)
            {
                case AddressSource.BLE2Wire:
                    return "2-Wire";
                case AddressSource.RS232:
                    return "RS-232";
                case AddressSource.USBAdaptor:
                    return "USB Adaptor";
                case AddressSource.USBBLE2Wire:
                    return "USB BLE 2-Wire";
                default:
                    return source.ToString();
            }
        }
    }
}
