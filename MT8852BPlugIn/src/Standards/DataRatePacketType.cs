/*
 * Holds the packet type chosen for the 2 Mbps and 3 Mbps data rates; both start at Longest. The
 * indexer routes a DataRates value to the matching field. AddCmds turns each choice into a DHXPKT
 * command, and WriteXml writes a readable label for each.
 */
namespace MT8852BPlugIn.Standards
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

  [Serializable]
  public class DataRatePacketType : IXmlSerializable
  {
    private PacketType mbps2;
    private PacketType mbps3;

    public DataRatePacketType()
      : base()
    {
      this.mbps2 = PacketType.Longest;
      this.mbps3 = PacketType.Longest;
    }

    public override int GetHashCode()
    {
      return this.mbps2.GetHashCode() ^
             this.mbps3.GetHashCode();
    }

    /// <summary>
    /// Only MBPS2 and MBPS3 are stored; any other rate throws ArgumentException on both get and
    /// set.
    /// </summary>
    public PacketType this[ DataRates rate ]
    {
      set
      {
        switch ( rate )
        {
          case DataRates.MBPS2: this.mbps2 = value; break;
          case DataRates.MBPS3: this.mbps3 = value; break;
          default: throw new ArgumentException( "Unknown Data Rate" );
        }
      }

      get
      {
        switch ( rate )
        {
          case DataRates.MBPS2: return this.mbps2;
          case DataRates.MBPS3: return this.mbps3;
          default: throw new ArgumentException( "Unknown Data Rate" );
        }
      }
    }

    /// <summary>
    /// Always appends exactly two commands, 2 Mbps first.
    /// </summary>
    public void AddCmds( Collection< string > cmds, string header )
    {
      this.AddCmd( cmds, DataRates.MBPS2, header );
      this.AddCmd( cmds, DataRates.MBPS3, header );
    }

    private void AddCmd( Collection< string > cmds,
                         DataRates rate,
                         string header )
    {
      // Removing the enum prefix leaves the rate digit, so MBPS3 gives "3".
      string r = rate.ToString().Replace( "MBPS", "" );
      // Off and Longest map to the OFF and LONG keywords instead of a packet name.
      if ( PacketType.Off == this[ rate ] )
      {
        cmds.Add( header + "DHXPKT," + r + ",OFF" );
      }
      else if ( PacketType.Longest == this[ rate ] )
      {
        cmds.Add( header + "DHXPKT," + r + ",LONG" );
      }
      else
      {
        // A specific type is sent as the digit plus the enum name, so MBPS2 with DH3 gives header
        // + "DHXPKT,2,2DH3".
        cmds.Add( header + "DHXPKT," + r + ","
          + r + this[ rate ] );
      }
    }

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml( XmlReader reader )
    {
      throw new NotImplementedException();
    }

    public void WriteXml( XmlWriter writer )
    {
      writer.WriteElementString( "Mbps2PacketType",
                                 this.GetPacketTypeText( this.mbps2,
                                                         DataRates.MBPS2 ) );
      writer.WriteElementString( "Mbps3PacketType",
                                 this.GetPacketTypeText( this.mbps3,
                                                         DataRates.MBPS3 ) );
    }

    /// <summary>
    /// Builds the XML label. DH1, DH3 and DH5 get a rate prefix (DH5 at MBPS3 gives "3-DH5"),
    /// Longest reads "Longest", and Off or any other type reads "Not tested".
    /// </summary>
    private string GetPacketTypeText( PacketType packetType,
                                      DataRates rate )
    {
      string str;

      switch ( packetType )
      {
        case PacketType.DH1:
        case PacketType.DH3:
        case PacketType.DH5:
          str = ( rate == DataRates.MBPS2 ? "2-" : "3-" ) + packetType;
            break;

        case PacketType.Longest:
          str = "Longest";
          break;

        case PacketType.Off:
        default:
          str = "Not tested";
          break;
      }

      return str;
    }
  }
}
