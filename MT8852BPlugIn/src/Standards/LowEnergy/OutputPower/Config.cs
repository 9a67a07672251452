using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.LowEnergy.OutputPower
{
  /// <summary>
  /// Configuration settings for the BLE Output Power Test
  /// </summary>
  [Serializable]
  public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
  {
    private NumberOfPackets numberOfPackets = new NumberOfPackets();

    private bool[] packetTypes;
    private bool bt52LeSupported;
    private bool bt5BlrSupported;
    private bool bt5CTESupported;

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
      // PacketTypes.GetHashCode is the array's reference hash, so changing a flag in place leaves
      // this value as it was.
      return base.GetHashCode()
        ^ numberOfPackets.GetHashCode()
        ^ PacketTypes.GetHashCode();
    }

    /// <summary>
    /// Initialise the configuration parameters.
    /// </summary>
    public void Initialise()
    {
      // The base is set up for a transmitter test before the packet count, packet types and EUT
      // transmit channel defaults below.
      Initialise(TypesAndExtensions.TXorRXTestType.Transmitter);

      numberOfPackets.Value = 10;
      CreatePacketTypes();
      // Only LE1Mbps is selected by default, with every other packet type cleared.
      SetPacketType(LEPacketType.LE1Mbps); //LE1Mbps
      Medium.EUTTx.Value = 2440;

      bt52LeSupported = false;
      bt5BlrSupported = false;
      bt5CTESupported = false;
    }
    
    /// <summary>
    /// Gets or sets a value indicating whether BT52LE is supported
    /// </summary>
    public bool Bt52LeSupported
    {
      get { return bt52LeSupported; }
      set { bt52LeSupported = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether Bt5 BLR is supported
    /// </summary>
    public bool Bt5BlrSupported
    {
      get { return bt5BlrSupported; }
      set { bt5BlrSupported = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether Bt5 CTE is supported
    /// </summary>
    public bool Bt5CTESupported
    {
      get { return bt5CTESupported; }
      set { bt5CTESupported = value; }
    }

    /// <summary>
    /// Gets the Number of Packets to send.
    /// </summary>
    public NumberOfPackets NumberOfPackets
    {
      get { return numberOfPackets; }
    }

    /// <summary>
    /// Gets or sets the Packet Types that are supported 
    /// </summary>
    public bool[] PacketTypes
    {
      get
      {
        // The getter builds or widens the array before returning it, so callers always get six
        // entries.
        CreatePacketTypes();
        return packetTypes;
      }

      // The setter stores the array as given, so a shorter or null array is only fixed on the next
      // call that runs CreatePacketTypes.
      set { packetTypes = value; }
    }

    /// <summary>
    /// Gets a collection of commands for sending to the MT8852B.
    /// </summary>
    /// <param name="header">String to add to the start of the command.</param>
    /// <param name="locked">If the configuration is locked from being changed.</param>
    /// <returns>Command set for the MT8852B</returns>
    public Collection<string> InstrumentSetCommands(string header, bool locked)
    {
      Collection<string> commands;

      // When locked, the command list starts empty rather than null, so the packet type commands
      // below can still be added.
      if (!locked)
      {
        commands = ChannelSetCommands(TestType.TxMode, header);
        commands.Add(header + NumberOfPackets.ToCommandString());
        commands.Add("*OPC?");
      }
      else
      {
        commands = new Collection<string>();
      }
      
      if (bt52LeSupported || bt5BlrSupported || Bt5CTESupported)
      {
        CreatePacketTypes();
        commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE1Mbps, packetTypes[(int)LEPacketType.LE1Mbps]));
        if (bt52LeSupported)
        {
          commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE2Mbps, packetTypes[(int)LEPacketType.LE2Mbps]));
        }
        if (bt5BlrSupported)
        {
          // Only BLR8 (index 3) is sent when long range is supported; BLR2 (index 2) isn't sent
          // here.
          commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.BLR8, packetTypes[(int)LEPacketType.BLR8]));
        }
        // CTE support adds the LE1Mbps CTE and LE2Mbps CTE flags, indexes 4 and 5.
        if (Bt5CTESupported)
        {
          commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE1MbpsCTE, packetTypes[(int)LEPacketType.LE1MbpsCTE]));
          commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE2MbpsCTE, packetTypes[(int)LEPacketType.LE2MbpsCTE]));
        }

        commands.Add("*OPC?");
      }

      return commands;
    }
    
    /// <summary>
    /// Used to identify if 2LE is enabled for any packet types
    /// </summary>
    /// <returns>True if 2LE is enabled</returns>
    public bool Bt52LePacketsEnabled()
    {
      CreatePacketTypes();
      
      // After CreatePacketTypes the array is never null, so this check only guards against a
      // change to that method.
      if (packetTypes == null)
      {
        return false;
      }

      return packetTypes[(int)LEPacketType.LE2Mbps];
    }

    /// <summary>
    /// Used to identify if Bluetooth 5 LR/BLE is enabled for any packet types
    /// </summary>
    /// <returns>True if any BT5 LR/BLE packets are enabled</returns>
    public bool Bt5BlrPacketsEnabled()
    {
      CreatePacketTypes();

      if (packetTypes == null)
      {
        return false;
      }

      return packetTypes[(int)LEPacketType.BLR2] || packetTypes[(int)LEPacketType.BLR8];
    }

    /// <summary>
    /// Used to identify if Bluetooth CTE is enabled for any packet types
    /// </summary>
    /// <returns>True if any BT5 CTE packets are enabled</returns>
    public bool Bt5CTEPacketsEnabled()
    {
      CreatePacketTypes();

      if (packetTypes == null)
      {
        return false;
      }

      return packetTypes[(int)LEPacketType.LE1MbpsCTE] || packetTypes[(int)LEPacketType.LE2MbpsCTE];
    }

    /// <summary>
    /// Used to the the status of a packet type.
    /// </summary>
    /// <param name="packetType">The packet type</param>
    /// <returns>The enabled status</returns>
    public bool PacketTypeEnabled(LEPacketType packetType)
    {
      CreatePacketTypes();
      
      if (packetTypes == null)
      {
        return false;
      }

      // The LEPacketType value is used directly as the array index, so the enum values must stay
      // within 0 to 5 to match the six flags.
      return packetTypes[(int)packetType];
    }

    /// <summary>
    /// Used to set a specific packet type cleared and just turn that enabled
    /// </summary>
    /// <param name="packetType">The packet type</param>
    public void SetPacketType(LEPacketType packetType)
    {
      CreatePacketTypes();

      if (packetTypes == null)
      {
        return;
      }

      // Every flag is cleared first so that only the requested packet type stays selected.
      packetTypes[(int)LEPacketType.LE1Mbps] = false;
      packetTypes[(int)LEPacketType.LE2Mbps] = false;
      packetTypes[(int)LEPacketType.BLR2] = false;
      packetTypes[(int)LEPacketType.BLR8] = false;
      packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
      packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
        
      packetTypes[(int)packetType] = true;
    }

    /// <summary>
    /// Used to clear a specific packet type
    /// </summary>
    /// <param name="packetType">The packet type</param>
    public void ClearPacketType(LEPacketType packetType)
    {      
      // Unlike the other members, this doesn't run CreatePacketTypes, so a short array read from
      // an old file can throw here for index 4 or 5.
      if (packetTypes == null)
      {
        return;
      }

      packetTypes[(int)packetType] = false;
    }

    /// <summary>
    /// Used to set a specific packet type add to the list to be tested
    /// </summary>
    /// <param name="packetType">The packet type</param>
    public void SetPacketTypeAdd(LEPacketType packetType)
    {
      CreatePacketTypes();

      if (packetTypes == null)
      {
        return;
      }

      packetTypes[(int)packetType] = true;
    }
        
    /// <summary>
    /// Used to identify if either Bluetooth 2LE or Bluetooth 5 LR/BLE is enabled for any packet types
    /// </summary>
    /// <returns>True if any BT5 LR/BLE packets are enabled or Bluetooth 2LE packets are enabled</returns>
    public bool Bt5PacketsEnabled()
    {
      // CTE packets aren't counted here; Bt5CTEPacketsEnabled reports those.
      return Bt52LePacketsEnabled() || Bt5BlrPacketsEnabled();
    }

    /// <summary>
    /// Function used to provide backwards compatibility in case old files are read.
    /// </summary>
    private void CreatePacketTypes()
    {
      // A missing array gets the default of only LE1Mbps selected.
      if (packetTypes == null)
      {
        packetTypes = new bool[(int)LEPacketType.Max];
        packetTypes[(int)LEPacketType.LE1Mbps] = true;
        packetTypes[(int)LEPacketType.LE2Mbps] = false;
        packetTypes[(int)LEPacketType.BLR2] = false;
        packetTypes[(int)LEPacketType.BLR8] = false;
        packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
        packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
      }
      else if (packetTypes.Length != (int)LEPacketType.Max)
      {
        // A shorter array from an old file keeps its existing flags and is padded to six, with the
        // two CTE flags cleared. An array longer than six is cut down to six.
        Array.Resize<bool>(ref packetTypes, (int)LEPacketType.Max);
        packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
        packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
      }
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
      throw new NotImplementedException();
    }

    /// <summary>
    /// Function for saving the file based off the Xmlserailizer interface
    /// </summary>
    /// <param name="writer">Xml write Access</param>
    public void WriteXml(XmlWriter writer)
    {
      base.WriteXml(writer);
      writer.WriteElementString("NumberOfPackets", numberOfPackets.ToString());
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
