using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.LowEnergy.PERIntegrity
{
  /// <summary>
  /// Configuration parameters for the Packet Error Rate Integrity
  /// </summary>
  [Serializable]
  public class Config : Sensitivity.Config, IWriteConfigCmd, IXmlSerializable, IInitialisable
  {
    private PacketNumberMode packetNumberMode;
    private NumberOfCycles numberOfCycles = new NumberOfCycles();

    /// <summary>
    /// Initializes a new instance of the Config class.
    /// </summary>
    public Config()
    {
      Initialise();
    }

    /// <summary>
    /// Returns a value based off all the items classes and enums used in the config send this to the instruments.
    /// </summary>
    /// <returns>a value used to determine if the box needs updating</returns>
    public override int GetHashCode()
    {
      // The hash combines the inherited settings with the cycle count and packet number mode, so
      // changing any of them yields a different value and the instrument is sent fresh settings.
      return base.GetHashCode()
        ^ numberOfCycles.GetHashCode()
        ^ packetNumberMode.GetHashCode();
    }

    /// <summary>
    /// Initialise the configuration parameters.
    /// </summary>
    public void Initialise()
    {
      // The base defaults run first so that the power and frequency written below override
      // whatever the base set.
      base.Initialise();
      numberOfCycles.Value = 3;
      packetNumberMode = PacketNumberMode.Random;
      // The defaults for this test are 3 cycles, random packet numbering, -30.0 for transmit power
      // and 2440 for the EUT receive channel.
      TransmitPower.Value = -30.0;
      Medium.EUTRx.Value = 2440;
    }

    /// <summary>
    /// Gets or sets a value indicating config value for Packet Number Test mode.
    /// </summary>
    public PacketNumberMode PacketNumberMode
    {
      get { return packetNumberMode; }
      set { packetNumberMode = value; }
    }

    /// <summary>
    /// Gets the number of cycles to repeat the test for.
    /// </summary>
    public NumberOfCycles NumberOfCycles
    {
      get { return numberOfCycles; }
    }

    /// <summary>
    /// Gets a collection of commands for sending to the MT8852B.
    /// </summary>
    /// <param name="header">String to add to the start of the command.</param>
    /// <param name="locked">If the configuration is locked from being changed.</param>
    /// <returns>Command set for the MT8852B</returns>
    public Collection<string> InstrumentSetCommands(string header, bool locked)
    {
      Collection<string> commands = new Collection<string>();

      // A locked configuration skips the level, channel, packet and cycle settings, though packet
      // type commands may still be sent below.
      if (!locked)
      {
        commands.Add(header + TransmitPower.ToCommandString());
        commands.Add(header + Medium.EUTRx.ToCommandString());
        commands.Add(header + NumberOfPackets.ToCommandString());
        commands.Add(header + numberOfCycles.ToCommandString());
        // The mode goes out as its enum name, so renaming a PacketNumberMode member changes the
        // command text the instrument gets.
        commands.Add(header + "PKTNUMMODE," + packetNumberMode.ToString());
        // "*OPC?" ends each group of settings and waits for the instrument to finish it before the
        // next group.
        commands.Add("*OPC?");
      }

      // Packet type commands go out only when a newer packet option is enabled; LE1Mbps is always
      // the first one sent.
      if (Bt52LeSupported || Bt5BlrSupported)
      {
        commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE1Mbps, PacketTypes[(int)LEPacketType.LE1Mbps]));
        if (Bt52LeSupported)
        {
          commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE2Mbps, PacketTypes[(int)LEPacketType.LE2Mbps]));
        }

        if (Bt5BlrSupported)
        {
          // BLR2 and BLR8 are indexes 2 and 3 of PacketTypes and are both sent whenever long range
          // is supported.
          commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.BLR2, PacketTypes[(int)LEPacketType.BLR2]));
          commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.BLR8, PacketTypes[(int)LEPacketType.BLR8]));
        }

        commands.Add("*OPC?");
      }

      return commands;
    }

    #region IXmlSerializable
    /// <summary>
    /// Gets the Schema
    /// </summary>
    /// <returns>null</returns>
    public XmlSchema GetSchema()
    {
      return null;
    }

    /// <summary>
    /// Part based on Xmlserailizer interface
    /// </summary>
    /// <param name="reader">Xml Read Access</param>
    public void ReadXml(XmlReader reader)
    {
      // Reading XML always throws, so settings written here can't be read back through this
      // interface.
      throw new NotImplementedException();
    }

    /// <summary>
    /// Function for saving the file based off the Xmlserailizer interface
    /// </summary>
    /// <param name="writer">Xml write Access</param>
    public void WriteXml(XmlWriter writer)
    {
      writer.WriteElementString("Frequency", Medium.EUTRx.ToString());
      writer.WriteElementString("NumberOfPackets", NumberOfPackets.ToString());
      writer.WriteElementString("TransmitPower", TransmitPower.ToString());

      writer.WriteElementString("NumberOfCycles", numberOfCycles.ToString());
      writer.WriteElementString("PacketNumberMode", packetNumberMode.ToString());

      // All six packet type flags are written whatever is supported; reading PacketTypes first
      // fills or widens the array to six entries.
      writer.WriteElementString("PacketTypeBleSelected", PacketTypes[(int)LEPacketType.LE1Mbps].ToString());
      writer.WriteElementString("PacketType2leSelected", PacketTypes[(int)LEPacketType.LE2Mbps].ToString());
      writer.WriteElementString("PacketTypeBlr2Selected", PacketTypes[(int)LEPacketType.BLR2].ToString());
      writer.WriteElementString("PacketTypeBlr8Selected", PacketTypes[(int)LEPacketType.BLR8].ToString());
      writer.WriteElementString("PacketTypeBleCTESelected", PacketTypes[(int)LEPacketType.LE1MbpsCTE].ToString());
      writer.WriteElementString("PacketType2leCTESelected", PacketTypes[(int)LEPacketType.LE2MbpsCTE].ToString());
    }
    #endregion
  }
}
