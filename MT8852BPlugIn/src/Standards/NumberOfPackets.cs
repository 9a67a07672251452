using System;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards
{
    /// <summary>
    /// Used in the test Configs - holds the Number of Packets parameter
    /// </summary>
    [Serializable]
    public class NumberOfPackets : Number<int>
    {
        /// <summary>
        /// Constructor - sets name, command name, max/min, default and measuremnt unit
        /// </summary>
        public NumberOfPackets()
            : this(1, 10000, "0")
        {
        }

        /// <summary>
        /// Constructor - as above, with the given min/max and display format
        /// </summary>
        public NumberOfPackets(int minimum, int maximum, string format)
            : base("Number of packets", "NUMPKTS", minimum, maximum, format, Other.None())
        {
        }
    }
}
