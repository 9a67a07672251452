namespace MT8852BPlugIn
{
    using System;

    /// <summary>
    /// Serializable choice of a lower limit or an upper limit.
    /// </summary>
    [Serializable]
    public enum UpperLowerLimitTypes
    {
        Lower,
        Upper
    }
}
