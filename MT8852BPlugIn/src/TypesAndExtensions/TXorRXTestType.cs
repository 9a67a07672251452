namespace MT8852BPlugIn.TypesAndExtensions
{
    /// <summary>
    /// Chooses whether a configuration is set up for a transmitter or a receiver test.
    /// </summary>
    public enum TXorRXTestType
    {
        Transmitter,
        Receiver
    }
}
