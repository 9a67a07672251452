/*
 * Serializable choice between showing a channel number and showing a frequency.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum ChannelFreqDisplay
    {
        Chan,
        Freq
    }
}
