using MT8852BPlugIn.Units.Powers;
using System;

namespace MT8852BPlugIn.Units
{
  /// <summary>
  /// Units associated with Power.
  /// </summary>
  [Serializable]
  public class Power : BaseUnits
  {
    /// <summary>
    /// Initializes a new instance of the Power class
    /// </summary>
    /// <param name="name">The name of the unit.</param>
    /// <param name="multiplier">The value to scale the number to base units.</param>
    public Power(string name, double multiplier)
      : base(name, multiplier)
    {
    }

    /// <summary>
    /// dBm unit definition
    /// </summary>
    /// <returns>dBm unit</returns>
    public static BaseUnits dBm()
    {
      // Each call returns a new unit object rather than a shared one.
      return new dBm();
    }

    /// <summary>
    /// dB unit definition
    /// </summary>
    /// <returns>dB unit</returns>
    public static BaseUnits dB()
    {
      // The dB unit has a multiplier of 1.0, so values are already in base units and aren't
      // scaled.
      return new dB();
    }
  }
}

namespace MT8852BPlugIn.Units.Powers
{
  /// <summary>
  /// Used for dB Power units
  /// </summary>
  [Serializable()]
  internal class dB : Power
  {
    /// <summary>
    /// Initializes a new instance of the dB class
    /// </summary>
    public dB()
      : base("dB", 1.0)
    {
    }
  }
}
