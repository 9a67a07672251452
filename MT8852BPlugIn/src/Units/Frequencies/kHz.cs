/*
 * Frequency unit labelled "kHz" that passes a factor of 1000 to Frequency.
 */
namespace MT8852BPlugIn.Units.Frequencies
{
    using System;

    [Serializable]
    public class kHz : Frequency
    {
        public kHz()
            : base("kHz", 1000.0)
        {
        }
    }
}
