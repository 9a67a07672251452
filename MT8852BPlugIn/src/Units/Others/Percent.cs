/*
 * Unit labelled "%" that passes a factor of 1.0 to Other.
 */
using System;

namespace MT8852BPlugIn.Units.Others
{
    [Serializable]
    class Percent : Other
    {
        public Percent()
            : base("%", 1.0)
        {
        }
    }
}
