/*
 * Configuration for the initial-carrier test. It holds channel frequencies from the base class
 * plus hopping, hop test mode, test type and packet count. It builds the instrument command list
 * from these values and writes them as XML. The constructor loads defaults through Initialise.
 */
namespace MT8852BPlugIn.Standards.BasicRate.InitialCarrier
{
  using System;
  using System.Xml;
  using System.Xml.Serialization;

  [Serializable]
  public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
  {
    Hopping hopping;
    /// <summary>
    /// Test mode for hopping (used to determine which channels we select for hopping).
    /// </summary>
    HoppingTestMode hopTestMode;
    TestType testType;
    NumberOfPackets numberOfPackets = new NumberOfPackets();

    public Config()
    {
      // Resolves to the parameterless Initialise below, which also sets the channels for a
      // transmitter test.
      Initialise();
    }

    public override int GetHashCode()
    {
      // Extends the base channel hash with XOR over the remaining settings.
      return base.GetHashCode() ^ this.hopping.GetHashCode() ^ this.hopTestMode.GetHashCode() ^
        this.numberOfPackets.GetHashCode() ^ this.testType.GetHashCode();
    }

    public void Initialise()
    {
      // Defaults are Transmitter channel frequencies, hopping On, the Defined hop mode, Loopback
      // test type and 10 packets.
      this.Initialise( MT8852BPlugIn.TypesAndExtensions.TXorRXTestType.Transmitter );
      this.hopping = Hopping.On;
      this.hopTestMode = HoppingTestMode.Defined;
      this.testType = TestType.Loopback;
      this.numberOfPackets.Value = 10;
    }

    public Hopping Hopping
    {
      get { return this.hopping; }
      set { this.hopping = value; }
    }

    public HoppingTestMode HopMode
    {
      get { return this.hopTestMode; }
      set { this.hopTestMode = value; }
    }

    public NumberOfPackets NumberOfPackets
    {
      get { return this.numberOfPackets; }
    }

    public TestType TestType
    {
      get { return this.testType; }
      set { this.testType = value; }
    }

    #region IWriteConfigCmd Members

    public System.Collections.ObjectModel.Collection<string> InstrumentSetCommands(
      string header, bool locked )
    {
      System.Collections.ObjectModel.Collection<string> cmds;

      // When locked, an empty collection is returned, so none of these settings are sent to the
      // instrument.
      if (!locked)
      {
        // Channel commands are built with the current test type and come first; each later setting
        // gets the same header prefix.
        cmds = this.ChannelSetCommands( this.TestType, header );
        cmds.Add( header + HopModeCmd.ToCommandString( this.HopMode ) );
        cmds.Add( header + HoppingCmd.ToCommandString( this.Hopping ) );
        cmds.Add( header + this.NumberOfPackets.ToCommandString() );
        cmds.Add( header + TestTypeCmd.ToCommandString( this.TestType ) );
        // Added last and without the header: the IEEE 488.2 operation-complete query makes the
        // instrument reply only after the preceding commands have finished.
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

    public new void WriteXml( System.Xml.XmlWriter writer )
    {
      // The channel elements from the base come first, followed by one element for each setting.
      base.WriteXml( writer );

      writer.WriteElementString( "Hopping", this.Hopping.ToString() );
      writer.WriteElementString( "HopTestMode", this.HopMode.ToString() );
      writer.WriteElementString( "NumberOfPackets", numberOfPackets.ToString() );
      writer.WriteElementString( "TestType", this.TestType.ToString() );
    }
    #endregion
  }
}
