namespace MT8852BPlugIn.GPIBComms
{
    using System;

    /// <summary>
    /// From MT8852B Programming Manual 
    /// </summary>
    [Flags]
    public enum StatusByteFlags
    {
        EUT = 0x02,
        /// <summary>
        /// These are bits 4, 5 and 6 of the status byte; test them by masking.
        /// </summary>
        MessageAvailable = 0x10,
        EventStatusRegister = 0x20,
        RequestingService = 0x40
    }
}
