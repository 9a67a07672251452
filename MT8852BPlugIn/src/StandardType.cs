/*
 * Serializable radio standard: basic rate, enhanced data rate or low energy.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum StandardType
    {
        BasicRate,
        EnhancedDataRate,
        LowEnergy
    }
}
