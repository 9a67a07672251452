/*
 * Declares dBm as a Power unit, whose base is given the label "dBm" and the value 1.
 */
using System;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Units.Powers
{
    #region dBm
           
    [Serializable]
    internal class dBm : Power
    {
        public dBm()
            : base("dBm", 1)
        { }
    }

    #endregion //dBm
}
