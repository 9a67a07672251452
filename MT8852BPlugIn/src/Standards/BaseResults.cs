/*
 * Base for results parsed from one comma-separated instrument result string. It adds its own four
 * fields to the part count: test name, hop stage, valid flag and passed flag. Every GetNext call
 * advances one shared index, so derived classes must read fields in the same order they appear in
 * the string. WriteXml emits the stage, validity and pass status.
 */
namespace MT8852BPlugIn.Standards
{
  using System;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;

  [Serializable]
  public abstract class BaseResults : ParseResultBase, IBaseStageResult, IBaseResult, IXmlSerializable
  {
    private AbrivatedTestNames testName;

    private HopStage hopStage;

    private bool valid;

    private bool passed;

    protected BaseResults()
    {
    }

    protected void Parse( string result, int numberOfParts )
    {
      // For example, a derived class with 3 fields of its own makes the base expect 7
      // comma-separated parts.
      base.Parse( result, numberOfParts + 4 );
    }

    protected void ParsePassedPart()
    {
      this.GetNext( out this.passed );
    }

    protected virtual bool ParseBeginningParts()
    {
      this.GetNext( out this.testName );
      this.GetNext( out this.hopStage );
      this.GetNext( out this.valid );

      // Test name, hop stage and valid must be the first three parts. The method is virtual so
      // that subclasses can change how these leading fields are read.
      return this.valid;
    }

    public AbrivatedTestNames TestName
    {
      get { return this.testName; }
      protected set { this.testName = value; }
    }

    public HopStage HopStage
    {
      get { return this.hopStage; }
      protected set { this.hopStage = value; }
    }

    public bool Valid
    {
      get { return this.valid; }
      protected set { this.valid = value; }
    }

    public virtual bool Passed
    {
      get { return this.passed; }
      protected set { this.passed = value; }
    }

    #region IXmlSerializable Members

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
      writer.WriteStartElement( "Stage" );

      // The Stage element carries the hop stage's frequency string as an attribute and its enum
      // name as text.
      writer.WriteAttributeString( "Frequency", this.hopStage.ToFreqString() );
      writer.WriteValue( this.hopStage.ToString() );
      writer.WriteEndElement();

      writer.WriteElementString( "Valid", this.Valid.ToString() );
      // Goes through the virtual Passed property, so a subclass override is what gets written.
      writer.WriteElementString( "Passed", this.Passed.ToString() );
    }
    #endregion
  }
}
