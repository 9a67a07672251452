/*
 * Serializable LE test mode: standard, stable, or both.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum LETestMode
    {
        Standard,
        Stable,
        StandardAndStable
    }
}
