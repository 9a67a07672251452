/*
 * Serializable LE antenna count mode; Auto leaves the count unsent.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum LENumberOfAntennaeMode
    {
        Manual,
        Auto
    }
}
