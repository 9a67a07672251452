using System;
using System.Linq;
using MT8852BPlugIn.Standards.BasicRate;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace MT8852BPlugIn.Standards.BasicRate.CarrierDrift
{
  /// <summary>
  /// Holds the Results from the Carrier Drift Test for a DUT.
  /// </summary>
  [Serializable()]
  public class Results : BaseResults, IParsable, IXmlSerializable
  {
    private DHxResults dh1Results;
    private DHxResults dh3Results;
    private DHxResults dh5Results;

    /// <summary>
    /// Parses the result from the MT8852B into internal class fields.
    /// </summary>
    /// <param name="result">Comma delimited values in a string from MT8852B</param>
    public void Parse(string result)
    {
      // The string must have at least 23 fields: two header fields, then seven each for DH1, DH3
      // and DH5. Fewer fields make Join throw.
      string[] values = result.Split(',');

      // Each packet parser gets the two shared header fields in front of its own seven values. For
      // example, DH3 uses fields 9 to 15.
      string headder = values[0] + "," + values[1] + ",";

      dh1Results = new DHxResults(headder + string.Join(",", values, 2, 7));
      dh3Results = new DHxResults(headder + string.Join(",", values, 9, 7));
      dh5Results = new DHxResults(headder + string.Join(",", values, 16, 7));
     
      // The overall result is valid when any packet type is valid; -1 is passed through to the
      // base Parse.
      Parse(headder + ((dh1Results.Valid) || (dh3Results.Valid) || (dh5Results.Valid) ? "TRUE" : "FALSE") , -1);
      ParseBeginningParts();
    }

    /// <summary>
    /// Gets a value indicating whether the result has passed.
    /// </summary>
    public override bool Passed
    {
      get
      {
        bool result = false;
        if (Valid)
        {
          // A packet type that wasn't measured (not valid) doesn't fail the result. Only valid
          // packet types must pass, and the overall result must be valid.
          if ((!dh1Results.Valid) || ((dh1Results.Valid) && (dh1Results.Passed)))
          {
            if ((!dh3Results.Valid) || ((dh3Results.Valid) && (dh3Results.Passed)))
            {
              if ((!dh5Results.Valid) || ((dh5Results.Valid) && (dh5Results.Passed)))
              {
                result = true;
              }
            }
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Gets results for DH1 packets.
    /// </summary>
    public DHxResults DH1Results
    {
      get
      {
        return dh1Results;
      }
    }

    /// <summary>
    /// Gets results for DH3 packets.
    /// </summary>
    public DHxResults DH3Results
    {
      get
      {
        return dh3Results;
      }
    }

    /// <summary>
    /// Gets results for DH5 packets.
    /// </summary>
    public DHxResults DH5Results
    {
      get
      {
        return dh5Results;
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

      // Only valid packet types are written; each goes in its own DHxPacket element labelled by
      // the element name "PacketTpe".
      if (dh1Results.Valid)
      {
        writer.WriteStartElement("DHxPacket");
        writer.WriteElementString("PacketTpe", "DH1");
        DH1Results.WriteXml(writer);
        writer.WriteEndElement();
      }

      if (dh3Results.Valid)
      {
        writer.WriteStartElement("DHxPacket");
        writer.WriteElementString("PacketTpe", "DH3");
        DH3Results.WriteXml(writer);
        writer.WriteEndElement();
      }

      if (dh5Results.Valid)
      {
        writer.WriteStartElement("DHxPacket");
        writer.WriteElementString("PacketTpe", "DH5");
        DH5Results.WriteXml(writer);
        writer.WriteEndElement();
      }
    }
    #endregion
  }
}
