/*
 * Holds the differential phase encoding limit: a single percent-of-packets parameter tagged
 * PCTPKT. It is registered with the base parameter list and written to XML as one element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding
{
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        public Number<double> PercentOfPackets
        {
            get { return this.percentOfPackets; }
            set { this.percentOfPackets = value; }
        }
        private Number<double> percentOfPackets = new Number<double>("Percent of packets", "PCTPKT", 99, 1, 99, "0", Other.Percent());
        
        #region Constructor

        public Limits()
        {
            // Field initialisers run before this body, so percentOfPackets is already created when
            // passed to LoadParamaters.
            base.LoadParamaters(new IToCommandString[] { this.percentOfPackets });
        }

        #endregion

        public override int GetHashCode()
        {
            // The hash depends only on this one parameter.
            return this.percentOfPackets.GetHashCode();
        }

        /// <summary>
        /// Nothing is reset here; the parameter keeps whatever value it holds, starting from the
        /// field initialiser.
        /// </summary>
        public void Initialise()
        {
        }


        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("PercentOfPackets", this.PercentOfPackets.ToString());
        }
        #endregion
    }
}
