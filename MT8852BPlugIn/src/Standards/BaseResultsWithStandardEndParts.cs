/*
 * Adds the failed and tested counts to the base result fields and appends them to the XML output
 * after the base fields.
 */
namespace MT8852BPlugIn.Standards
{
  using System;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;

  [Serializable]
  public abstract class BaseResultsWithStandardEndParts : BaseResults, IXmlSerializable
  {
    private int failed;

    private int tested;

    protected BaseResultsWithStandardEndParts()
    {
    }

    protected void Parse( string result, int numberOfParts )
    {
      // Adds 2 parts for failed and tested; together with the base's 4, a subclass with 3 parts of
      // its own expects 9 in total.
      base.Parse( result, numberOfParts + 2 );
    }

    protected void ParseEndParts()
    {
      // The end of the string is read as failed, then tested, then the passed flag.
      this.GetNext( out this.failed );
      this.GetNext( out this.tested );
      this.ParsePassedPart();
    }

    public int Failed
    {
      get { return this.failed; }
    }

    public int Tested
    {
      get { return this.tested; }
    }

    #region IXmlSerializable Members

    public new XmlSchema GetSchema()
    {
      return null;
    }

    public new void ReadXml( XmlReader reader )
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Because the class lists IXmlSerializable again, calls through the interface reach this
    /// hiding method. A call through a BaseResults reference writes only the base fields.
    /// </summary>
    public new void WriteXml( XmlWriter writer )
    {
      base.WriteXml( writer );

      writer.WriteElementString( "Tested", this.tested.ToString() );
      writer.WriteElementString( "Failed", this.failed.ToString() );
    }
    #endregion
  }
}
