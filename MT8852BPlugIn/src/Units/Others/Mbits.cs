/*
 * Declares the Mbits unit by passing that name and 1.0 to Other.
 */
using System;

namespace MT8852BPlugIn.Units.Others
{
    [Serializable]
    class Mbits : Other
    {
        public Mbits()
            : base("Mbits", 1.0)
        {
        }
    }
}
