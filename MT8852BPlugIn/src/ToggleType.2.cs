namespace MT8852BPlugIn
{
    using System;

    /// <summary>
    /// Serializable choice of toggling once or continuously.
    /// </summary>
    [Serializable]
    public enum ToggleType
    {
        Once,
        Continuous
    }
}
