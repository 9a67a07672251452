/*
 * Holds the modulation index test settings (test type, packet type, toggle type and packet count)
 * on top of the channel settings in its base class. It turns them into instrument command strings
 * and writes them to XML. The constructor calls Initialise, so a new instance starts with
 * defaults.
 */
namespace MT8852BPlugIn.Standards.BasicRate.ModIndex
{
  using System;
  using System.Xml;
  using System.Xml.Serialization;

  [Serializable]
  public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
  {
    TestType testType;
    PacketType packetType;
    /// <summary>
    /// Whether the payload pattern toggles once or continuously.
    /// </summary>
    ToggleType toggleType;
    NumberOfPackets numberOfPackets = new NumberOfPackets();

    public Config()
    {
      // Sets every field here, so a new Config never has an unset packet, toggle or test type.
      Initialise();
    }

    public override int GetHashCode()
    {
      return base.GetHashCode() ^ this.numberOfPackets.GetHashCode() ^ this.testType.GetHashCode() ^
        this.packetType.GetHashCode() ^ this.toggleType.GetHashCode();
    }

    /// <summary>
    /// Restores defaults: loopback test, longest packet type, a single toggle and 10 packets. The
    /// base call with Transmitter runs first, so the base channel settings are reset before these
    /// fields.
    /// </summary>
    public void Initialise()
    {
      // Modulation index is always configured as a transmitter test.
      this.Initialise( MT8852BPlugIn.TypesAndExtensions.TXorRXTestType.Transmitter );
      this.testType = TestType.Loopback;
      this.packetType = PacketType.Longest;
      this.toggleType = ToggleType.Once;
      this.numberOfPackets.Value = 10;
    }

    /// <summary>
    /// There is no setter, so callers change the count through the returned object, as Initialise
    /// does through Value.
    /// </summary>
    public NumberOfPackets NumberOfPackets
    {
      get { return this.numberOfPackets; }
    }

    public TestType TestType
    {
      get { return this.testType; }
      set { this.testType = value; }
    }

    public PacketType PacketType
    {
      get { return this.packetType; }
      set { this.packetType = value; }
    }

    public ToggleType ToggleType
    {
      get { return this.toggleType; }
      set { this.toggleType = value; }
    }

    #region IWriteConfigCmd Members

    /// <summary>
    /// When locked, returns an empty collection and sends no settings. Otherwise it starts from the
    /// channel commands for the current test type and appends each setting with header as prefix.
    /// It ends with the IEEE 488.2 "*OPC?" query, so the instrument answers once it has applied
    /// them.
    /// </summary>
    public System.Collections.ObjectModel.Collection<string> InstrumentSetCommands(
      string header, bool locked )
    {
      System.Collections.ObjectModel.Collection<string> cmds;

      if (!locked)
      {
        cmds = this.ChannelSetCommands( this.TestType, header );
        cmds.Add( header + this.NumberOfPackets.ToCommandString() );
        cmds.Add( header + PacketTypeCmd.ToCommandString( this.PacketType ) );
        cmds.Add( header + ToggleTypeCmd.ToCommandString( this.ToggleType ) );
        cmds.Add( header + TestTypeCmd.ToCommandString( this.TestType ) );
        cmds.Add( "*OPC?" );
      }
      else
      {
        cmds = new System.Collections.ObjectModel.Collection<string>();
      }
      return cmds;
    }

    #endregion

    #region IXmlSerializable Members

    public new System.Xml.Schema.XmlSchema GetSchema()
    {
      return null;
    }

    public new void ReadXml( System.Xml.XmlReader reader )
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Writes the base elements first, so the channel settings come before these four elements;
    /// enum values are written by name.
    /// </summary>
    public new void WriteXml( System.Xml.XmlWriter writer )
    {
      base.WriteXml( writer );

      writer.WriteElementString( "NumberOfPackets", numberOfPackets.ToString() );
      writer.WriteElementString( "PacketType", this.PacketType.ToString() );
      writer.WriteElementString( "ToggleType", this.ToggleType.ToString() );
      writer.WriteElementString( "TestType", this.TestType.ToString() );
    }
    #endregion
  }
}
