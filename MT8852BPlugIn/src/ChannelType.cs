/*
 * Serializable low, medium or high channel choice.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum ChannelType
    {
        Low,
        Medium,
        High
    }
}
