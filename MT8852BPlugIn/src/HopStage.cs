/*
 * Names the hop stage a staged result belongs to, combining hopping on or off with low, medium,
 * high, all or any channels, each optionally split into Min and Max.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum HopStage
    {
        HopOnAll,
        HopOnAny,
        HopOnL,
        HopOnM,
        HopOnH,
        HopOffL,
        HopOffM,
        HopOffH,
        HopOffLMin,
        HopOffLMax,
        HopOffMMin,
        HopOffMMax,
        HopOffHMin,
        HopOffHMax,
        HopOnLMin,
        HopOnLMax,
        HopOnMMin,
        HopOnMMax,
        HopOnHMin,
        HopOnHMax,
        HopOnAllMin,
        HopOnAllMax,
        HopOnAnyMin,
        HopOnAnyMax
    }
}
