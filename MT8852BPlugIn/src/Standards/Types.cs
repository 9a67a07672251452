/*
 * Serializable radio standard type: basic rate, enhanced data rate or low energy.
 */
namespace MT8852BPlugIn.Standards
{
    using System;

    [Serializable]
    public enum Types
    {
        BasicRate,
        EnhancedDataRate,
        LowEnergy
    }
}
