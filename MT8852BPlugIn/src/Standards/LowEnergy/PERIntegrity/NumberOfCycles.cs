using System;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.LowEnergy.PERIntegrity
{
    /// <summary>
    /// Used in PERTest - BaseTest class that holds the Number of Cycles parameter
    /// </summary>
    [Serializable]
    public class NumberOfCycles : Number<int>
    {
        /// <summary>
        /// Constructor - sets name, command name, max/min, default and measuremnt unit
        /// </summary>
        public NumberOfCycles()
            : base("Number of Cycles", "NUMCYC", 1, 5, "0", Other.None())
        {
        }
    }
}
