namespace MT8852BPlugIn.Standards
{
  using System;
  using System.Globalization;
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using MT8852BPlugIn.Standards.LowEnergy.PERIntegrity;

  [Serializable]
  public abstract class ParseResultBase
  {
    private NumberFormatInfo numberFormat;

    private int index;

    private string[] parts;

    protected ParseResultBase()
    {
    }

    /// <summary>
    /// This method must be called by all derived class.
    /// Call it first from their Parse methods.
    /// </summary>
    /// <param name="result"></param>
    protected void Parse( string result, int numberOfParts )
    {
      // Uses a fixed culture with a dot as decimal separator so instrument results parse the same
      // on any machine locale.
      CultureInfo info = new CultureInfo( "en-GB" );
      this.numberFormat = info.NumberFormat;
      this.numberFormat.NumberDecimalSeparator = ".";

      // An empty string still gives one part, so it fails whenever more than one part is expected.
      this.parts = result.Split( ',' );
      if (this.parts.Length != numberOfParts)
      {
        throw new InvalidOperationException( "Result string does not contain the correct number of comma seperated parts." );
      }
    }

    public string[] Parts
    {
      get { return this.parts; }
    }

    protected NumberFormatInfo NumberFormat
    {
      get { return this.numberFormat; }
    }

    /// <summary>
    /// Used to return the next test name value from the result string.
    /// </summary>
    /// <param name="value"></param>
    protected void GetNext( out AbrivatedTestNames value )
    {
      // Each GetNext reads the current part and then advances the shared index, so the calls must
      // follow the field order of the result.
      string name = this.Parts[this.index++];

      // A leading X is removed before matching, so "XABC" is read the same as "ABC".
      if (name.StartsWith( "X" ))
      {
        name = name.Remove( 0, 1 );
      }

      int channel;
      // A trailing digit is taken as a channel number and removed, so "ABC2" becomes "ABC".
      if (int.TryParse( name.Substring( name.Length - 1, 1 ), out channel ))
      {
        name = name.Substring( 0, name.Length - 1 );
      }

      try
      {
        value = (AbrivatedTestNames) Enum.Parse( typeof( AbrivatedTestNames ), name, true );
      }
      catch
      {
        // resultname could be different to the test name, so we must convert it.
        value = this.GetTestNameFromResultName( name );
      }
    }

    /// <summary>
    /// Used to return the next string value from the result string
    /// (not very usefull, but provided for completness).
    /// </summary>
    /// <param name="value"></param>
    protected void GetNext( out string value )
    {
      value = this.Parts[this.index++];
    }

    /// <summary>
    /// Used to return the next boolean value from the result string.
    /// </summary>
    /// <param name="value"></param>
    protected void GetNext( out bool value )
    {
      string parsed = this.Parts[this.index++];

      // Comparison ignores case, so "pass" and "True" both read as true.
      if (parsed.Equals( "TRUE", StringComparison.CurrentCultureIgnoreCase )
        || parsed.Equals( "PASS", StringComparison.CurrentCultureIgnoreCase ))
      {
        value = true;
      }
      else if (parsed.Equals( "FALSE", StringComparison.CurrentCultureIgnoreCase )
        || parsed.Equals( "FAIL", StringComparison.CurrentCultureIgnoreCase ))
      {
        value = false;
      }
      else
      {
        // Any other text reads as false, the same as an explicit failure.
        value = false;
      }
    }

    /// <summary>
    /// Used to return the next double value from the result string.
    /// </summary>
    /// <param name="value"></param>
    protected void GetNext( out double value )
    {
      // Throws FormatException or OverflowException on bad text; the index has already moved past
      // the part.
      value = double.Parse( this.Parts[this.index++], this.NumberFormat );
    }

    /// <summary>
    /// Used to return the next integer value from the result string.
    /// </summary>
    /// <param name="value"></param>
    protected void GetNext( out int value )
    {
      value = int.Parse( this.Parts[this.index++], this.NumberFormat );
    }

    /// <summary>
    /// Used to return the next HopStage value from the result string.
    /// </summary>
    /// <param name="value"></param>
    protected void GetNext( out HopStage value )
    {
      value = (HopStage) Enum.Parse( typeof( HopStage ), this.Parts[this.index++], true );
    }

    /// <summary>
    /// Used to return the next PacketNumberMode value from the result string.
    /// </summary>
    /// <param name="value"></param>
    protected void GetNext( out PacketNumberMode value )
    {
      value = (PacketNumberMode) Enum.Parse( typeof( PacketNumberMode ), this.parts[this.index++], true );
    }

    private AbrivatedTestNames GetTestNameFromResultName( string resultName )
    {
      foreach(string name in Enum.GetNames( typeof(AbrivatedTestNames) ))
      {
        // Enum names are tried in declaration order, so a shorter name that is a prefix of a
        // longer one wins when it is declared first.
        if (resultName.StartsWith( name ))
        {
          return (AbrivatedTestNames) Enum.Parse( typeof( AbrivatedTestNames ), name );
        }
      }
      // Reached only when no enum name is a prefix of the result name.
      throw new Exception( string.Format( "Result name {0} is not recognised", resultName ) );
    }
  }
}
