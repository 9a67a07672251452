using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MT8852BPlugIn;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Script
{
  /// <summary>
  /// Power Configuration Settings for a script.
  /// </summary>
  [Serializable]
  public class PowerConfig
  {
    int scriptNumber;

    Number<double> powerLevelAtEUT;

    PathLossType pathLossType;
    Number<double> fixedPathLossOffset;
    Number<double> padOffset;
    Number<int> pathLossTableNumber;

    /// <summary>
    /// Initializes a new instance of the <see cref="PowerConfig"/> class
    /// </summary>
    /// <param name="scriptNumber">The script number associated wit hthese settings.</param>
    public PowerConfig(int scriptNumber)
    {
      this.scriptNumber = scriptNumber;

      Initialise();
    }

    /// <summary>
    /// Gets the power level at the EUT.
    /// </summary>
    public Number<double> PowerLevelAtEUT
    {
      get
      {
        return powerLevelAtEUT;
      }
    }

    /// <summary>
    /// Gets or sets the path loss type.
    /// </summary>
    public PathLossType PathLossType
    {
      get
      {
        return pathLossType;
      }

      set
      {
        pathLossType = value;
      }
    }

    /// <summary>
    /// Gets the fixed path loss offset.
    /// </summary>
    /// <remarks>
    /// This value is set for pathloss being both On and Off.
    /// </remarks>
    public Number<double> FixedPathLossOffset
    {
      get
      {
        return fixedPathLossOffset;
      }
    }

    /// <summary>
    /// Gets the path loss offset.
    /// </summary>
    /// <remarks>
    /// This value is set if the pathloss is Pad.
    /// </remarks>
    public Number<double> PadOffset
    {
      get
      {
        CreatepadOffset();
        return padOffset;
      }
    }

    /// <summary>
    /// Gets thepath loss table number
    /// </summary>
    public Number<int> PathLossTableNumber
    {
      get
      {
        return pathLossTableNumber;
      }
    }

    /// <summary>
    /// Initialise the structure to the default values.
    /// </summary>
    public void Initialise()
    {
      // Defaults are -40.0 dBm at the EUT within -90.0 to 0.0, no path loss, a fixed offset of 0
      // within -40 to 0 dB, and table 1 of 1 to 5.
      powerLevelAtEUT = new Number<double>("Power Level At EUT", "TXPWR", -40.0, -90.0, 0.0, "0.0", Units.Power.dBm());
      pathLossType = PathLossType.Off;
      fixedPathLossOffset = new Number<double>("Fixed path loss offset", "FIXEDOFF", 0, -40, 0, "0.0",Units.Power.dB());
      pathLossTableNumber = new Number<int>("Table Number", "PATHTBL", 1, 1, 5, "0", Units.Other.None());

      // The pad offset is created separately because objects from old files may not have it; it
      // ranges from -35 to 0 dB.
      padOffset = null;
      CreatepadOffset();
    }

    /// <summary>
    /// Return the MT8852B settings for these values.
    /// </summary>
    /// <returns>Collection of strings of commands.</returns>
    public IEnumerable<string> InstrumentSetCommands()
    {
      IEnumerable<string> base_cmds = new Collection<string>();

      Collection<string> cmds_channel = new Collection<string>();

      // Each command names the script number so that it changes only this script's settings on the
      // instrument.
      cmds_channel.Add("TXPWR " + scriptNumber.ToString() + "," + PowerLevelAtEUT.ToString());
      cmds_channel.Add("PATHOFF " + scriptNumber.ToString() + "," + pathLossType.ToString());
      cmds_channel.Add("PATHTBL " + scriptNumber.ToString() + "," + PathLossTableNumber.ToString());
      // The pad offset takes the place of the fixed offset when the path loss type is Pad; both
      // are sent as FIXEDOFF with a DB suffix.
      if (pathLossType == PathLossType.Pad)
      {
        cmds_channel.Add("FIXEDOFF " + scriptNumber.ToString() + "," + PadOffset.ToString() + "DB");
      }
      else
      {
        cmds_channel.Add("FIXEDOFF " + scriptNumber.ToString() + "," + FixedPathLossOffset.ToString() + "DB");
      }
      cmds_channel.Add("*OPC?");

      return base_cmds.Concat(cmds_channel);
    }

    /// <summary>
    /// Return a hashcode that is generated from the all of the values within the class.
    /// </summary>
    /// <returns>Hashcode for the instance of the class.</returns>
    public override int GetHashCode()
    {
      // The pad offset is left out of the hash, so changing only the pad offset gives the same
      // value.
      return powerLevelAtEUT.GetHashCode() ^
        pathLossType.GetHashCode() ^
        fixedPathLossOffset.GetHashCode() ^
        pathLossTableNumber.GetHashCode();
    }

    private void CreatepadOffset()
    {
      // The pad offset is created only when missing, so an existing value is kept.
      if (padOffset == null)
      {
        padOffset = new Number<double>("Pad offset", "FIXEDOFF", 0, -35, 0, "0.0", Units.Power.dB());
      }
    }
  }
}
