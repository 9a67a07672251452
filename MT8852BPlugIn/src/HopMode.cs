/*
 * Serializable choice of whether hopping is on or off.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum HopMode
    {
        On,
        Off
    }
}
