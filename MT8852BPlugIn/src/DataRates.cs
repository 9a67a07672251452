/*
 * Serializable data rate choice, starting explicitly at zero.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum DataRates
    {
        MBPS1 = 0,
        MBPS2,
        MBPS3
    }
}
