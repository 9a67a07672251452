/*
 * Holds the Low, Medium and High channel entries of a test and sets their EUT transmit and receive
 * frequencies for a transmitter or receiver test. ChannelSetCommands turns them into instrument
 * commands through ChannelCmdsHelp, using the test type saved by the last Initialise call. That
 * saved type is not serialized. The class can write its channels as XML but cannot read them back.
 */
namespace MT8852BPlugIn.Standards
{
  using System;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using MT8852BPlugIn.TypesAndExtensions;

  [Serializable]
  public class BaseChannelsConfig : IChannels, IXmlSerializable
  {
    protected const string CMD_OPC_Quest = "*OPC?", FMT_Zero = "0", FMT_OneDP = "0.0";

    [NonSerialized]
    private TXorRXTestType txOrRxType;

    /// <summary>
    /// The constructor stores Low, Medium and High at indices 0, 1 and 2, and Channel(LMH) reads
    /// them back by casting the enum to int, so the enum's numeric values must match these
    /// positions.
    /// </summary>
    Channel[] channels = new Channel[3];

    public BaseChannelsConfig()
    {
      this.channels[0] = new Channel( true, ChannelType.Low, 2402, 2480 );
      this.channels[1] = new Channel( true, ChannelType.Medium, 2442, 2402 );
      this.channels[2] = new Channel( true, ChannelType.High, 2480, 2402 );
    }

    public override int GetHashCode()
    {
      // Combines the three channel hashes with XOR so that derived configs, such as the
      // initial-carrier Config, can fold this value into their own hash.
      return this.Low.GetHashCode() ^ this.Medium.GetHashCode() ^ this.High.GetHashCode();
    }

    protected void SetTxorRxType(TXorRXTestType txOrRxType)
    {
      this.txOrRxType = txOrRxType;
    }

    /// <summary>
    /// Sets the txOrRxType and hence controls which EUT channels
    /// are set to the bipolar reference channel.  For TxTest mode,
    /// the Low and High EUT channels are set to the bipolar reference channel,
    /// for RxTest mode the Medium EUT channel is set to the bipolar reference
    /// channel.
    /// </summary>
    /// <param name="txOrRxType">The Tx or Rx test type.</param>
    public void Initialise( TXorRXTestType txOrRxType )
    {
      this.SetTxorRxType( txOrRxType );

      // In Transmitter mode EUTTx goes 2402, 2441, 2480 across Low, Medium and High, while EUTRx
      // is 2480 for Low and 2402 for the other two; Receiver mode swaps the two roles. Any other
      // type is stored but leaves the frequencies unchanged.
      if (txOrRxType == TXorRXTestType.Transmitter)
      {
        this.Low.EUTTx.Value = 2402;
        this.Low.EUTRx.Value = 2480;

        this.Medium.EUTTx.Value = 2441;
        this.Medium.EUTRx.Value = 2402;

        this.High.EUTTx.Value = 2480;
        this.High.EUTRx.Value = 2402;
      }
      else if (txOrRxType == TXorRXTestType.Receiver)
      {
        this.Low.EUTTx.Value = 2480;
        this.Low.EUTRx.Value = 2402;

        this.Medium.EUTTx.Value = 2402;
        this.Medium.EUTRx.Value = 2441;

        this.High.EUTTx.Value = 2402;
        this.High.EUTRx.Value = 2480;
      }
    }

    public Channel[] Channels
    {
      get { return this.channels; }
    }

    public Channel Channel( ChannelType LMH )
    {
      return this.channels[(int) LMH];
    }

    public Channel Low
    {
      get { return this.Channel( ChannelType.Low ); }
    }

    public Channel Medium
    {
      get { return this.Channel( ChannelType.Medium ); }
    }

    public Channel High
    {
      get { return this.Channel( ChannelType.High ); }
    }

    public System.Collections.ObjectModel.Collection<string> ChannelSetCommands(
      TestType testType, string header )
    {
      // Passes the shared channel array and the stored test type; before Initialise runs, that
      // type holds the enum's default value.
      return ChannelCmdsHelp.ChannelCmds( testType, this.txOrRxType, header, channels );
    }

    #region IXmlSerializable Members

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml( XmlReader reader )
    {
      // Reading XML back through IXmlSerializable is not supported and throws.
      throw new NotImplementedException();
    }

    public void WriteXml( XmlWriter writer )
    {
      // Writes Low, Medium and High in that order as three consecutive Channel elements, using the
      // standard XmlSerializer for Channel.
      XmlSerializer serializer = new XmlSerializer( typeof( Channel ) );

      serializer.Serialize( writer, this.Low );
      serializer.Serialize( writer, this.Medium );
      serializer.Serialize( writer, this.High );
    }
    #endregion
  }
}
