namespace MT8852BPlugIn
{
    using System;

    /// <summary>
    /// Serializable choice of loopback or TX mode testing.
    /// </summary>
    [Serializable]
    public enum TestType
    {
        Loopback,
        TxMode
    }
}
