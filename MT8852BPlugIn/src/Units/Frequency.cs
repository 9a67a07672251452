/*
 * Frequency units pass a display name and multiplier to BaseUnits; kHz() and MHz() build a new
 * unit object on every call.
 */
using System;

namespace MT8852BPlugIn.Units
{
    [Serializable]
    public class Frequency : BaseUnits
    {
        public Frequency(string name, double multiplier) : base(name, multiplier) { }

        public static BaseUnits kHz() { return new Frequencies.kHz(); }
        public static BaseUnits MHz() { return new Frequencies.MHz(); }
    }
}

namespace MT8852BPlugIn.Units
{
    namespace Frequencies
    {
        [Serializable]
        public class MHz : Frequency { public MHz() : base("MHz", 1e6) { } }
    }
}
