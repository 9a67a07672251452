/*
 * Serializable LE CTE time mode, either manual or automatic.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum LECTETimeMode
    {
        Manual,
        Auto
    }
}
