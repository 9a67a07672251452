/*
 * Holds the single bit error rate limit for the EDR maximum power sensitivity test. The
 * constructor sets its default and registers it with the AutoCmdParameters base, which uses it to
 * build the command. WriteXml writes it as one BER element.
 */
namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable 
    {
        Number<double> bitErrorRate = new Number<double>("Bit Error Rate", "BERLIM", 1.0, 999.0, FMT_Zero, MT8852BPlugIn.Units.Other.Eminus3());

        public Limits()
        {
            this.Initialise();
            // Registration comes after Initialise, so the parameter already holds its default
            // value when the base receives it.
            base.LoadParamaters(new IToCommandString[] { bitErrorRate });
        }

        public override int GetHashCode()
        {
            return this.bitErrorRate.GetHashCode();
        }

        #region IInitialisable Members

        public void Initialise()
        {
            // Only Value changes here. The parameter object registered with the base stays the
            // same.
            this.bitErrorRate.Value = 1.0;
        }

        #endregion

        public Number<double> BitErrorRate
        {
            get { return this.bitErrorRate; }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteElementString("BER", this.bitErrorRate.ToString());
        }

        #endregion
    }
}
