/*
 * A unit named "kHz/50us" with a multiplier of 1.0.
 */
using System;
 

namespace MT8852BPlugIn.Units.Others
{
    [Serializable]
    public class kHzPer50us : Other
    {
        public kHzPer50us()
            : base("kHz/50us", 1.0)
        {
        }
    }

  
}
