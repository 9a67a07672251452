/*
 * Holds three dBm power limits as Number<double> parameters: minimum average, maximum average and
 * peak, each with its own command mnemonic. The constructor sets their default values and then
 * registers the same three objects with the base AutoCmdParameters, in that order. WriteXml writes
 * each one's text form as an XML element.
 */
namespace MT8852BPlugIn.Standards.BasicRate.OutputPower
{
    using System;
    using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;

  [Serializable]
  public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
  {
    /// <summary>
    /// Each field is built with -80.0, 30.0 and a dBm unit. Initialise later overwrites only the
    /// value, not the object, so these instances stay the ones registered with the base.
    /// </summary>
    private Number< double > minimumAverage = new Number< double >(
                                                                   "Minimum average power",
                                                                   "AVGMNLIM",
                                                                   -80.0,
                                                                   30.0,
                                                                   "0.0",
                                                                   Units.Power.dBm() );

    private Number< double > maximumAverage = new Number< double >(
                                                                   "Maximum average power",
                                                                   "AVGMXLIM",
                                                                   -80.0,
                                                                   30.0,
                                                                   "0.0",
                                                                   Units.Power.dBm() );

    private Number< double > peak = new Number< double >(
                                                         "Peak power",
                                                         "PEAKLIM",
                                                         -80.0,
                                                         30.0,
                                                         "0.0",
                                                         Units.Power.dBm() );

    public Limits()
      : base()
    {
      // Defaults are assigned first, so the parameters already hold -6, 20 and 23 dBm when they
      // are passed to LoadParamaters.
      this.Initialise();

      this.LoadParamaters( new IToCommandString[]
      {
        this.minimumAverage,
        this.maximumAverage,
        this.peak
      } );
    }

    /// <summary>
    /// Combines the three parameters' hashes with XOR.
    /// </summary>
    public override int GetHashCode()
    {
      return this.minimumAverage.GetHashCode() ^
             this.maximumAverage.GetHashCode() ^
             this.peak.GetHashCode();
    }

    /// <summary>
    /// Resets the values in place to -6 dBm minimum average, 20 dBm maximum average and 23 dBm
    /// peak, keeping the same parameter objects.
    /// </summary>
    public void Initialise()
    {
      this.MinimumAverage.Value = -6.0;
      this.maximumAverage.Value = 20.0;
      this.peak.Value = 23.0;
    }

    public Number< double > MinimumAverage
    {
      get{ return this.minimumAverage; }
    }

    public Number< double > MaximumAverage
    {
      get { return this.maximumAverage; }
    }

    public Number< double > Peak
    {
      get { return this.peak; }
    }

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml( XmlReader reader )
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Elements are written in the order maximum average, minimum average, then peak, each holding
    /// that parameter's ToString text.
    /// </summary>
    public void WriteXml( XmlWriter writer )
    {
      writer.WriteElementString( "MaxAverage",
                                 this.maximumAverage.ToString() );
      writer.WriteElementString( "MinAverage",
                                 this.minimumAverage.ToString() );
      writer.WriteElementString( "Peak", this.peak.ToString() );
    }
  }
}
