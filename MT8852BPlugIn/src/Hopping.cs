/*
 * Serializable hopping choice: off, on, or both off and on.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum Hopping
    {
        Off,
        On,
        OffAndOn   
    }
}
