/*
 * Serializable LE antenna switching pattern: A, B or list.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum LEAntennaSwitchingPattern
    {
        PatternA,
        PatternB,
        List
    }
}
